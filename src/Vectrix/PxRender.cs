/*
 * Hosts a window that renders a scene once and shows it with a text and logo overlay. It lets the
 * user apply filters, toggle depth fog, save the image or record a turntable of frames. render
 * hands the scene to a PxRenderer and passes the result to draw. draw keeps an overlay-free copy
 * in mainBmp and shows the overlaid bitmap in picFrame. The filter buttons read mainBmp and send
 * their output back through draw, so successive filters stack. Timing shares the start and stop
 * fields, and print appends progress to the log.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Vectrix.VxLib;
using Vectrix.VxLib.Bitmapping;

namespace Vectrix {
	public class PxRender : Form {
		private PictureBox picFrame;
		private Bitmap mainBmp;
		private long start,stop;
		private Graphics mainGraphics;
		private TextBox txtLog;
		private PictureBox picLogo;
		private SaveFileDialog svImg;
		private Button btnSave;
		private Scene scene;
		private string title;
		private Button btnBlur;
		private PxRenderer renderer;
		private Button btnGray;
		private Button btnInvert;
		private CheckBox chkFog;
		private Button btnRec;
		private TextBox txtRecLbl;
		private Button btnTest;
		/// <summary>
		/// Set after the first Paint so that later repaints don't render the scene again.
		/// </summary>
		private bool isDrawn = false;

		private Container components = null;

		public PxRender(Scene scene, string title) {
			InitializeComponent();

			this.scene = scene;
			this.title = title;

			// Same size as picFrame; the renderer receives this bitmap and the log box it writes
			// to.
			mainBmp = new Bitmap(640,480, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			renderer = new PxRenderer(mainBmp, txtLog);
		}

		private void btnSave_Click(object sender, System.EventArgs e) {
			svImg.Title = "Save image...";
			svImg.InitialDirectory = Application.StartupPath;
			svImg.Filter = "Bitmap files (*.bmp) | *.bmp";
			// The default name joins the current minute and second, so minute 5, second 9 gives
			// Img59; the file itself is written in svImg_FileOk.
			svImg.FileName = "Img"+DateTime.Now.Minute+DateTime.Now.Second;
			svImg.ShowDialog();
		}

		private void svImg_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			// Saves the displayed image, which carries the overlay drawn by draw, not the
			// overlay-free mainBmp.
			picFrame.Image.Save(svImg.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
		}

		private void saveBmp(Bitmap bmp, string name) {
			bmp.Save(name + ".bmp", System.Drawing.Imaging.ImageFormat.Gif);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

	#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PxRender));
			this.picFrame = new System.Windows.Forms.PictureBox();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.svImg = new System.Windows.Forms.SaveFileDialog();
			this.btnBlur = new System.Windows.Forms.Button();
			this.btnGray = new System.Windows.Forms.Button();
			this.btnInvert = new System.Windows.Forms.Button();
			this.chkFog = new System.Windows.Forms.CheckBox();
			this.btnRec = new System.Windows.Forms.Button();
			this.txtRecLbl = new System.Windows.Forms.TextBox();
			this.btnTest = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.SuspendLayout();
			this.picFrame.BackColor = System.Drawing.Color.White;
			this.picFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.picFrame.Location = new System.Drawing.Point(206, 8);
			this.picFrame.Name = "picFrame";
			this.picFrame.Size = new System.Drawing.Size(640, 480);
			this.picFrame.TabIndex = 1;
			this.picFrame.TabStop = false;

			this.txtLog.BackColor = System.Drawing.Color.DimGray;
			this.txtLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLog.ForeColor = System.Drawing.Color.White;
			this.txtLog.Location = new System.Drawing.Point(8, 8);
			this.txtLog.Multiline = true;
			this.txtLog.Name = "txtLog";
			this.txtLog.ReadOnly = true;
			this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLog.Size = new System.Drawing.Size(192, 366);
			this.txtLog.TabIndex = 2;

			this.btnSave.Location = new System.Drawing.Point(8, 467);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(90, 23);
			this.btnSave.TabIndex = 29;
			this.btnSave.Text = "Save As...";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

			this.picLogo.AutoSize = true;
			this.picLogo.Image = (System.Drawing.Image)(resources.GetObject("picLogo.Image"));
			this.picLogo.Location = new System.Drawing.Point(150, 185);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(157, 57);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picLogo.TabIndex = 30;
			this.picLogo.TabStop = false;

			this.picLogo.Visible = false;

			this.svImg.FileOk += new System.ComponentModel.CancelEventHandler(this.svImg_FileOk);

			this.btnBlur.Location = new System.Drawing.Point(8, 380);
			this.btnBlur.Name = "btnBlur";
			this.btnBlur.Size = new System.Drawing.Size(90, 23);
			this.btnBlur.TabIndex = 31;
			this.btnBlur.Text = "Blur";
			this.btnBlur.Click += new System.EventHandler(this.btnBlur_Click);

			this.btnGray.Location = new System.Drawing.Point(8, 409);
			this.btnGray.Name = "btnGray";
			this.btnGray.Size = new System.Drawing.Size(90, 23);
			this.btnGray.TabIndex = 32;
			this.btnGray.Text = "Grayscale";
			this.btnGray.Click += new System.EventHandler(this.btnGray_Click);

			this.btnInvert.Location = new System.Drawing.Point(8, 438);
			this.btnInvert.Name = "btnInvert";
			this.btnInvert.Size = new System.Drawing.Size(90, 23);
			this.btnInvert.TabIndex = 33;
			this.btnInvert.Text = "Invert";
			this.btnInvert.Click += new System.EventHandler(this.btnInvert_Click);

			this.chkFog.AutoSize = true;
			this.chkFog.Location = new System.Drawing.Point(104, 384);
			this.chkFog.Name = "chkFog";
			this.chkFog.Size = new System.Drawing.Size(70, 17);
			this.chkFog.TabIndex = 34;
			this.chkFog.Text = "Depth fog";
			this.chkFog.CheckedChanged += new System.EventHandler(this.chkFog_CheckedChanged);

			this.btnRec.Location = new System.Drawing.Point(104, 472);
			this.btnRec.Name = "btnRec";
			this.btnRec.Size = new System.Drawing.Size(75, 16);
			this.btnRec.TabIndex = 35;
			this.btnRec.Text = "Record";
			this.btnRec.Click += new System.EventHandler(this.btnRec_Click);

			this.txtRecLbl.Location = new System.Drawing.Point(104, 446);
			this.txtRecLbl.Name = "txtRecLbl";
			this.txtRecLbl.Size = new System.Drawing.Size(75, 21);
			this.txtRecLbl.TabIndex = 36;
			this.txtRecLbl.Text = "untitled";

			this.btnTest.Location = new System.Drawing.Point(104, 421);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(75, 19);
			this.btnTest.TabIndex = 37;
			this.btnTest.Text = "testing";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);

			this.ClientSize = new System.Drawing.Size(856, 493);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.btnTest,
				this.txtRecLbl,
				this.btnRec,
				this.chkFog,
				this.btnInvert,
				this.btnGray,
				this.btnBlur,
				this.picLogo,
				this.btnSave,
				this.txtLog,
				this.picFrame});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PxRender";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Vectrix 3D Pixel-renderer";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PxRender_Paint);
			((System.ComponentModel.ISupportInitialize)(this.picFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	#endregion
		private void PxRender_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// Paint fires on every repaint, so the flag keeps the slow render to the first one.
			if(!isDrawn) {
				render();
				isDrawn = true;
			}
		}

		/// <summary>
		/// Creates a drawing from the current scene.
		/// </summary>
		/// See Also: draw
		private void render() {
			print("Processing scene '" + title + "'...");
			// Lets the control repaint before the long synchronous render blocks the UI thread.
			picFrame.Update();

			start = DateTime.Now.Ticks;
			draw(renderer.renderScene(scene));
			stop = DateTime.Now.Ticks;

			// Ticks are 100 ns units, so 25,000,000 ticks print as 2.5 s; Duration keeps the span
			// positive.
			TimeSpan ts = new TimeSpan(stop - start).Duration();
			print("Action completed in " + Math.Round(ts.TotalSeconds, 2)
				+ " s\r\n");

			txtLog.Select(1,0);
		}

		/// <summary>
		/// Applies the final touch before drawing.
		/// </summary>
		/// <param name="bmp">The specified bitmap.</param>
		private void draw(Bitmap bmp) {
			string plyCount, vertCount;
			Font f = new Font("tahoma", 8f);
			SolidBrush sb = new SolidBrush(ARGB.toColor(scene.theme.textColor));

			plyCount = scene.polyCount(true).ToString();
			vertCount = scene.vertexCount().ToString();

			//We create pure backup so these xtra drawings (text & logo) don't
			//effect states set by the user, if any. And once done, we
			//assign 'mainBmp' to the specified bitmap.
			mainBmp = (Bitmap)bmp.Clone();

			// The overlay goes onto bmp only after the clone above, so mainBmp stays free of text
			// and logo for the filters.
			mainGraphics = Graphics.FromImage(bmp);
			mainGraphics.DrawImageUnscaled(bmp, 0, 0);

			//Vectrix logo
			mainGraphics.DrawImageUnscaled(picLogo.Image, 480, 420);

			//Details
			mainGraphics.DrawString(("' " + title + " '"), f, sb, 5, 415);
			mainGraphics.DrawString(String.Format("Vertices / Polygons: {0} / {1}",
				vertCount, plyCount), f, sb, 5, 430);
			mainGraphics.DrawString("Color depth: 32-bit ARGB", f, sb, 5, 445);
			mainGraphics.DrawString("Rendered: " + DateTime.Now.ToLongDateString(),
				f, sb, 5, 460);
			mainGraphics.Dispose();
			f.Dispose();
			sb.Dispose();

			picFrame.Image = bmp;
		}

		/// <summary>
		/// Applies a smoothness to the rendered image.
		/// </summary>
		private void btnBlur_Click(object sender, System.EventArgs e) {
			Bitmap bmp;

			print("Applying blur...");
			start = DateTime.Now.Ticks;
			// Reads mainBmp, the overlay-free copy from the last draw, so blurring after grayscale
			// blurs the gray image.
			bmp = BmpEditor.blur(mainBmp);
			stop = DateTime.Now.Ticks;
			
			TimeSpan ts = new TimeSpan(stop - start).Duration();
			print("Action completed in " + Math.Round(ts.TotalSeconds, 2)
				+ " s\r\n");

			draw(bmp);
		}

		/// <summary>
		/// Converts the rendered image to grayscale.
		/// </summary>
		private void btnGray_Click(object sender, System.EventArgs e) {
			Bitmap bmp;

			print("Converting to grayscale...");
			start = DateTime.Now.Ticks;
			bmp = BmpEditor.toGrayscale(mainBmp, BmpEditor.GrayscaleAlgorithm.GIMP);
			stop = DateTime.Now.Ticks;
			
			TimeSpan ts = new TimeSpan(stop - start).Duration();
			print("Action completed in " + Math.Round(ts.TotalSeconds, 2)
				+ " s\r\n");

			draw(bmp);
		}

		/// <summary>
		/// Inverts the rendered image.
		/// </summary>
		private void btnInvert_Click(object sender, System.EventArgs e) {
			Bitmap bmp;

			print("Inverting...");
			start = DateTime.Now.Ticks;
			bmp = BmpEditor.invert(mainBmp);
			stop = DateTime.Now.Ticks;
			
			TimeSpan ts = new TimeSpan(stop - start).Duration();
			print("Action completed in " + Math.Round(ts.TotalSeconds, 2)
				+ " s\r\n");

			draw(bmp);
		}

		private void chkFog_CheckedChanged(object sender, System.EventArgs e) {
			// The flag is set before render so the new frame already uses it.
			renderer.EnableDepthFog = chkFog.Checked;
			print("Fog: " + (chkFog.Checked ? "ENABLED." : "DISABLED."));
			render();
		}

		private void btnTest_Click(object sender, System.EventArgs e) {
			QuickMap qmp = new QuickMap(mainBmp);
			uint cl = ARGB.fromColor(Color.Black), ct0 = ARGB.fromColor(Color.Red),
				ct1 = ARGB.fromColor(Color.Green);

			print("Testing lines...");
			start = DateTime.Now.Ticks;

			qmp.Graphics.Clear(Color.White);
			// The U-suffixed drawing calls run between lockBits and unlockBits; the Graphics clear
			// is done before locking.
			qmp.lockBits();

			qmp.drawWuLineU(100, 100,
				250, 105, cl, ct0);
			qmp.drawLineU(100, 105,
				250, 110, cl);
			qmp.drawWuLineU(100, 110,
				250, 135, cl, ct1);
			qmp.drawLineU(100, 115,
				250, 140, cl);

			qmp.unlockBits();

			stop = DateTime.Now.Ticks;
			TimeSpan ts = new TimeSpan(stop - start).Duration();
			print("Action completed in " + Math.Round(ts.TotalSeconds, 2)
				+ " s\r\n");

			// Cloned before the map is disposed, so draw gets a bitmap of its own.
			Bitmap cl3 = (Bitmap)qmp.InnerBitmap.Clone();
			qmp.Dispose();
			draw(cl3);
		}

		private void btnRec_Click(object sender, System.EventArgs e) {
			int fc = 48;
			string savedir = Application.StartupPath;
			string frmname;

			for(int i = 0; i < fc; i++) {
				// Each frame adds PI/24 to the root transform's rotation about the up axis; 48
				// steps add to 2*PI, one full turn.
				scene.ClientRoot.Transform.rotate((float)(Math.PI / 24.0),
					Vectorf4d.UP());
				
				frmname = txtRecLbl.Text + i.ToString();
				print("Rendering frame #" + i.ToString());
				render();
				// render has just refreshed mainBmp, so each frame blurs the fresh render rather
				// than the previous frame.
				draw(BmpEditor.blur(mainBmp));
				// Saves the displayed image, the blurred frame with the overlay text and logo
				// drawn by draw.
				picFrame.Image.Save(System.IO.Path.Combine(savedir, frmname + ".jpg"),
					System.Drawing.Imaging.ImageFormat.Jpeg);
			}
		}

		/// <summary>
		/// Appends a text to the log.
		/// </summary>
		private void print(string text) {
			txtLog.Text += text + "\r\n";
			// Refresh shows the new line at once, since the work that follows blocks the UI
			// thread.
			txtLog.Refresh();
		}
	}
}
