/*
 * Wraps a 24bpp RGB Bitmap for direct byte access. lockBits stores the buffer start in scan0, and
 * the get and set methods compute addresses from scan0 and bmpData.Stride. The line methods step
 * along the longer axis one pixel at a time and write through setPixelU, so they too work only
 * while the bits are locked. Dispose unlocks and then disposes both the Graphics and the wrapped
 * Bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Vectrix.VxLib.Bitmapping
{
    /*
     *A QuickMap allows fast bitmap pixel manipulation
     *  -Use lockBits and unlockBits to enable and disable writing to the bitmap.
     *  -Write operations work only between lockBits and unlockBits.
     *  -Bitmap must be PixelFormat.Format24bppRgb 
     * */

    public class QuickMap : IDisposable
    {
        private Bitmap bmp;
        private BitmapData bmpData;
        private Graphics graphics;
        /// <summary>
        /// Scratch pointer that each pixel accessor sets to the current pixel; its value means
        /// nothing between calls.
        /// </summary>
        private unsafe byte* b;
        /// <summary>
        /// Null whenever the bits are not locked.
        /// </summary>
        private unsafe byte* scan0 = null;

        //Creates a QuickMap from specified dimensions
        public QuickMap(int width, int height) : this(new Bitmap(width, height, PixelFormat.Format24bppRgb)){}
        
        public unsafe QuickMap(Bitmap bmp)
        {
            // Every accessor assumes three bytes per pixel in blue, green, red order, so other
            // formats are rejected here.
            if(bmp.PixelFormat!=PixelFormat.Format24bppRgb)
                throw new Exception("Invalid Bitmap format supplied to QuickMap");
            
            this.bmp = bmp;
            graphics = Graphics.FromImage(this.bmp);
        }

        public Bitmap InnerBitmap
        {
            get { return bmp; }
        }

        public Graphics Graphics
        {
            get { return graphics; }
        }

        // Initializes read-write capability. Mandatory before read-write operations.
        public unsafe void lockBits()
        {
            bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, this.bmp.PixelFormat);
            scan0 = (byte*)(void*)bmpData.Scan0;
        }

        // Disables read-write capability
        public unsafe void unlockBits()
        {
            // Because of this null check, a second call or a call without lockBits only clears
            // scan0, which lets Dispose call it unconditionally.
            if (bmpData != null)
            {
                bmp.UnlockBits(bmpData);
                bmpData = null;
            }    
            this.scan0 = null;     
        }


        public unsafe void setPixelU(int x, int y, uint col)
        {
            // Address = scan0 + y * Stride + x * 3, computed in 64 bits; with Stride 12, pixel (2,
            // 1) is at byte 18. Stride can exceed Width * 3 because rows are padded. There is no
            // range check, and the alpha of col is dropped.
            this.b = scan0 + (long)y * bmpData.Stride + (long)x * 3;
            *(b) = ARGB.getBlue(col);
            *(b + 1) = ARGB.getGreen(col);
            *(b + 2) = ARGB.getRed(col);

        }

        public unsafe uint getPixelU(int x, int y)
        {
            this.b = scan0 + (long)y * bmpData.Stride + (long)x * 3;
            // The format stores no alpha, so 255 is supplied for it.
            uint col = ARGB.fromBytes(255,
                (*(b+2)),
                (*(b+1)),
                (*(b+0)));
            return col;
        }

        public unsafe void setPixelC(int x, int y, Color col)
        {
            this.b = scan0 + (long)y * bmpData.Stride + (long)x * 3;
            *(b) = col.B;
            *(b + 1) = col.G;
            *(b + 2) = col.R;
           
        }

        public unsafe Color getPixelC(int x, int y)
        {
            this.b = scan0 + (long)y * bmpData.Stride + (long)x * 3;

            Color col = Color.FromArgb(
                255, //doesnt support alpha yet
                (*(b + 2)),
                (*(b + 1)),
                (*(b + 0)));
            return col;
        }

            //Uses Bresenham's algo to draw a the line reduced to int co-ordinates
        public void drawGradientLineU(float x1, float y1, float x2, float y2, uint col1, uint col2)
        {
            float dx = x2 - x1;
            float dy = y2 - y1;
            float adx = Math.Abs(dx);
            float ady = Math.Abs(dy);

            float slope;
            float curY;
            int step;
            float t;
            float dist;
            int end, i;

            // Ties (adx == ady) go to the y branch. curY and t start one step back because each
            // pass increments them before use. Example (0,0) to (4,2): slope 0.5, dist 0.25, step
            // 1, end 5, so x = 0..4 gets y = 0, 0.5, 1, 1.5, 2 and t = 0, 0.25 ... 1.
            if (adx > ady)//major axis is x
            {
                slope = ady / adx * Mathf.Sign(dy);
                curY = y1 - slope;
                dist = 1f/adx;
                t = -dist;
                step = Mathf.Signi(dx);

                end = (int)x2 + step;
                for (i = (int)x1; i != end; i += step)
                {
                    // setPixelInside skips points outside the bitmap, so the line may run past the
                    // edges.
                    setPixelInside(i, curY += slope, ARGB.blend(col1, col2, t += dist));
                }

            }
            else //major axis is y
            {
                // For steep or degenerate lines ady can be 0 when adx is 0 as well. The division
                // then gives NaN, and setPixelInside skips that pixel.
                slope = adx / ady * Mathf.Sign(dx);
                curY = x1 - slope;
                dist = 1f/ady;
                t = -dist;
                step = Mathf.Signi(dy);
                
                end = (int)y2 + step;
                for (i = (int)y1; i != end; i += step)
                {
                    setPixelInside(curY += slope, i, ARGB.blend(col1, col2, t += dist));
                }
                
            }
            
        }

        // Writes the pixel only when it lies inside the bitmap. The bounds are tested on the
        // floats, so a NaN coordinate is skipped before it is truncated.
        private void setPixelInside(float x, float y, uint col)
        {
            if (x >= 0 && x < bmp.Width && y >= 0 && y < bmp.Height)
                setPixelU((int)x, (int)y, col);
        }

        public void drawLineU(float x1, float y1, float x2, float y2, uint col)
        {
            float dx = x2 - x1;
            float dy = y2 - y1;
            float adx = Math.Abs(dx);
            float ady = Math.Abs(dy);
            float slope;
            float curY;
            int step;
            int end, i;
            // The stepping matches drawGradientLineU with a single color, but pixels go straight
            // to setPixelU, so the whole line must lie inside the bitmap.
            if (adx > ady)//major axis is x
            {
                slope = ady / adx * Mathf.Sign(dy);
                curY = y1 - slope;
                step = Mathf.Signi(dx);
                end = (int)x2 + step;
                for (i = (int)x1; i != end; i += step)
                {
                    setPixelU(i, (int)(curY += slope), col);
                }

            }
            else //major axis is y
            {
                slope = adx / ady * Mathf.Sign(dx);
                curY = x1 - slope;
                step = Mathf.Signi(dy);
                end = (int)y2 + step;
                for (i = (int)y1; i != end; i += step)
                {
                    setPixelU((int)(curY += slope), i, col);
                }
            }
        }

        public void drawWuLineU(float x1, float y1, float x2, float y2, uint col1, uint col2)
        {
            // Endpoints are clamped to [2, size - 3] so the pixels at newCurY ± 1 stay inside;
            // width 100 maps x < 2 to 2 and x >= 98 to 97. Each endpoint is clamped on its own, so
            // an off-bitmap line changes slope rather than being cut.
            x1 = clipX(x1); y1 = clipY(y1);
            x2 = clipX(x2); y2 = clipY(y2);
            float dx = x2 - x1;
            float dy = y2 - y1;
            float adx = Math.Abs(dx);
            float ady = Math.Abs(dy);

            float slope;
            float curY;
            int step;
            float t;
            int newCurY;

            float intersect;

            float dist;

            float c1, c2, c3;
            int end, i;

            if (adx > ady)//major axis is x
            {
                slope = ady / adx * Mathf.Sign(dy);
                curY = y1 - slope;
                dist = 1/adx;
                t = -dist;
                step = Mathf.Signi(dx);

                end = (int)x2 + step;
                for (i = (int)x1; i != end; i += step)
                {
                    curY+=slope;
                    t += dist;
                    // Three pixels are written per step, each with the gradient color blended
                    // toward 0xffffffff by 1 - c. curY stays at least 2, so intersect is its
                    // fractional part; at 0.5, c1 = 0.75 and c2 = c3 = 0.1; at 0, c1 = 0.5, c2 =
                    // 0.5 and c3 = 0.
                    newCurY = Mathf.Truncate(curY);
                    intersect = curY - newCurY;
                    c1 = 0.75f - Math.Abs(intersect - 0.5f) * 0.5f;
                    c2 = Math.Max(0.5f - intersect * 0.8f, 0);
                    c3 = Math.Max(0.5f - (1 - intersect) * 0.8f, 0);

                    setPixelU(i, newCurY - 1, ARGB.blend(ARGB.blend(col1, col2, t), 0xffffffff, 1 - c2));
                    setPixelU(i, newCurY + 1, ARGB.blend(ARGB.blend(col1, col2, t), 0xffffffff, 1 - c3));
                    setPixelU(i, newCurY, ARGB.blend(ARGB.blend(col1, col2, t), 0xffffffff, 1-c1));
                }

            }
            else //major axis is y
            {
                slope = adx / ady * Mathf.Sign(dx);
                curY = x1 - slope;
                dist = 1/ady;
                t = -dist;
                step = Mathf.Signi(dy);

                end = (int)y2 + step;
                for (i = (int)y1; i != end; i += step)
                {
                    curY+= slope;
                    t += dist;
                    newCurY =Mathf.Truncate(curY);
                    intersect = curY - newCurY;
                    c1 = 0.75f - Math.Abs(intersect - 0.5f) * 0.5f;
                    c2 = Math.Max(0.5f - intersect * 0.8f, 0);
                    c3 = Math.Max(0.5f - (1 - intersect) * 0.8f, 0);

                    setPixelU(newCurY - 1, i, ARGB.blend(ARGB.blend(col1, col2, t), 0xffffffff, 1 - c2));
                    setPixelU(newCurY + 1, i, ARGB.blend(ARGB.blend(col1, col2, t), 0xffffffff, 1 - c3));
                    setPixelU(newCurY, i, ARGB.blend(ARGB.blend(col1, col2, t), 0xffffffff, 1-c1));
                }
            }
        }

        //Co-ordinate clippers
        private float clipX(float d)
        {
            return d < 2 ? 2 : (d >= this.InnerBitmap.Width-2 ? this.InnerBitmap.Width - 3 : d);
        }

        private float clipY(float d)
        {
            return (d < 2) ? 2 : (d >= this.InnerBitmap.Height-2 ? this.InnerBitmap.Height - 3 : d);
        }
        

        ~QuickMap()
        {
            // The finalizer path only releases locked bits; the Graphics and the Bitmap are left
            // alone here.
            Dispose(false);
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            unlockBits();
            
            if (disposing)//called from Dispose method
            {
                // Callers that keep using the Bitmap, such as BmpEditor's methods that return
                // InnerBitmap, dispose only Graphics and not the QuickMap.
                graphics.Dispose();
                bmp.Dispose(); //the wrapped Bitmap is disposed
            }
        }
    }
}
