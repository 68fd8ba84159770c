/*
 * Software renderer that draws a scene into a bitmap through a depth buffer. renderScene resets
 * the buffer, transforms the light into screen space and creates the shaders, then renderRecurse
 * walks the shape tree. For each shape it copies and transforms the vertices, clips them against
 * the frustum, projects them, drops triangles that facing rejects, and shades with the shader
 * named in the attributes. The shared vertex, segment and triangle lists are cleared per shape,
 * and the finished buffer is exported into the bitmap.
 */
using System.Collections.Generic;
using Vectrix.VxLib.Bitmapping;
using Vectrix.VxLib.Light;

namespace Vectrix.VxLib {
	/// <summary>
	/// Can draw your scene using x, y and z-axis.
	/// </summary>
	public class PxRenderer : RendererBase {

		public enum ShadingType { WIREFRAME, FLAT, GOURAUD, PHONG, RENDERER_DEFAULT }

		private ZBuffer zBuff = null;
		private Frustum frustum = null;

		private System.Windows.Forms.TextBox log;

		private FlatShader fs;
		private GauraudShader gs;
		private PhongShader ps;

		private ShadingType defShade = ShadingType.FLAT;

		public PxRenderer(System.Drawing.Bitmap bitmap, System.Windows.Forms.TextBox outputDevice) : base(bitmap){
			this.log = outputDevice;
			// The frustum's viewport is 3 units narrower and shorter than the buffer, leaving a
			// margin inside its bounds. Its near and far values match the buffer's depth range.
			zBuff = new ZBuffer(SCREEN_WIDTH, SCREEN_HEIGHT, -1, -2000);
			frustum = new Frustum(new Viewspace(SCREEN_WIDTH - 3, SCREEN_HEIGHT - 3, -1, -2000), -500f);
		}


		/// <summary>
		/// Gets/sets the default shader.
		/// </summary>
		/// <value>The default shader.</value>
		public ShadingType DefaultShader {
			set {
				defShade = value;
			}
			get {
				return defShade;
			}
		}

		public bool EnableDepthFog {
			set {
				zBuff.EnableDepthFog = value;
			}
			get {
				return zBuff.EnableDepthFog;
			}
		}

		/// <summary>
		/// Renders the scene. Each scene added to the PxRenderer must have assigned a Light and Camera object.
		/// </summary>
		public override System.Drawing.Bitmap renderScene(Scene scene){
			graphTool.Clear(ARGB.toColor(scene.theme.backgroundColor));
			if(scene.BackgroundTexture != null)
				zBuff.reset(scene.BackgroundTexture);
			else
				zBuff.reset(scene.theme.backgroundColor);

			Matrixf4d cam = scene.camera.ModelView;
			Matrixf4d tm = screenTransform * scene.camera.PerspectiveProjection;
			// The light goes through the same screen projection and camera product that vertices
			// receive.
			ILight globalLight = scene.LightSource.cloneTransform(tm * cam);

			fs = new FlatShader(zBuff, globalLight);
			gs = new GauraudShader(zBuff, globalLight);
			ps = new PhongShader(zBuff, globalLight);

			renderRecurse(scene.RendererRoot, scene.camera.ModelView, screenTransform * scene.camera.PerspectiveProjection, globalLight, scene.defaultAttr);


			log.Text += "Building bitmap...\r\n";
			log.Refresh();
			zBuff.export(qBmp);

			return qBmp.InnerBitmap;
		}

		private void renderRecurse(Shape shape, Matrixf4d transform, Matrixf4d pcv, ILight light, AttributeBag attr){

			// Transforms accumulate from parent to child. getMerge clones the shape's attributes
			// and fills in only the inherited keys it lacks, so the child's values win.
			transform *= shape.Transform;
			attr = shape.attr.getMerge(attr);

			vertexMap.Clear();
			segmentList.Clear();
			triangleList.Clear();

			Vertex v2;
			// Vertices are cloned so source shapes stay untouched. A vertex without its own colour
			// takes attr["color"], which must hold a uint or the cast throws.
			foreach(Vertex v in shape.Vertices){
				v2 = v.clone();
				v2.applyTransform(transform);
				v2.color = v2.hasColor ? v2.color : (uint)attr["color"];
				vertexMap.Add(v, v2);
			}
			// Triangles and segments are rebuilt onto the clones through vertexMap.
			foreach(Triangle t in shape.Triangles)
				triangleList.Add(t.cloneRemap(vertexMap));

			foreach(Segment s in shape.Segments)
				segmentList.Add(s.cloneRemap(vertexMap));

			// The list is built from the dictionary's values, which are the transformed clones.
			vertexList = new ListC<Vertex>(vertexMap);

			// Clipping adds intersection vertices and removes discarded ones, so the projection
			// loop below covers exactly the vertices that remain.
			triangleList = frustum.clipTriangles(ref triangleList, ref vertexList);
			segmentList = frustum.clipSegements(ref segmentList, ref vertexList);

			vertexList.ForEach(delegate(Vertex v){
				v.applyTransform(pcv).perspectiveDivide();
			});

			// Decrementing k after a removal re-examines the triangle that moved into slot k.
			for(int k = 0; k < triangleList.Count; k++){
				if(facing(triangleList[k])){
					triangleList.Remove(triangleList[k--]);
					continue;
				}
			}

			// attr["shader"] must hold a ShadingType. RENDERER_DEFAULT falls back to
			// DefaultShader.
			ShadingType st = (ShadingType)attr["shader"];
			ShadingType tmpShaderType = (st == ShadingType.RENDERER_DEFAULT) ? defShade : st;

			switch(tmpShaderType){
				case ShadingType.WIREFRAME:
					foreach(Triangle t in triangleList){
						gs.shadeSegment(new Segment(t.v1, t.v2));
						gs.shadeSegment(new Segment(t.v2, t.v3));
						gs.shadeSegment(new Segment(t.v3, t.v1));
					}
					segmentList.ForEach(delegate(Segment s){
						gs.shadeSegment(s);
					});
					break;
				case ShadingType.FLAT:
					triangleList.ForEach(delegate(Triangle t){
				   		fs.shadeTriangle(t, attr);
				   	});
				   	segmentList.ForEach(delegate(Segment s){
						fs.shadeSegment(s);
					});
				    break;
				case ShadingType.GOURAUD:
					// Vertices whose normal has zero length keep their unlit colour.
					interpolateNormals();
					foreach(Vertex v in vertexList){
						if(v.normal.length() > 0)
							v.color = light.illuminate(v.color, v.normal, v);
					}
					triangleList.ForEach(delegate(Triangle t){
						gs.shadeTriangle(t, attr);
					});
					segmentList.ForEach(delegate(Segment s){
						gs.shadeSegment(s);
					});
					break;
				case ShadingType.PHONG:
					interpolateNormals();
					triangleList.ForEach(delegate(Triangle t){
						ps.shadeTriangle(t, attr);
					});
					segmentList.ForEach(delegate(Segment s){
						ps.shadeSegment(s);
					});
					break;
			}

			// Children are rendered after this shape is fully drawn, because each call clears the
			// shared lists.
			shape.ForEach(delegate(Shape s){
				renderRecurse(s, transform, pcv, light, attr);
			});
		}

		/// <summary>
		/// A vertex's normal is the normalised sum of the non-zero normals of every triangle
		/// containing it, found by scanning all triangles for each vertex.
		/// </summary>
		private void interpolateNormals(){
			Vectorf4d sum, normal;
			foreach(Vertex v in vertexList){
				sum = Vectorf4d.ZERO_VECTOR();
				foreach(Triangle t in triangleList){
					if(t.has(v)){
						normal = t.getNormal();
						if(normal.length() > 0)
							sum += normal;
					}
				}
				v.normal = sum.normalize();
			}
		}

	}
}
