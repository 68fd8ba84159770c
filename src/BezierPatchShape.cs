/*
 * Samples a bicubic Bezier patch from the control grid of a QuadShape mesh into a (res+1) by
 * (res+1) vertex grid, which update then triangulates. The surface is built in two passes: each of
 * four control rows first becomes a curve of res+1 points, then the four curves are blended point
 * by point along each row of the output grid.
 */
using Vectrix.VxLib;

namespace Vectrix.VxLib {
	public class BezierPatchShape : SplineShape {
		private int res;

		/// <summary>
		/// Initializes a new instance of the <see cref="Vectrix.VxLib.BezierPatchShape"/> class.
		/// </summary>
		/// <param name="side">Side.</param>
		/// <param name="res">Res.</param>
		public BezierPatchShape(float side, int res) : base(new QuadShape(side, 3, 3).mesh){
			this.res = res;
			attrNoInherit["label"] = "BezierPatch";
			update();
		}

		protected BezierPatchShape(BezierPatchShape bp) : base(bp){
			res = bp.res;
			update();
		}

		public override void update(){
			buildSurface();
			triangulate();
		}

		private void buildSurface() {
			float v, u;
			Vertex[][] swimlanes = new Vertex[4][];
			// First pass: blend row i's four control points with weights B1..B4 at v, which runs
			// from 1 down to 0. At j = 0, v = 1, so B1 = 1 and the other weights are 0, and the
			// point equals ctrlMesh[i][0].
			for(int i = 0; i <= 3; i ++) {
				swimlanes [i] = new Vertex[res + 1];
				for(int j = 0; j <= res; j ++){
					v = 1f - (float)j / res;
					swimlanes [i] [j] = new Vertex(
						(Pointf4d)ctrlMesh [i] [0] * B1(v) +
						(Pointf4d)ctrlMesh [i] [1] * B2(v) +
						(Pointf4d)ctrlMesh [i] [2] * B3(v) +
						(Pointf4d)ctrlMesh [i] [3] * B4(v)
					);
				}
			}
			// Second pass: u runs from 0 up to 1. At i = 0 only B4 is non-zero, so mesh[j][0]
			// equals swimlanes[3][j].
			mesh = new Vertex[res + 1][];
			for(int j = 0; j <= res; j ++){
				v = 1f - (float)j / res;
				mesh[j] = new Vertex[res + 1];
				for(int i = 0; i <= res; i ++){
					u = (float)i / res;
					Vertex v1 = new Vertex(
						(Pointf4d)swimlanes [0] [j] * B1(u) +
						(Pointf4d)swimlanes [1] [j] * B2(u) +
						(Pointf4d)swimlanes [2] [j] * B3(u) +
						(Pointf4d)swimlanes [3] [j] * B4(u)
					);
					// The texel holds (v, u), so the first texel coordinate falls from 1 to 0
					// going down the rows.
					v1.texel = new Pointf2d(v, u);
					mesh[j][i] = v1;
				}
			}
		}
		public override Shape clone(){
			return new BezierPatchShape(this);
		}
	}
}
