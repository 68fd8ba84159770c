using System;
using System.Drawing;

using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib {
    /// <summary>
    /// Represents an image-wrapping structure of pixels, each with its own
    /// 32-bit ARGB value.
    /// </summary>
    public class Texture : ITypedCloneable<Texture> {
        protected QuickMap qmp;

        private uint[,] pxBuff, pxBuffSmooth;
        private uint alphaFlag = 0xFFFF00FF;
        private string label;
        private bool smoothing = false;
        private int u, v, bx, by, tileX = 1, tileY = 1;
        private uint[] avgArr;

        /// <summary>
        /// Creates a Texture from the specified Texture.
        /// </summary>
        public Texture(Texture texture): this(texture.TextureBitmap, texture.Label) {
            // The chained constructor built the pixel buffers with the default flag; setting the
            // flag rebuilds them.
            AlphaFlag = texture.AlphaFlag;
        }
        /// <summary>
        /// Initializes a new instance of Texture.
        /// </summary>
        protected Texture() {
            //Empty-bodied constructor for subclass 
        }

        /// <summary>
        /// Initializes a new instance of Texture.
        /// </summary>
        /// <param name="bmp">The specified Bitmap.</param>
        public Texture(Bitmap bmp): this(bmp, "(untitled)") {
        }
        /// <summary>
        /// Initializes a new instance of Texture.
        /// </summary>
        /// <param name="bmp">The specified Bitmap.</param>
        /// <param name="label">The specified name-label.</param>
        public Texture(Bitmap bmp, string label) {
            Bmp = bmp;
            Label = label;
        }

        /// <summary>
        /// Gets the bitmap (local manipulation).
        /// </summary>
        /// <value>The texture bitmap.</value>
        protected Bitmap Bmp {
            get { return qmp.InnerBitmap; }
            set {
                //Release the previous map, if any
                if(qmp != null) qmp.Dispose();

                qmp = new QuickMap(value);

                // bx and by are the highest valid indices, not the sizes; the buffers and the wrap
                // in getPixelAt depend on this.
                bx = qmp.InnerBitmap.Width - 1;
                by = qmp.InnerBitmap.Height - 1;

                pxBuff = buildBuffer();
                // Both buffers are rebuilt whenever the bitmap changes; the smooth one only if
                // smoothing is on, otherwise it is built lazily by EnableSmoothing.
                pxBuffSmooth = EnableSmoothing ? buildSmoothBuffer() : null;
            }
        }

        /// <summary>
        /// Gets the bitmap.
        /// </summary>
        /// <value>The texture bitmap.</value>
        public Bitmap TextureBitmap {
            get { return Bmp; }
        }
        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>The name-label.</value>
        public string Label {
            get { return label; }
            set { label = value; }
        }
        /// <summary>
        /// Gets or sets the alpha-flag.
        /// </summary>
        /// Pixels matching the alpha-flag are treated as transparent.
        /// Default: 0xFFFF00FF (magenta).
        /// <value>The alpha-flag, as an uint value.</value>
        public uint AlphaFlag {
            get { return alphaFlag; }
            set { alphaFlag = value;
                // The buffers key pixels by the flag, so they are rebuilt with the new one.
                pxBuff = buildBuffer();
                pxBuffSmooth = EnableSmoothing ? buildSmoothBuffer() : null; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [enables texture smoothing].
        /// </summary>
        /// <value><c>true</c> if [enable smoothing]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSmoothing {
            get { return smoothing; }
            set { smoothing = value;
                // The smooth buffer is built on first enable and kept afterwards, so toggling
                // smoothing again costs nothing.
                if(smoothing && pxBuffSmooth == null)
                    pxBuffSmooth = buildSmoothBuffer(); }
        }
        /// <summary>
        /// Gets or sets a tiling value on the x-axis.
        /// </summary>
        /// <value>The tiling, in value. Clamped to '1'.</value>
        public int TilingX {
            get { return tileX; }
            // Zero and negative values become 1, so the tiling factor is never zero.
            set { tileX = Utils.clampi(value, 1, Math.Abs(value)); }
        }
        /// <summary>
        /// Gets or sets a tiling value on the y-axis.
        /// </summary>
        /// <value>The tiling, in value. Clamped to '1'.</value>
        public int TilingY {
            get { return tileY; }
            set { tileY = Utils.clampi(value, 1, Math.Abs(value)); }
        }

        /// <summary>
        /// Gets the 32-bit pixel value at u-v of texture coordinates.
        /// </summary>
        /// <param name="tx">The texture coordinate tx component, in value
        /// clamped from 0 to 1.</param>
        /// <param name="ty">The texture coordinate ty component, in value
        /// clamped from 0 to 1.</param>
        /// <returns>An uint pixel value.</returns>
        public uint getPixelAt(float tx, float ty) {
            // Scales into pixel space and wraps with the modulo, so tiling repeats the image; with
            // bx = 255, tileX = 2 and tx = 0.3, u = (int)(153 % 255) = 153, and tx = 1 wraps back
            // to column 0.
            u = (int)((tx * tileX * bx) % bx);
            // The v axis is flipped so that ty = 0 samples the bottom row of the bitmap.
            v = (int)(((1-ty) * tileY * by) % by);

            return EnableSmoothing ? pxBuffSmooth[u,v] : pxBuff[u,v];
        }
        /// <summary>
        /// Gets the 32-bit pixel value at u-v of texture coordinates.
        /// </summary>
        /// <param name="point">The tx-ty specified coordinates.</param>
        /// <returns>An uint pixel value.</returns>
        public uint getPixelAt(Pointf2d point) {
            return getPixelAt(point.x, point.y);
        }

        //Pixels Allocation
        private uint[,] buildBuffer() {  
            uint px;
            uint[,] local = new uint[bx+1, by+1];

            qmp.lockBits();
            // u and v are fields that getPixelAt also writes, so a build must not run during
            // sampling.
            for(u = 0; u <= bx; u++)
                for(v = 0; v <= by; v++) {
                    px = qmp.getPixelU(u, v);
                    // The match uses the full 32-bit value, alpha included, so a pixel is keyed
                    // only if its alpha equals the flag's alpha as well.
                    local[u, v] = px == AlphaFlag ?
                        ARGB.setAlpha(px, 0) : px;
                }
            qmp.unlockBits();

            return local;
        }

        //Smoother edges via averaging of the 3x3 neighbourhood
        private uint[,] buildSmoothBuffer() {
            byte alpha;
            int alphaCount, gu, gv;
            int uBound = pxBuff.GetUpperBound(0),
                vBound = pxBuff.GetUpperBound(1);
            // pxBuff already stores keyed pixels with alpha 0, so neighbours are compared against
            // the flag with alpha 0 too.
            uint alphaRef = ARGB.setAlpha(AlphaFlag, 0);

            avgArr = new uint[9];
            
            uint[,] local = new uint[uBound,vBound];

            for(u = 0; u < uBound; u++)
                for(v = 0; v < vBound; v++) {
                    alphaCount = 0;
                    Array.Clear(avgArr, 0, avgArr.Length);

                    for(int i = 0; i < 9; i++) {
                        // i runs through the 3x3 block around (u, v): i / 3 selects the column
                        // offset -1..1 and i % 3 selects the row offset.
                        gu = u - 1 + (i / 3);
                        gv = v - 1 + (i % 3);

                        // Neighbours outside the buffer are not read.
                        if(gu >= 0 && gu < uBound && gv >= 0 && gv < vBound) {
                            avgArr[i] = pxBuff[gu, gv];
                            if(avgArr[i] == alphaRef) alphaCount++;
                        }
                    }

                    // Each neighbour that matches the keyed colour lowers the opacity, so edges
                    // next to transparent areas fade out.
                    // Nine opaque neighbours give 9 * 28 = 252; one keyed neighbour gives 8 * 28 =
                    // 224.
                    alpha = (byte)((9 - alphaCount) * 28); //28 = 255-edge / 9
                    local[u, v] = ARGB.setAlpha(ARGB.blend(avgArr, 0,
                        alphaRef), alpha);
                }

           return local;
        }

        //NOTE: 	Returns a Texture as string based on its label
        //Usage:	Useful for preview tracking purposes
        public override string ToString() {
            return Label;
        }
        /// <summary>
        /// Creates a new Texture from this Texture's bitmap, label and
        /// alpha-flag.
        /// </summary>
        /// <returns>The cloned Texture.</returns>
        public Texture clone() {
            return new Texture(this);
        }
    }
}
