using System;
using System.Drawing;

namespace Vectrix.VxLib
{
    /** Static utility class to handle 32-bit colors with 8-bit Alpha+RGB components. */
    public abstract class ARGB
    {
        // bit segments
        const uint ALPHAMASK = 0xFF000000;
        const uint REDMASK = 0x00FF0000;
        const uint GREENMASK = 0x0000FF00;
        const uint BLUEMASK = 0x000000FF;

        // shift bits
        const int ALPHASHIFT = 24;
        const int REDSHIFT = 16;
        const int GREENSHIFT = 8;
        const int BLUESHIFT = 0;

        // extraction methods

        /** Get Red component */
        public static byte getRed(uint col) { return (byte) ((col & REDMASK) >> REDSHIFT); }

        /** Get Green component */
        public static byte getGreen(uint col) { return (byte) ((col & GREENMASK) >> GREENSHIFT); }

        /** Get Blue comoponent */
        public static byte getBlue(uint col) { return (byte) ((col & BLUEMASK) >> BLUESHIFT); }

        /** Get Alpha component */
        public static byte getAlpha(uint col) { return (byte) ((col & ALPHAMASK) >> ALPHASHIFT); }

        /** Set Alpha component */
        public static uint setAlpha(uint col, float factor) { return setAlpha(col, (byte)(factor * 0xFF)); }

        /// <summary>
        /// Replaces only the top byte; the RGB bits pass through unchanged.
        /// </summary>
        public static uint setAlpha(uint col, byte opacity) { return ((uint)opacity << ALPHASHIFT) | (col & 0x00ffffff); }

        /** Returns true when color is opaque, hence cannot be blended */
        public static bool isOpaque(uint col) { return getAlpha(col) == 0xFF; }

        // creative methods

        /** Construct ARGB from bytes */
        public static uint fromBytes(byte alpha, byte red, byte green, byte blue)
        {
            uint aa = (uint)alpha << ALPHASHIFT,
                rr = (uint)red << REDSHIFT,
                gg = (uint)green << GREENSHIFT,
                bb = (uint)blue << BLUESHIFT;
            // Components occupy disjoint bit ranges, so addition equals a bitwise OR here.
            return aa + rr + gg + bb;
        }

        /** Construct ARGB from .Net Color */
        public static uint fromColor(Color col) { return fromBytes(0xFF, col.R, col.G, col.B); }

        /** Convert ARGB to a .Net Color */
        public static Color toColor(uint col)
        {
            // Alpha is dropped, so the resulting Color is always fully opaque.
            int rr = (int)((col & REDMASK) >> REDSHIFT),
                gg = (int)((col & GREENMASK) >> GREENSHIFT),
                bb = (int)((col & BLUEMASK) >> BLUESHIFT);
            return Color.FromArgb(rr, gg, bb);
        }

        /** Alpha method to blend two colors. */
        public static uint blend(uint fromCol, uint toCol) { return blend(fromCol, toCol, 0.5f); }

        /** Another Alpha method to blend colors depending on Alpha value of the source color */
        public static uint blendByAlpha(uint fromCol, uint toCol) { return blend(fromCol, toCol, getAlpha(fromCol)); }

        /** Alpha method to blend three colors in order of importance. */
        public static uint blend(uint col1, uint col2, uint col3) { return blend(col1, blend(col2, col3), 0.66f); }

        /** Another Alpha method to blend three colors with specified adjacent weights. */
        public static uint blend(uint col1, uint col2, float col2w, uint col3, float col3w)
        { return blend(col1, blend(col2, col3, col3w / (col2w + col3w)), col2w + col3w); }

        /** Another Alpha method to blend an array of colors. */
        public static uint blend(uint[] cols)
        {
            // Up to three colours are blended directly; larger arrays are reduced in groups and
            // blended recursively.
            int n = cols.Length;
            switch (n)
            {
                case 0: return 0;
                case 1: return cols[0];
                case 2: return blend(cols[0], cols[1]);
                case 3: return blend(cols[0], cols[1], cols[2]);
            }

            // The remainder is handled first so the rest splits into triples: n=7 gives extra 1,
            // two pairs from cols[0..3], then one triple from cols[4..6], and temp holds 3
            // entries.
            int i = 0, j = 0,
                m = n / 3, extra = n % 3;
            // Sized as one slot per triple plus one slot per leading pair: (extra+1)/2 is 1 for
            // both extra 1 and extra 2.
            uint[] temp = new uint[m + (extra + 1) / 2];

            if (extra == 1)
            {
                temp[0] = blend(cols[0], cols[1]);
                temp[1] = blend(cols[2], cols[3]);
                i = 4;
                j = 2;
            }
            else if (extra == 2)
            {
                temp[0] = blend(cols[0], cols[1]);
                i = 2;
                j = 1;
            }

            for(; i < n; i += 3)
                temp[j++] = blend(cols[i], cols[i + 1], cols[i + 2]);
            return blend(temp);
        }

        /** Another Alpha method to blend colors, not two specified colors */
        public static uint blend(uint[] cols, uint mask1, uint mask2)
        {
            // Colours equal to either mask are skipped; if all are skipped the result is 0.
            ListC<uint> lsCol = new ListC<uint>(cols.Length);
            foreach (uint c in cols)
                if (c != mask1 && c != mask2)
                    lsCol.Add(c);
            return blend(lsCol.ToArray());
        }

        /** Another Alpha method to blend Color, a background and an opacity value */
        public static uint blend(uint fromCol, uint toCol, byte opacity)
        {
            // The two extremes return an input unchanged and skip the float path.
            switch (opacity)
            {
                case 0x00: return toCol;
                case 0xFF: return fromCol;
                default: return blend(fromCol, toCol, 1f - opacity / 255f);
            }
        }

        /** Another Alpha method to blend two colors by a float factor, can be used to white or pastelize a color */
        public static uint blend(uint fromCol, uint toCol, float factor)
        {
            // Identical colours short-circuit, which also keeps fromCol's alpha as is.
            if (fromCol == toCol)
                return fromCol;
            // Alpha always comes from fromCol; only RGB is interpolated, with factor 0 giving
            // fromCol and 1 giving toCol.
            return fromBytes(getAlpha(fromCol),
                blendComponent(getRed(fromCol), getRed(toCol), factor),
                blendComponent(getGreen(fromCol), getGreen(toCol), factor),
                blendComponent(getBlue(fromCol), getBlue(toCol), factor));
        }

        private static byte blendComponent(byte fromByte, byte toByte, float factor)
        {
            // The signed difference is scaled and added as an int, which is the same on every
            // processor: from 200, to 100, factor 0.5 gives 200 + (-50) = 150.
            return (byte)(fromByte + (int)(factor * (toByte - fromByte)));
        }

        /** Convert color to regular bi-color gray, Alpha conserved */
        public static uint toGrayscale(uint col)
        {
            uint a = col & ALPHAMASK,
                r = (col & REDMASK) >> REDSHIFT,
                g = (col & GREENMASK) >> GREENSHIFT,
                b = col & BLUEMASK;
            // Plain unweighted mean of the three channels, rounded down by integer division.
            uint gray = (r + g + b) / 3;
            return a + (gray << REDSHIFT) + (gray << GREENSHIFT) + gray;
        }

        /** Invert color while maintaining Alpha level of pixel */
        public static uint invert(uint col)
        {
            uint a = col & ALPHAMASK,
                r = (0xFFu - getRed(col)),
                g = (0xFFu - getGreen(col)),
                b = (0xFFu - getBlue(col));
            return a + (r << REDSHIFT) + (g << GREENSHIFT) + b;
        }

        /** Returns an info string which also can be evaluated by comma separator */
        public static string ToString(uint col)
        {
            return string.Format("{0},{1},{2},{3}", getAlpha(col), getRed(col), getGreen(col), getBlue(col));
        }
    }

    /// <summary>
    /// Per-pixel list of colour samples ordered by descending depth, seeded with the background at
    /// zFar.
    /// </summary>
    class AlphaBuffer
    {
        private uint bgCol;
        private int zFar;
        private AlphaBufferEntry first = null;

        public AlphaBuffer(uint bgCol, int zFar)
        {
            first = new AlphaBufferEntry(bgCol, zFar);
            this.bgCol = bgCol;
            this.zFar = zFar;
        }

        /// <summary>
        /// An opaque entry gets no next link, so everything behind it is cut from the list.
        /// </summary>
        public void push(uint col, int depth)
        {
            AlphaBufferEntry item = new AlphaBufferEntry(col, depth);
            if (depth > first.depth)
            {
                if (!ARGB.isOpaque(col))
                    item.next = first;
                first = item;
            }
            else
                pushSort(first, item);
        }

        /// <summary>
        /// Walks the list recursively until the next entry is shallower than the new item, then
        /// splices it in there.
        /// </summary>
        private void pushSort(AlphaBufferEntry cur, AlphaBufferEntry item)
        {
            if (cur.next != null)
            {
                if (cur.next.depth < item.depth)
                {
                    if (!ARGB.isOpaque(item.col))
                        item.next = cur.next;
                    cur.next = item;
                }
                else
                    pushSort(cur.next, item);
            }
            else
                if (!ARGB.isOpaque(cur.col))
                    cur.next = item;
        }

        /// <summary>
        /// With fog each sample is pulled toward bgCol by the fourth power of depth/zFar, e.g. half
        /// of zFar gives 0.0625.
        /// </summary>
        public uint popBlend(bool fog)
        {
            return fog ? first.getBlend(zFar, bgCol) : first.getBlend();
        }
    }

    class AlphaBufferEntry
    {
        public AlphaBufferEntry next;
        public uint col;
        public int depth;

        public AlphaBufferEntry(uint col, int depth)
        {
            this.col = col;
            this.depth = depth;
        }

        public uint getBlend()
        {
            return next == null ? col : ARGB.blendByAlpha(col, next.getBlend());
        }

        public uint getBlend(int zFar, uint bgCol)
        {
            // This overwrites the stored colour, so calling the fog blend twice applies the fog
            // twice.
            col = ARGB.blend(col, bgCol, Mathf.Pow((float)depth / zFar, 4f));
            return next == null ? col : ARGB.blendByAlpha(col, next.getBlend(zFar, bgCol));
        }
    }


}
