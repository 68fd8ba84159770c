using System.Collections.Generic;

namespace Vectrix.VxLib {
	/// <summary>
	/// Controller Mesh is defined as a array of Vertex[]. 
	/// Each Vertex[] element of [ctrlmesh].getLength(0) represents a curve in the 2d case.
	/// </summary>
	public abstract class SplineShape : MeshShape {

		/// <summary>
		/// Indexed [curve][point]; BezierPatchShape reads it as a 4x4 grid.
		/// </summary>
		protected Vertex[][] ctrlMesh;

		/// <summary>
		/// Copy constructor
		/// </summary>
		protected SplineShape(SplineShape sm) : base(sm){
			copy2dArray(sm.ctrlMesh, ref ctrlMesh);
		}

		/// <param name="mesh">Controller mesh</param>
		public SplineShape(Vertex[][] mesh) {
			this.ctrlMesh = mesh;
			TesselateType = TriangulateType.LINE_MESH;
		}

		/// <summary>
		/// Gets the control mesh of this object.
		/// </summary>
		/// <value>The control mesh.</value>
		public Vertex[][] ControlMesh {
			get {
				return ctrlMesh;
			}
		}

		public override ListC<Vertex> CoreVertices {
			get {
				ListC<Vertex> setOf = new ListC<Vertex>();
				for(int i = 0; i < ctrlMesh.GetLength(0); i ++)
					setOf.AddRange(ctrlMesh [i]);
				return setOf;
			}
		}

		/// <summary>
		/// Cubic Bernstein weights, taken in reverse order: B1 is u³ and B4 is (1-u)³. They sum to
		/// 1 for any u; at u = 0.5 they are 0.125, 0.375, 0.375, 0.125.
		/// </summary>
		public float B1(float u){ return u * u * u; }
		public float B2(float u){ return 3f * u * u * (1f - u); }
		public float B3(float u){ return 3f * u * (1f - u) * (1f - u); }
		public float B4(float u){ return (1f -u) * (1f - u) * (1f - u); }

		/// <summary>
		/// Cubic Hermite basis: H1 and H2 weight the two end points, and H3 and H4 weight the
		/// tangents.
		/// </summary>
		public float H1(float u){ return 2f * (u * u * u) - 3f * (u * u) + 1; }
		public float H2(float u){ return -2f * (u * u * u) + 3f * (u * u); }
		public float H3(float u){ return u * u * u - 2f * (u * u) + u; }
		public float H4(float u){ return u * u * u - u * u; }


	}
}
