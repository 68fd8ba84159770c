/*
 * Drives the main window end to end through its named controls, fields and handlers, looked up
 * with the Ui helpers, and checks the scene, camera, tree, labels and drawn frame after each
 * action. xUnit builds a new instance for every test, so each test gets a freshly opened window
 * and has it disposed afterwards. The constructor takes the scene and its first root child, the
 * quad the window starts with, which most tests select before acting. Select and Add wrap the tree
 * and the Add panel, so the tests read as user steps.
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
    /// The main window's jobs, through its own controls.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so the window is already open when
        /// the constructor reads its scene.
        /// </summary>
        readonly frmGUI gui = Ui.OpenMain();
        readonly Hello3dWorld scene;
        readonly Shape quad;

        public MainWindowTests()
        {
            scene = Ui.Get<Hello3dWorld>(gui, "scene");
            quad = scene.ClientRoot[0];
        }

        public void Dispose()
        {
            gui.Dispose();
        }

        /// <summary>
        /// Read afresh on every access, so it reflects whatever image picFrame holds after the last
        /// action.
        /// </summary>
        Image Frame { get { return Ui.Get<PictureBox>(gui, "picFrame").Image; } }
        Shape Selected { get { return Ui.Get<Shape>(gui, "selectedItem"); } }
        string Text(string control) { return Ui.Get<Control>(gui, control).Text; }

        void Select(Shape shape)
        {
            var tree = Ui.Get<TreeView>(gui, "treeItems");
            Func<TreeNodeCollection, TreeNode> find = null;
            // Depth-first search. find is declared null first so the lambda can call itself. Each
            // node yields itself when its Tag is the shape, otherwise the result of searching its
            // children, and the first non-null result wins; with no match nothing is selected.
            find = nodes => nodes.Cast<TreeNode>().Select(n => n.Tag == shape ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            tree.SelectedNode = find(tree.Nodes);
            // Pumps queued messages so that handlers set off by the selection have run before the
            // test reads results.
            Application.DoEvents();
        }

        /// <summary>
        /// Fills in the Add panel and clicks Add, returning the window's selection, which the add
        /// tests show is the new shape. Resolution is fixed at 8 by 8.
        /// </summary>
        Shape Add(int tab, string color, bool rigid = false, string label = "")
        {
            Ui.Get<TextBox>(gui, "txtNewLbl").Text = label;
            Ui.Get<TabControl>(gui, "tabNew").SelectedIndex = tab;
            Ui.Get<NumericUpDown>(gui, "numXres").Value = 8;
            Ui.Get<NumericUpDown>(gui, "numYres").Value = 8;
            // Tab 3 uses the cone's rigid box and every other tab uses the cylinder's, so adding a
            // quad with the default rigid = false also clears chkCylR.
            Ui.Get<CheckBox>(gui, tab == 3 ? "chkConeR" : "chkCylR").Checked = rigid;
            Ui.Get<ComboBox>(gui, "ddNewColor").Text = color;
            Ui.Click(gui, "btnAdd");
            return Selected;
        }

        /// <summary>
        /// Each row maps a tab to the shape type it makes and to the tree text. An empty label
        /// keeps the type's default name, as with 'Rigid cylinder', while 'Tower' shows as given.
        /// </summary>
        [Theory]
        [InlineData(0, false, typeof(QuadShape), "", "Quad")]
        [InlineData(1, false, typeof(CubeShape), "", "Cube")]
        [InlineData(2, false, typeof(SphereShape), "", "Sphere")]
        [InlineData(3, false, typeof(ConeShape), "", "Cone")]
        [InlineData(3, true, typeof(RigidConeShape), "Tower", "Tower")]
        [InlineData(4, false, typeof(CylinderShape), "", "Cylinder")]
        [InlineData(4, true, typeof(RigidCylinderShape), "", "Rigid cylinder")]
        public void AddItemMakesAChildOfTheSelectionAndDrawsIt(int tab, bool rigid, Type type, string label, string shown)
        {
            Select(quad);
            var shape = Add(tab, "Red", rigid, label);

            Assert.IsType(type, shape);
            Assert.Same(quad, shape.parentShape);
            Assert.Same(shape, scene.SelectedShape);
            Assert.Equal(ARGB.fromColor(Color.Red), (uint)shape.attr["color"]);
            Assert.Same(shape, Ui.Get<TreeView>(gui, "treeItems").SelectedNode.Tag);
            Assert.Equal(shown, Ui.Get<TreeView>(gui, "treeItems").SelectedNode.Text);
            Assert.True(Ui.Count(Frame, Color.Red) > 100);
        }

        [Fact]
        public void SelectingAnItemShowsItMarksItAndAimsTheCameraAtIt()
        {
            var sphere = Add(2, "Lime");
            sphere.Transform.translate(40, 0, 0);
            Select(quad);
            Assert.Equal("Vectrix.VxLib.QuadShape", Text("lblType"));
            Assert.Equal("2", Text("lblIPolys"));
            Assert.Equal("0", Text("lblChild"));
            Assert.Equal("N/A", Text("lblCol"));
            Assert.NotNull(Ui.Get<PictureBox>(gui, "picTTex").Image);

            Select(sphere);
            Assert.Equal("Vectrix.VxLib.SphereShape", Text("lblType"));
            // The colour label puts alpha first: Lime reads as alpha 255, red 0, green 255, blue
            // 0.
            Assert.Equal("255,0,255,0", Text("lblCol"));
            Assert.Equal("N/A", Text("lblShading"));
            Assert.Null(Ui.Get<PictureBox>(gui, "picTTex").Image);
            Assert.Equal(40, scene.camera.LookAt.x, 3);
            Assert.True(Ui.Count(Frame, Color.LightYellow) > 20, "the selector box is drawn");
        }

        [Fact]
        public void TransformScalesRotatesMovesAndResets()
        {
            Select(quad);
            var tabs = Ui.Get<TabControl>(gui, "tabTransformations");
            // Each click applies the transform of the tab selected just before it, so the order
            // is: scale x by 2, turn 90 degrees about z, move 10 along x.
            Ui.Get<NumericUpDown>(gui, "numSX").Value = 2;
            tabs.SelectedIndex = 0;
            Ui.Click(gui, "btnTransform");
            Ui.Get<NumericUpDown>(gui, "numRD").Value = 90;
            Ui.Get<CheckBox>(gui, "chkRZ").Checked = true;
            tabs.SelectedIndex = 1;
            Ui.Click(gui, "btnTransform");
            Ui.Get<NumericUpDown>(gui, "numTX").Value = 10;
            tabs.SelectedIndex = 2;
            Ui.Click(gui, "btnTransform");

            // Traced through M = T R S: (1, 0, 0) scales to (2, 0, 0), turns to (0, 2, 0) and
            // moves to (10, 2, 0). The first row of R S is (0, -1, 0), which with the offset 10
            // gives the expected start of the matrix label.
            var p = new Pointf4d(1, 0, 0).applyTransform(quad.Transform);
            Assert.Equal(10, p.x, 3);
            Assert.Equal(2, p.y, 3);
            Assert.Equal(quad.Transform.ToStringSpecial(), Text("lblMatrix"));
            Assert.StartsWith("0  -1  0  10", Text("lblMatrix"));

            // Clear resets the transform to the identity, so the same point is back at x = 1.
            Ui.Click(gui, "btnMxClear");
            Assert.Equal(Matrixf4d.identity().ToStringSpecial(), Text("lblMatrix"));
            Assert.Equal(1, new Pointf4d(1, 0, 0).applyTransform(quad.Transform).x);
        }

        [Fact]
        public void OpacitySetsTheAlphaOfTheItemsColour()
        {
            var sphere = Add(2, "Red");
            Ui.Get<NumericUpDown>(gui, "numOpac").Value = 128;
            Assert.Equal(128, ARGB.getAlpha((uint)sphere.attr["color"]));
            Assert.Equal("128,255,0,0", Text("lblCol"));
        }

        [Fact]
        public void CopyAndPasteWithAndWithoutChildren()
        {
            Select(quad);
            // The red sphere becomes the quad's child, so the recursive copy below has one child
            // to carry.
            Add(2, "Red");
            Select(quad);
            Ui.Click(gui, "btnCopy");
            // A plain copy's text begins with the name, the type and 0 on separate lines; the
            // recursive copy's text ends in 1.
            Assert.StartsWith("Quad\r\nVectrix.VxLib.QuadShape\r\n0", Text("txtClip"));
            Ui.Click(gui, "btnCopyRec");
            Assert.EndsWith("1", Text("txtClip"));

            // Paste goes under the selection, which is still the quad, and brings the copied child
            // along. Sharing no vertex with the quad shows that the pasted shape has its own
            // geometry.
            Ui.Click(gui, "btnPaste");
            var pasted = Selected;
            Assert.NotSame(quad, pasted);
            Assert.Same(quad, pasted.parentShape);
            Assert.Single(pasted);
            Assert.Empty(pasted.Vertices.Intersect(quad.Vertices));

            Ui.Click(gui, "btnPasteDel");
            Assert.Equal("No clipboard object", Text("txtClip"));
            Assert.False(Ui.Get<Button>(gui, "btnPaste").Enabled);
        }

        [Fact]
        public void CutAndDeleteRemoveTheItem()
        {
            var sphere = Add(2, "Red");
            // The cone is added under the sphere, the selection Add just returned, so Cut removes
            // a child and the selection falls back to its parent.
            var cone = Add(3, "Blue");
            Ui.Click(gui, "btnCut");
            Assert.DoesNotContain(sphere, s => s == cone);
            Assert.Same(sphere, Selected);
            Assert.StartsWith("Cone", Text("txtClip"));

            Ui.Click(gui, "btnDelete");
            // Deleting the sphere leaves the selection on the client root and only the quad under
            // the tree's top node; the cut cone then pastes onto the root as its last child.
            Assert.DoesNotContain(scene.ClientRoot, s => s == sphere);
            Assert.Same(scene.ClientRoot, Selected);
            Assert.Single(Ui.Get<TreeView>(gui, "treeItems").Nodes[0].Nodes);

            Ui.Click(gui, "btnPaste");
            Assert.IsType<ConeShape>(scene.ClientRoot.Last());
        }

        [Fact]
        public void CameraButtonsMoveTheCamera()
        {
            var cam = scene.camera;
            float d = cam.distanceToObject;
            // btnCamP multiplies the distance by 0.9 and btnCamM by 1.1, so one of each leaves 0.9
            // × 1.1 = 0.99 of the starting distance.
            Ui.Click(gui, "btnCamP");
            Assert.Equal(d * 0.9f, cam.distanceToObject, 2);
            Ui.Click(gui, "btnCamM");
            Assert.Equal(d * 0.99f, cam.distanceToObject, 2);

            var before = cam.Position.clone();
            // Yaw and pitch turn about the target at a fixed distance; each plus/minus pair
            // cancels, so x and y end where they began.
            foreach (var b in new[] { "btnYP", "btnYM", "btnPP", "btnPM" })
            {
                Ui.Click(gui, b);
                Assert.Equal(d * 0.99f, cam.distanceToObject, 2);
            }
            Assert.Equal(before.x, cam.Position.x, 2);
            Assert.Equal(before.y, cam.Position.y, 2);

            var view = cam.ModelView.ToStringSpecial();
            Ui.Click(gui, "btnRP");
            Assert.NotEqual(view, cam.ModelView.ToStringSpecial());
            Ui.Click(gui, "btnRM");
            Assert.Equal(view, cam.ModelView.ToStringSpecial());

            // btnPanR and btnPanU move the look-at to -20 in x and y respectively. The opposite
            // buttons undo them, and btnPanC resets x without moving the camera position.
            Ui.Click(gui, "btnPanR");
            Ui.Click(gui, "btnPanU");
            Assert.Equal(-20, cam.LookAt.x, 3);
            Assert.Equal(-20, cam.LookAt.y, 3);
            Ui.Click(gui, "btnPanL");
            Ui.Click(gui, "btnPanD");
            Assert.Equal(0, cam.LookAt.y, 3);
            Ui.Click(gui, "btnPanR");
            Ui.Click(gui, "btnPanC");
            Assert.Equal(0, cam.LookAt.x, 3);
            Assert.Equal(before.x, cam.Position.x, 2);

            // Focus aims the look-at at the selected item's current offset, here moved 30 along y.
            Select(quad);
            quad.Transform.translate(0, 30, 0);
            Ui.Click(gui, "btnFocus");
            Assert.Equal(30, cam.LookAt.y, 3);
        }

        /// <summary>
        /// Calls the picture box's mouse handler by name, with a null sender, one click, no wheel
        /// delta and the given position.
        /// </summary>
        void Mouse(string handler, MouseButtons button, int x, int y)
        {
            Ui.Call(gui, "picFrame_" + handler, null, new MouseEventArgs(button, 1, x, y, 0));
        }

        [Fact]
        public void MouseOrbitsZoomsMovesAndScales()
        {
            var cam = scene.camera;
            float d = cam.distanceToObject;
            var before = cam.Position.clone();
            Mouse("MouseDown", MouseButtons.Left, 100, 100);
            Mouse("MouseMove", MouseButtons.Left, 130, 100);
            Mouse("MouseUp", MouseButtons.Left, 130, 100);
            Assert.Equal(d, cam.distanceToObject, 2);
            Assert.NotEqual(before.x, cam.Position.x);

            Mouse("MouseDown", MouseButtons.Right, 100, 100);
            Mouse("MouseMove", MouseButtons.Right, 100, 110);
            Mouse("MouseUp", MouseButtons.Right, 100, 110);
            // A right drag from row 100 down to 110 is expected to zoom by 1.1, matching 110 /
            // 100.
            Assert.Equal(d * 1.1f, cam.distanceToObject, 2);

            // Moves after a release do nothing.
            Mouse("MouseMove", MouseButtons.None, 200, 200);
            Assert.Equal(d * 1.1f, cam.distanceToObject, 2);

            // On the top row there is no ratio to zoom by.
            Mouse("MouseDown", MouseButtons.Right, 100, 0);
            Mouse("MouseMove", MouseButtons.Right, 100, 10);
            Mouse("MouseMove", MouseButtons.Right, 100, 0);
            Mouse("MouseUp", MouseButtons.Right, 100, 0);
            Assert.Equal(d * 1.1f, cam.distanceToObject, 2);

            Select(quad);
            Ui.Get<RadioButton>(gui, "rbtnCamT").Checked = true;
            // In translate mode, a left drag of (10, 5) pixels is expected to move the quad 20
            // along x and 10 along z: twice the drag, with screen y going to z.
            Mouse("MouseDown", MouseButtons.Left, 100, 100);
            Mouse("MouseMove", MouseButtons.Left, 110, 105);
            Mouse("MouseUp", MouseButtons.Left, 110, 105);
            Assert.Equal(20, quad.Transform.getOffset().x, 3);
            Assert.Equal(10, quad.Transform.getOffset().z, 3);
            Assert.Equal(quad.Transform.ToStringSpecial(), Text("lblMatrix"));

            Ui.Get<RadioButton>(gui, "rbtnCamS").Checked = true;
            Mouse("MouseDown", MouseButtons.Right, 100, 100);
            Mouse("MouseMove", MouseButtons.Right, 100, 50);
            Mouse("MouseMove", MouseButtons.Right, 100, 0);
            Mouse("MouseUp", MouseButtons.Right, 100, 0);
            // The drag from row 100 to 50 matches the asserted factor 2, since 100 / 50 = 2; row
            // 0, like the zoom's top row, gives no ratio.
            Assert.Equal(2, quad.Transform.getScaling().y, 3);

            // Nor on the left or top edge.
            Mouse("MouseDown", MouseButtons.Left, 0, 100);
            Mouse("MouseMove", MouseButtons.Left, 10, 0);
            Mouse("MouseUp", MouseButtons.Left, 10, 0);
            Assert.Equal(1, quad.Transform.getScaling().x, 3);
            Assert.Equal(1, quad.Transform.getScaling().z, 3);
        }

        [Fact]
        public void AnimateTurnsTheCameraWhileTicked()
        {
            var cam = scene.camera;
            var before = cam.Position.clone();
            Ui.Get<CheckBox>(gui, "chkAnimate").Checked = true;
            var timer = Ui.Get<Timer>(gui, "tmrAnimate");
            Assert.True(timer.Enabled);
            var until = DateTime.Now.AddSeconds(5);
            // A Windows Forms timer ticks through the message loop, so this loop pumps messages
            // until the camera moves or five seconds pass.
            while (cam.Position.x == before.x && DateTime.Now < until)
                Application.DoEvents();
            Assert.NotEqual(before.x, cam.Position.x);

            Ui.Get<CheckBox>(gui, "chkAnimate").Checked = false;
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void ClearRemovesAllItems()
        {
            Add(2, "Red");
            Ui.Click(gui, "btnClear");
            Assert.Empty(scene.ClientRoot);
            Assert.Empty(Ui.Get<TreeView>(gui, "treeItems").Nodes[0].Nodes);

            // The selection went with the items, so the next one is added to the root.
            Assert.Same(scene.ClientRoot, Add(1, "Red").parentShape);
            Assert.Single(Ui.Get<TreeView>(gui, "treeItems").Nodes[0].Nodes);

            // The scene's own clear moves the selector off the removed item too.
            scene.clearScene();
            Assert.Same(scene.RendererRoot, scene.RendererRoot.OfType<SelectorShape>().Single().TargetShape);
        }

        [Fact]
        public void CameraMenuSetsProjectionLensAndPlane()
        {
            // The normal-lens count is kept so the test can show that the telescopic lens enlarges
            // the quad and that the normal lens restores it exactly.
            int quadPixels = Ui.Count(Frame, Color.MediumBlue);
            Ui.Menu(gui, "mnuProjOrth");
            Assert.Equal(Camera.PerspectiveType.ORTHOGRAPHIC, scene.camera.Perspective);
            Assert.True(Ui.Count(Frame, Color.MediumBlue) > 100);
            Ui.Menu(gui, "mnuProjPersp");
            Ui.Menu(gui, "mnuLensTele");
            Assert.Equal(Camera.LensType.TELESCOPIC, scene.camera.Lens);
            Assert.True(Ui.Count(Frame, Color.MediumBlue) > quadPixels, "the telescopic lens draws the quad larger");
            Ui.Menu(gui, "mnuLensWA");
            Assert.Equal(Camera.LensType.WIDE_ANGLE, scene.camera.Lens);
            Ui.Menu(gui, "mnuLensNorm");
            Assert.Equal(quadPixels, Ui.Count(Frame, Color.MediumBlue));

            float d = scene.camera.distanceToObject;
            // Each plane view places the camera on the remaining axis at the current distance; for
            // example, YZ puts it at x = d.
            Ui.Menu(gui, "mnuCamYZ");
            Assert.Equal(d, scene.camera.Position.x, 2);
            Ui.Menu(gui, "mnuCamXZ");
            Assert.Equal(d, scene.camera.Position.y, 1);
            Ui.Menu(gui, "mnuCamXY");
            Assert.Equal(d, scene.camera.Position.z, 1);
        }

        [Fact]
        public void RenderingMenuTogglesCullingClippingPerformanceAndAxes()
        {
            // Turning the camera half a circle and refocusing views the quad from behind, where
            // culling leaves none of its blue.
            scene.camera.yaw(Mathf.PI);
            Ui.Click(gui, "btnFocus");
            Assert.Equal(0, Ui.Count(Frame, Color.MediumBlue));
            Ui.Menu(gui, "mnuBFC");
            Assert.False(Ui.Get<MenuItem>(gui, "mnuBFC").Checked);
            Assert.True(Ui.Count(Frame, Color.MediumBlue) > 100, "culling off draws the back faces");

            Ui.Menu(gui, "mnuClipping");
            Assert.False(Ui.Get<MenuItem>(gui, "mnuClipping").Checked);
            Assert.False(Ui.Get<RendererBase>(gui, "renderer").screenClipping);

            Ui.Menu(gui, "mnuDispRend");
            Assert.Equal("N/A", Ui.Get<StatusBar>(gui, "stsRend").Panels[0].Text);

            Assert.True(Ui.Count(Frame, Color.Red) > 50);
            Ui.Menu(gui, "mnuAxis");
            Assert.False(scene.DisplayAxisSet);
            Assert.Equal(0, Ui.Count(Frame, Color.Red));
            Ui.Menu(gui, "mnuAxis");
            Assert.True(Ui.Count(Frame, Color.Red) > 50);
        }

        [Fact]
        public void ThemeAndTheSceneAndItemMenus()
        {
            Ui.Menu(gui, "mnuThemeL");
            Assert.True(Ui.Count(Frame, Color.Gainsboro) > 50000);
            Ui.Menu(gui, "mnuThemeD");
            Assert.True(Ui.Count(Frame, Color.Black) > 50000);

            Select(quad);
            quad.Transform.translate(0, 30, 0);
            // The numbered menu items are told apart by their effect: 14 focuses, 20 copies, 21
            // cuts, 22 deletes the selected item and 16 clears the scene.
            Ui.Menu(gui, "menuItem14");
            Assert.Equal(30, scene.camera.LookAt.y, 3);
            Ui.Menu(gui, "menuItem20");
            Assert.StartsWith("Quad", Text("txtClip"));
            Ui.Menu(gui, "menuItem21");
            Assert.Empty(scene.ClientRoot);
            Ui.Click(gui, "btnPaste");
            Ui.Click(gui, "btnPaste");
            Ui.Menu(gui, "menuItem22");
            Assert.Single(scene.ClientRoot);
            Ui.Menu(gui, "menuItem16");
            Assert.Empty(scene.ClientRoot);
        }

        [Fact]
        public void SaveImageWritesTheViewAndExitCloses()
        {
            var file = Path.Combine(Path.GetTempPath(), "vectrix-view.bmp");
            Ui.Get<SaveFileDialog>(gui, "svImg").FileName = file;
            // The FileOk handler is called directly, with the path already set on the dialog, so
            // no dialog is shown.
            Ui.Call(gui, "svImg_FileOk", null, new System.ComponentModel.CancelEventArgs());
            using (var saved = new Bitmap(file))
            {
                Assert.Equal(new Size(400, 325), saved.Size);
                Assert.True(Ui.Count(saved, Color.MediumBlue) > 100);
            }
            File.Delete(file);

            Ui.Menu(gui, "mnuExit");
            Assert.True(gui.IsDisposed);
        }

        [Fact]
        public void MeshDesignSelectsMovesAndColoursPoints()
        {
            Select(quad);
            // Switching to the mesh design tab activates the tool on the selected quad.
            Ui.Get<TabControl>(gui, "tabItem").SelectedIndex = 1;
            var md = scene.MeshDesignTool;
            Assert.True(md.IsActive);
            Assert.Same(quad, md.TargetShape);

            // btnMdDecB, btnMdInc and then btnMdSel are expected to select vertex 3, which the
            // move and colour checks then read.
            Ui.Click(gui, "btnMdDecB");
            Ui.Click(gui, "btnMdInc");
            Ui.Click(gui, "btnMdSel");
            var v = quad.Vertices[3];
            float x = v.x;
            Ui.Get<NumericUpDown>(gui, "numMdX").Value = 10;
            Ui.Click(gui, "btnMdTransform");
            Assert.Equal(x + 10, v.x, 3);
            Ui.Get<ComboBox>(gui, "ddMdEdCol").Text = "Red";
            Ui.Click(gui, "btnMdColSet");
            Assert.Equal(ARGB.fromColor(Color.Red), v.color);
            Assert.True(Ui.Count(Frame, Color.Red) > 50);

            Ui.Click(gui, "btnMdDeSel");
            // In face mode the selection covers a triangle, so colouring it changes three
            // vertices.
            Ui.Get<RadioButton>(gui, "rbtnMdFace").Checked = true;
            Ui.Click(gui, "btnMdIncB");
            Ui.Click(gui, "btnMdSel");
            Ui.Get<TabControl>(gui, "tabMD").SelectedIndex = 2;
            Ui.Get<ComboBox>(gui, "ddMdEdCol").Text = "Lime";
            Ui.Click(gui, "btnMdColSet");
            Assert.Equal(3, quad.Vertices.Count(p => p.color == ARGB.fromColor(Color.Lime)));

            Ui.Get<RadioButton>(gui, "rbnFaceF").Checked = true;
            Ui.Click(gui, "btnMdDeSel");
            Ui.Click(gui, "btnMdSel");
            Ui.Get<ComboBox>(gui, "ddMdEdCol").Text = "Yellow";
            Ui.Click(gui, "btnMdColSet");
            Assert.Equal(3, quad.Vertices.Count(p => p.color == ARGB.fromColor(Color.Yellow)));

            Ui.Get<TabControl>(gui, "tabItem").SelectedIndex = 0;
            Assert.False(md.IsActive);
        }
    }
}
