/*
 * Static bitmap filters. blur and trivialCopy work in place through a QuickMap, so the input must
 * be Format24bppRgb and is the same object they return; toGrayscale and invert draw into a clone
 * and leave the input unchanged.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Vectrix.VxLib.Bitmapping
{
    public abstract class BmpEditor
    {

        public enum GrayscaleAlgorithm
        {
            Average, GIMP
        }

        protected BmpEditor()
        { }

        public static Bitmap blur(Bitmap bmp)
        {
            QuickMap qbmp = new QuickMap(bmp);

            uint[] neighbours = new uint[9];

            qbmp.lockBits();

            // The loops stop one pixel short of each edge so that all nine neighbours exist, and
            // the one-pixel border keeps its colors. Reads and writes share one bitmap, so the
            // neighbours at x-1 and y-1 already hold blended values.
            for (int x = 1; x < qbmp.InnerBitmap.Width - 1; x++)
            {
                for (int y = 1; y < qbmp.InnerBitmap.Height - 1; y++)
                {
                    // i walks the 3x3 block row by row: i = 0 gives (x-1, y-1), i = 4 gives the
                    // pixel itself, and i = 8 gives (x+1, y+1).
                    for (int i = 0; i < 9; i++)
                        neighbours[i] = qbmp.getPixelU(x - 1 + (i % 3), y - 1 + (i / 3));
                     
                    qbmp.setPixelU(x, y, ARGB.blend(neighbours));
                    
                }
            }

            qbmp.unlockBits();
            // Only the Graphics is disposed, because disposing the QuickMap would also dispose the
            // Bitmap returned below.
            qbmp.Graphics.Dispose();

            return qbmp.InnerBitmap;
        }

        public static Bitmap toGrayscale(Bitmap bmp, GrayscaleAlgorithm gAlg)
        {
            Bitmap newBitmap = (Bitmap)bmp.Clone();

            Graphics g = Graphics.FromImage(newBitmap);


            ImageAttributes attributes = new ImageAttributes();
            ColorMatrix cmatrix = new ColorMatrix();
            // new ColorMatrix() starts as identity. Row i holds what source channel i (R, G, B, A)
            // adds to each output, so one weight across a row's first three columns gives R = G =
            // B. With GIMP weights, pure red 255 becomes 76.5 in every channel; Average gives 85.
            // Any other enum value keeps the identity matrix.
            switch (gAlg)
            {
                case GrayscaleAlgorithm.Average:
                    cmatrix[0, 0] = cmatrix[0, 1] = cmatrix[0, 2] = 1f/3;
                    cmatrix[1, 0] = cmatrix[1, 1] = cmatrix[1, 2] = 1f/3;
                    cmatrix[2, 0] = cmatrix[2, 1] = cmatrix[2, 2] = 1f/3;
                    cmatrix[3, 3] = cmatrix[4, 4] = 1f;
                    
                    break;
                    
                case GrayscaleAlgorithm.GIMP:
                    cmatrix[0, 0] = cmatrix[0, 1] = cmatrix[0, 2] = 0.3f;
                    cmatrix[1, 0] = cmatrix[1, 1] = cmatrix[1, 2] = 0.59f;
                    cmatrix[2, 0] = cmatrix[2, 1] = cmatrix[2, 2] = 0.11f;
                    cmatrix[3, 3] = cmatrix[4, 4] = 1f;
                    
                    break;
            }

            attributes.SetColorMatrix(cmatrix);
            GraphicsUnit units = GraphicsUnit.Pixel;
            // The source is copied over its own clone, alpha included, so the whole image is
            // replaced by the filtered pixels.
            g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            g.DrawImage(bmp, Rectangle.Truncate(bmp.GetBounds(ref units)), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attributes);


            g.Dispose();
            attributes.Dispose();
            return newBitmap;
               
                
        }

        public static Bitmap invert(Bitmap bmp)
        {
            // Reads come from bmp and writes go to the clone, so no read sees an already inverted
            // pixel.
            Bitmap newBitmap = (Bitmap)bmp.Clone();

            for (int i = 0; i < bmp.Width; i++)
            {
                for (int j = 0; j < bmp.Height; j++)
                    newBitmap.SetPixel(i, j, ARGB.toColor(ARGB.invert(ARGB.fromColor(bmp.GetPixel(i, j)))));
            }
            return newBitmap;
        }

        public static Bitmap trivialCopy(Bitmap bmp)
        {
            QuickMap qbmp = new QuickMap(bmp);
            // Each pixel is read and written back through the locked bits, and the Bitmap returned
            // is the one passed in.
            qbmp.lockBits();
            for (int i = 0; i < qbmp.InnerBitmap.Width; i++)
            {
                for (int j= 0; j < qbmp.InnerBitmap.Height; j++)
                    qbmp.setPixelU(i,j,qbmp.getPixelU(i,j));
            }

            qbmp.unlockBits();
            qbmp.Graphics.Dispose();
            return qbmp.InnerBitmap;
        }

        
    }
}
