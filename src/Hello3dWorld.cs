namespace Vectrix.VxLib {

	public class Hello3dWorld : Scene {

		// Demo scene

		public SphereShape mickey;
		public CircleShape circle;
		public ConeShape cone;

		private System.Drawing.Bitmap tex;

		// constructor
		public Hello3dWorld(System.Drawing.Bitmap tex) : base("Hello 3D World", "Sam Example", new Camera(new Pointf4d(100, 100, 500), Pointf4d.ORIGO()), SceneTheme.SceneThemeType.DARK) {
			// The copy is drawn onto a new 24-bit RGB bitmap, so the alpha channel is dropped and
			// the caller's bitmap stays independent.
			this.tex = new System.Drawing.Bitmap(tex.Width, tex.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(this.tex))
				g.DrawImage(tex, 0, 0, tex.Width, tex.Height);
			resetScene();
		}

		// reset
		public void resetScene() {
			// Clearing first keeps repeated resets from stacking extra quads into the client root.
			clearScene();
			QuadShape quad = new QuadShape(250, 1, 1);
			quad.attr["texture"] = new Texture(tex);
			ClientRoot.addShape(quad);
		}
	}

}
