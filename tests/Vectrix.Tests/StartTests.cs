/*
 * Opens the main window through Ui.OpenMain and checks its start state and its About dialog,
 * reading controls and fields by name. Each test disposes the window in finally so that no form
 * outlives it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vectrix.VxLib;
using Xunit;

namespace Vectrix.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheDemoSceneInWireframe()
        {
            var gui = Ui.OpenMain();
            try
            {
                var tree = Ui.Get<TreeView>(gui, "treeItems");
                Assert.Equal("[items root]", tree.Nodes[0].Text);
                Assert.Equal("Quad", tree.Nodes[0].Nodes[0].Text);

                var scene = Ui.Get<Hello3dWorld>(gui, "scene");
                Assert.Equal("Hello 3D World", scene.sceneTitle);
                Assert.IsType<WfRenderer>(Ui.Get<RendererBase>(gui, "renderer"));

                var frame = Ui.Get<PictureBox>(gui, "picFrame").Image;
                // Pixels are counted by exact colour in the first frame: the red axis, the
                // MediumBlue quad and the gray grid lines.
                Assert.True(Ui.Count(frame, Color.Red) > 50, "the x axis is drawn");
                Assert.True(Ui.Count(frame, Color.MediumBlue) > 200, "the quad is drawn in its default colour");
                Assert.True(Ui.Count(frame, Color.FromArgb(105, 105, 105)) > 500, "the grid is drawn");

                var status = Ui.Get<StatusBar>(gui, "stsRend");
                // The demo quad has 4 vertices and 2 triangles.
                Assert.Equal("Vertices / Polygons : 4 / 2 ", status.Panels[0].Text);
                Assert.StartsWith("Time per frame (ms) : ", status.Panels[2].Text);
            }
            finally
            {
                gui.Dispose();
            }
        }

        [Fact]
        public void AboutOpensItsDialog()
        {
            var gui = Ui.OpenMain();
            try
            {
                Ui.Menu(gui, "mnuAbout");
                // Single needs exactly one About form to be open. After the button click, DoEvents
                // lets the close run before the last check.
                var about = Application.OpenForms.OfType<AboutVectrix>().Single();
                Assert.Equal("About Vectrix", about.Text);
                Assert.Contains(about.Controls.OfType<Label>(), l => l.Text == gui.Text);
                about.Controls.OfType<Button>().Single().PerformClick();
                Application.DoEvents();
                Assert.Empty(Application.OpenForms.OfType<AboutVectrix>());
            }
            finally
            {
                gui.Dispose();
            }
        }
    }
}
