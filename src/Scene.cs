/*
 * Holds a scene's camera, theme, light, background texture and default attributes, along with two
 * shape trees. The renderer root carries the axis set, selector and mesh designer, and the client
 * root holds the scene's own shapes. Callers add content through ClientRoot and hand RendererRoot
 * to rendering; its getter first refreshes shapes flagged for update. The SelectedShape setter
 * keeps the selector's target in step with the current selection. Clearing and vertex and polygon
 * counts touch only the client root.
 */
using System;
using Vectrix.VxLib.Light;

namespace Vectrix.VxLib {

	public class Scene {

		public Camera camera;
		public SceneTheme theme;
		public string sceneTitle, sceneAuthor;
		public AttributeBag defaultAttr = new AttributeBag();

		private Shape clientRoot = new Shape(), rendererRoot = new Shape();
		private AxisSetShape axisSetShape;
		private SelectorShape selectorShape;
		private MeshDesigner meshDesigner;
		private Shape selectedShape;
		private Light.LightSource lightSource;
		private Texture bgTex;

		public Scene(string sceneTitle, string sceneAuthor, Camera camera, SceneTheme.SceneThemeType theme) {
			this.sceneTitle = sceneTitle;
			this.sceneAuthor = sceneAuthor;
			this.camera = camera;
			Theme = new SceneTheme(theme);
			// Until something is selected, the selector and mesh designer both target the whole
			// renderer tree.
			selectedShape = rendererRoot;
			axisSetShape = new AxisSetShape(new Vectorf4d(300, 300, 300), true, true, Theme.axisSetGridColor, true);
			selectorShape = new SelectorShape(selectedShape);
			meshDesigner = new MeshDesigner(selectedShape);
			lightSource = new PhongLight(new Pointf4d(300,300,300), ARGB.fromColor(System.Drawing.Color.White));
			// shape client root: rendering branch
			clientRoot.attrNoInherit["label"] = "[items root]";
			// default values - attr
			defaultAttr["color"] = ARGB.fromColor(System.Drawing.Color.MediumBlue);
			defaultAttr["linewidth"] = 1;
			defaultAttr["shader"] = PxRenderer.ShadingType.PHONG;
			// -- add shapes to real root
			rendererRoot.addShape(axisSetShape);
			rendererRoot.addShape(selectorShape);
			rendererRoot.addShape(clientRoot);
			rendererRoot.addShape(meshDesigner);
		}

		public Shape ClientRoot {
			get { return clientRoot; }
		}

		public Shape RendererRoot {
			get {
				// Each read refreshes every flagged shape in the tree, so the renderer never sees
				// stale geometry.
				updateAll(rendererRoot);
				return rendererRoot;
			}
		}

		/// <summary>
		/// A parent is updated before recursing into its children, so children update after any
		/// change their parent makes.
		/// </summary>
		private void updateAll(Shape shape) {
			shape.ForEach(sc => {
				if (sc.needUpdate) sc.update();
				updateAll(sc);
			});
		}

		public Shape SelectedShape {
			get { return selectedShape; }
			set {
				selectedShape = value;
				selectorShape.TargetShape = selectedShape;
			}
		}

		public MeshDesigner MeshDesignTool {
			get { return meshDesigner; }
		}

		public bool DisplayAxisSet {
			get { return rendererRoot.Contains(axisSetShape); }
			set {
				// Adding only when the axis set is hidden keeps it from being inserted twice.
				if (!DisplayAxisSet && value) rendererRoot.addShape(axisSetShape);
				else if (!value) rendererRoot.removeShape(axisSetShape);
			}
		}

		public Light.LightSource LightSource {
			get { return lightSource; }
			set { lightSource = value; }
		}

		public SceneTheme Theme {
			get { return theme; }
			set { theme = value; }
		}

		public Texture BackgroundTexture {
			get { return bgTex; }
			set { bgTex = value; }
		}

		///----------------------------------------------------
		/// Scene methods

		public void focusItem(Shape shape) {
			// The camera is aimed at the offset taken from the shape's global transform.
			camera.LookAt = shape.GlobalTransform.getOffset();
		}

		public void focusItem() { focusItem(selectedShape); }

		public void clearScene() {
			clientRoot.Clear();
			// Going through SelectedShape moves the selector off the removed shapes too; the mesh
			// designer keeps its old target.
			SelectedShape = rendererRoot;
		}

		public int vertexCount() {
			int res = 0;
			// Only direct children of the client root are summed; anything deeper is counted by
			// each child's own vertexCount.
			foreach (Shape sc in clientRoot) res += sc.vertexCount();
			return res;
		}

		public int polyCount(bool recurse) {
			int res = 0;
			foreach (Shape sc in clientRoot) res += sc.polyCount(recurse);
			return res;
		}

	}

}
