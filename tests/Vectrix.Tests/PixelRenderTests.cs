/*
 * Opens pixel render windows from the main window and checks their output by pixels and log text:
 * the rendered frame, the light intensity, the image filters, fog, the test lines, saving and
 * recording. Each test gets a fresh main window. Open clicks the render button and takes the
 * newest PxRender, and Dispose closes every one left open before the main window. Frame copies the
 * picture box image into a new Bitmap, so before and after snapshots can be compared.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vectrix.VxLib;
using Xunit;

namespace Vectrix.Tests
{
    /// <summary>
    /// The pixel render window's jobs, opened from the main window's 'Pixel Render' button.
    /// </summary>
    public class PixelRenderTests : IDisposable
    {
        readonly frmGUI gui = Ui.OpenMain();

        public void Dispose()
        {
            // ToList takes a snapshot because disposing a form removes it from OpenForms, which
            // would break a live enumeration.
            foreach (var px in Application.OpenForms.OfType<PxRender>().ToList())
                px.Dispose();
            gui.Dispose();
        }

        PxRender Open()
        {
            Ui.Click(gui, "btnPxRend");
            // Last is the most recently opened render window.
            var px = Application.OpenForms.OfType<PxRender>().Last();
            // Refresh and pumping messages let the window paint its render before the test reads
            // it.
            px.Refresh();
            Application.DoEvents();
            return px;
        }

        static Bitmap Frame(PxRender px)
        {
            return new Bitmap(Ui.Get<PictureBox>(px, "picFrame").Image);
        }

        static bool Orange(Color c)
        {
            return c.R > 200 && c.G > 100 && c.G < 200 && c.B < 100;
        }

        void AddRedSphere()
        {
            Ui.Get<TabControl>(gui, "tabNew").SelectedIndex = 2;
            Ui.Get<NumericUpDown>(gui, "numXres").Value = 12;
            Ui.Get<NumericUpDown>(gui, "numYres").Value = 12;
            Ui.Get<ComboBox>(gui, "ddNewColor").Text = "Red";
            Ui.Click(gui, "btnAdd");
            var tree = Ui.Get<TreeView>(gui, "treeItems");
            tree.SelectedNode = tree.Nodes[0];
        }

        static int Highlights(Bitmap bmp)
        {
            // Counts bright pixels that still carry some green and blue, taken as the specular
            // spot on the red sphere.
            return Ui.Count(bmp, c => c.R > 240 && c.G > 120 && c.B > 120);
        }

        [Fact]
        public void RenderShowsTheTexturedQuadAndALitSphere()
        {
            AddRedSphere();
            var px = Open();
            Assert.True(Ui.Get<bool>(px, "isDrawn"));
            var log = Ui.Get<TextBox>(px, "txtLog").Text;
            Assert.Contains("Processing scene 'Untitled'...", log);
            Assert.Contains("Building bitmap...", log);

            var bmp = Frame(px);
            Assert.Equal(new Size(640, 480), bmp.Size);
            Assert.True(Ui.Count(bmp, Orange) > 5000, "the quad shows its texture");
            // Samples 100 pixels across row 240 and keeps the reddish ones; a green spread over 20
            // means the red is shaded rather than flat. If no pixel is reddish, Max throws and the
            // test fails.
            var reds = Enumerable.Range(250, 100).Select(x => bmp.GetPixel(x, 240)).Where(c => c.R > 200 && c.B < 150).ToList();
            Assert.True(reds.Max(c => c.G) - reds.Min(c => c.G) > 20, "the sphere is shaded");
            Assert.True(Highlights(bmp) > 3, "the sphere has a highlight");
            // The bottom-left strip is checked for light grey text pixels.
            var strip = bmp.Clone(new Rectangle(0, 410, 300, 70), bmp.PixelFormat);
            Assert.True(Ui.Count(strip, c => c.R == c.G && c.G == c.B && c.R > 150) > 100, "title and counts are drawn");
        }

        [Fact]
        public void IntensityBoxSetsTheSceneLight()
        {
            AddRedSphere();
            // Intensity 0 leaves no highlight and keeps the sphere pure red; 100 brings highlights
            // and leaves little pure red.
            Ui.Get<NumericUpDown>(gui, "numInt").Value = 0;
            Assert.Equal(0, Ui.Get<Hello3dWorld>(gui, "scene").LightSource.Intensity);
            var dark = Frame(Open());
            Assert.Equal(0, Highlights(dark));
            Assert.True(Ui.Count(dark, Color.Red) > 5000, "unlit, the sphere keeps its own colour");

            Ui.Get<NumericUpDown>(gui, "numInt").Value = 100;
            var lit = Frame(Open());
            Assert.True(Highlights(lit) > 3);
            Assert.True(Ui.Count(lit, Color.Red) < 1000);
        }

        [Fact]
        public void BlurGrayscaleAndInvertTheImage()
        {
            var px = Open();
            var before = Frame(px);
            var orange = before.GetPixel(260, 150);
            Assert.True(Orange(orange));

            // Blur keeps a uniform area and mixes across an edge; each button works on the
            // image the one before it left.
            Ui.Click(px, "btnBlur");
            var blurred = Frame(px);
            Assert.InRange(blurred.GetPixel(260, 150).R, orange.R - 3, orange.R + 3);
            Assert.InRange(blurred.GetPixel(260, 150).G, orange.G - 3, orange.G + 3);
            // Finds the quad's left edge in the unblurred frame; blurring there must pull red down
            // by at least 20 without reaching 0.
            int left = Enumerable.Range(150, 100).First(x => Orange(before.GetPixel(x, 150)));
            Assert.InRange((int)blurred.GetPixel(left, 150).R, 1, orange.R - 20);

            var b = blurred.GetPixel(260, 150);
            Ui.Click(px, "btnInvert");
            // Invert is checked against 255 minus each channel of the blurred pixel, which shows
            // it works on the blurred image.
            Assert.Equal(Color.FromArgb(255 - b.R, 255 - b.G, 255 - b.B), Frame(px).GetPixel(260, 150));

            Ui.Click(px, "btnGray");
            var gray = Frame(px).GetPixel(260, 150);
            Assert.True(gray.R == gray.G && gray.G == gray.B && gray.R > 0);
        }

        [Fact]
        public void DepthFogRendersAgainDarkerWithDistance()
        {
            // Eight zoom-outs at 1.1 each push the camera to about 2.14 times its distance, so the
            // fog has depth to act on.
            for (int i = 0; i < 8; i++)
                Ui.Click(gui, "btnCamM");
            var px = Open();
            var clear = Frame(px).GetPixel(275, 192);
            Assert.True(Orange(clear));
            // Ticking fog renders again and logs it, and the same pixel darkens.
            Ui.Get<CheckBox>(px, "chkFog").Checked = true;
            Application.DoEvents();
            Assert.Contains("Fog: ENABLED.", Ui.Get<TextBox>(px, "txtLog").Text);
            var fogged = Frame(px).GetPixel(275, 192);
            Assert.True(fogged.R < clear.R - 10 && fogged.G < clear.G - 10, "fog pulls the far quad toward the background");
        }

        [Fact]
        public void TestingDrawsTheTestLines()
        {
            var px = Open();
            Ui.Click(px, "btnTest");
            var bmp = Frame(px);
            Assert.Equal(Color.FromArgb(255, 255, 255), bmp.GetPixel(50, 50));
            // The plain lines are solid; the anti-aliased ones fade into the white.
            Assert.Equal(Color.FromArgb(0, 0, 0), bmp.GetPixel(100, 105));
            Assert.True(Ui.Count(bmp, c => c.R == c.B && c.R > 60 && c.R < 200) > 50);
            Assert.True(Ui.Count(bmp, c => c.R > 150 && c.G < 120 && c.B < 120) > 20, "the first line turns red");
        }

        [Fact]
        public void SaveAsWritesTheImageAndRecordWritesFortyEightFrames()
        {
            var px = Open();
            var file = Path.Combine(Path.GetTempPath(), "vectrix-px.bmp");
            Ui.Get<SaveFileDialog>(px, "svImg").FileName = file;
            Ui.Call(px, "svImg_FileOk", null, new System.ComponentModel.CancelEventArgs());
            using (var saved = new Bitmap(file))
                Assert.True(Ui.Count(saved, Orange) > 5000);
            File.Delete(file);

            var root = Ui.Get<Hello3dWorld>(gui, "scene").ClientRoot;
            var before = Frame(px);
            Ui.Get<TextBox>(px, "txtRecLbl").Text = "vxtest";
            Ui.Click(px, "btnRec");
            // The frames are named from the label plus 0 to 47 with a .jpg extension, in the
            // startup folder.
            var frames = Enumerable.Range(0, 48).Select(i => Path.Combine(Application.StartupPath, "vxtest" + i + ".jpg")).ToList();
            try
            {
                Assert.DoesNotContain(Directory.GetFiles(".", "*vxtest*"), f => Path.GetFileName(f).Contains("\\"));
                Assert.All(frames, f => Assert.True(File.Exists(f), f));
                using (var last = new Bitmap(frames[47]))
                    Assert.Equal(new Size(640, 480), last.Size);
                // 48 steps of PI / 24 make one whole turn, and the last frame shows blurred.
                Assert.Equal(1, new Pointf4d(1, 0, 0).applyTransform(root.Transform).x, 3);
                int left = Enumerable.Range(150, 100).First(x => Orange(before.GetPixel(x, 150)));
                Assert.InRange((int)Frame(px).GetPixel(left, 150).R, 1, before.GetPixel(left, 150).R - 20);
            }
            finally
            {
                // Runs even when an assertion fails; File.Delete does not throw for a file that
                // was never written.
                frames.ForEach(File.Delete);
            }
        }
    }
}
