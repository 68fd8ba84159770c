/*
 * Builds a texture image from text by copying letter cells out of a strip bitmap. Each character's
 * position in the character map picks the source cell. Setting Text rebuilds both the label and
 * the image.
 */
namespace Vectrix.VxLib {

	public class LiteralTexture : Texture {

		private string text;
		private System.Drawing.Bitmap litMapBmp;
		private string litMap = "0123456789 abcdefghijklmnopqrstuvwxyz";
		private int litMapLength = 37;

		public LiteralTexture(System.Drawing.Bitmap bmp, string text) {
			litMapBmp = bmp;
			Text = text;
		}

		public string Text {
			get { return text; }
			set {
				// Empty text becomes one space so the assembled bitmap is never zero pixels wide;
				// other text is lowercased to match the map.
				text = value == string.Empty ? " " : value.ToLower();
				Label = string.Format("LitTex '{0}'", text);
				Bmp = assembleBmp();
			}
		}

		private System.Drawing.Bitmap assembleBmp() {
			// The strip holds 37 cells, each one pixel wider than a letter, so a 407-pixel strip
			// gives (407-37)/37 = 10 pixels per letter.
			int letterW = (litMapBmp.Width - litMapLength) / litMapLength;
			int totalW = Text.Length * letterW;
			int totalH = litMapBmp.Height;

			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(totalW, totalH, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
			int highlightPoint; int highlightRef;
			System.Drawing.RectangleF highlightShape;
			System.Drawing.RectangleF drawingShape;
			for (int i = 0; i < text.Length; i++) {
				highlightPoint = litMap.IndexOf(text[i]);
				// The source x is index*(letterW+1), which skips one pixel per earlier cell: with
				// letterW 10, 'a' at index 11 starts at 121.
				highlightRef = highlightPoint * letterW + highlightPoint;
				highlightShape = new System.Drawing.RectangleF(highlightRef, 0, letterW, totalH);
				drawingShape = new System.Drawing.RectangleF(i * letterW, 0, letterW, totalH);
				g.DrawImage(litMapBmp, drawingShape, highlightShape, System.Drawing.GraphicsUnit.Pixel);
			}
			g.Dispose();
			return bmp;
		}

	}

}
