/*
 * Per-pixel depth buffer. Each cell is an AlphaBuffer that starts with a background colour at
 * ZFAR; push adds a colour at a depth, and reading a cell blends them, with depth fog when
 * enabled. reset refills every cell with a flat colour or a texture sample. export copies pixels
 * into a QuickMap between lockBits and unlockBits.
 */
using System;
using Vectrix.VxLib.Bitmapping;

namespace Vectrix.VxLib {

	public class ZBuffer {
		public readonly int XRES;
		public readonly int YRES;
		public readonly int ZNEAR;
		public readonly int ZFAR;

		private AlphaBuffer[,] colorMap;

		private bool fog = false;

		public ZBuffer(int xRes, int yRes, int zNear, int zFar){
			this.XRES = xRes;
			this.YRES = yRes;
			this.ZNEAR = zNear;
			this.ZFAR = zFar;

			colorMap = new AlphaBuffer[XRES, YRES];
			reset();
		}

		public bool EnableDepthFog {
			set {
				this.fog = value;
			}
			get {
				return this.fog;
			}
		}

		public uint this[int x, int y] {
			get {
				return colorMap[x, y].popBlend(fog);
			}
		}

		public void push(Pointf4d p, uint col){
			// Casting to int truncates toward zero, so 3.9 becomes 3 and -0.5 becomes 0.
			push((int)p.x, (int)p.y, (int)p.z, col);
		}

		/// <summary>
		/// A pixel outside the buffer is dropped and only logged to the console.
		/// </summary>
		public void push(int x, int y, int d, uint col){
			if(x >= 0 && x < XRES && y >= 0 && y < YRES)
				colorMap[x, y].push(col, d);
			else
				Console.WriteLine(String.Format("z-buffer dim error: x = {0}, y = {1}", x, y));
		}

		private void reset(){
			reset(ARGB.fromColor(System.Drawing.Color.Black));
		}

		public void reset(uint col){
			for(int x = 0; x < XRES; x++){
				for(int y = 0; y < YRES; y++)
					colorMap[x, y] = new AlphaBuffer(col, ZFAR);
			}
		}

		public void reset(Texture tex){
			for(int x = 0; x < XRES; x++){
				for(int y = 0; y < YRES; y++)
					colorMap[x, y] = new AlphaBuffer(tex.getPixelAt((float)x / XRES, 1 - (float)y / YRES), ZFAR);
			}
		}

		public void export(QuickMap qmp){
			export(qmp, false);
		}

		public void export(QuickMap qmp, bool interlace){
			qmp.lockBits();
			// With interlace on, only even rows are written, and odd rows keep the bitmap's
			// earlier content.
			int yStep = interlace ? 2 : 1;
			for(int x = 0; x < XRES; x ++){
				for(int y = 0; y < YRES; y += yStep)
					qmp.setPixelU(x, y, this[x, y]);
			}
			qmp.unlockBits();
		}

	}

}
