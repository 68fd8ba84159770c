/*
 * A fixed-size dialog, centred on screen and kept off the taskbar, that shows the program's name;
 * OK closes it.
 */
using System.Windows.Forms;

namespace Vectrix {
	/// <summary>
	/// The About dialog: the program's name and version, and a button that closes it.
	/// </summary>
	public class AboutVectrix : Form {
		private Label lblName;
		private Button btnOk;

		public AboutVectrix() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.lblName = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.lblName.Location = new System.Drawing.Point(12, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(256, 40);
			this.lblName.Text = "Vectrix 3d alpha 0.4 (C# 2.0)";

			this.btnOk.Location = new System.Drawing.Point(96, 60);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 23);
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

			this.ClientSize = new System.Drawing.Size(280, 95);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.btnOk, this.lblName});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutVectrix";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About Vectrix";
			this.ResumeLayout(false);
		}

		private void btnOk_Click(object sender, System.EventArgs e) {
			Close();
		}
	}
}
