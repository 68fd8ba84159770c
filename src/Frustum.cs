using System;
using System.Collections.Generic;

#pragma warning disable 1591

namespace Vectrix.VxLib {
	/// <summary>
	/// Plane defined by Ax + By + Cz = D
	/// </summary>
	public class Plane {
		public string id;
		private float d;
		// Since the normal is derivative of the point, we cannot call it a "Pointf4" because transforms would not apply properly.
		private Vectorf4d normal;

		/// <summary>
		/// </summary>
		/// <param name="n">Normal (Vectorf4d)</param>
		public Plane(Vectorf4d n, float d) {
			normal = n;
			this.d = d;
		}

		/// <summary>
		/// Plane passes through p.
		/// </summary>
		public Plane(Vectorf4d n, Pointf4d p) : this(n, n.dot(p - Pointf4d.ORIGO())) {}

		/// <summary>
		/// Plane through p, with v1 and v2 surfacing on it.
		/// </summary>
		/// <param name="v1">V1.</param>
		/// <param name="v2">V2.</param>
		public Plane(Pointf4d p, Vectorf4d v1, Vectorf4d v2): this(Vectorf4d.crossOf(v2, v1), p) {}

		/// <summary>
		/// View plane defined by three points.
		/// </summary>
		/// <param name="p1">point to a plane.</param>
		/// <param name="p2">Point 2.</param>
		/// <param name="p3">Point 3.</param>
		public Plane(Pointf4d p1, Pointf4d p2, Pointf4d p3) : this(p1, p2 - p1, p3 - p1) {}


		/// <remarks>Given a point p returns the sigmed distance</remarks>
		/// <remarks>D = 0 means the point is coplanar with the clip plane (whose normal is nhat and offset is d)</remarks>
		/// <remarks>D > 0 means the point is on the visible side of the plane (i.e. the same side the normal is pointing towards)</remarks>
		/// <remarks>D < 0 means the point is on the invisible side of the plane.</remarks>
		private float signedDist(Pointf4d p) {
			// Gives n·p minus d. The sign shows the side of the plane and the size is the distance
			// scaled by the length of n.
			return Vectorf4d.dotOf(p - Pointf4d.ORIGO(), normal) - d;
		}

		private bool isInFront(Pointf4d p){
			return signedDist(p) >= 0;
		}

		/// <summary>
		/// Clips each triangle edge by edge against the plane. A triangle becomes 3 or 4 kept
		/// points; a quad is split into two triangles that share vBuff[0]. Fully hidden triangles
		/// are dropped and their vertices are taken out of the shared list.
		/// </summary>
		public ListC<Triangle> clipTriangles(ref ListC<Triangle> src, ref ListC<Vertex> vertices) {
			ListC<Vertex> vBuff = new ListC<Vertex>(4);
			ListC<Triangle> result = new ListC<Triangle>(src.Count);

			Vertex[] verts;
			Vertex newv, v1, v2;
			float sign1, sign2;
			int i1;

			foreach(Triangle t in src) {
				vBuff.Clear();
				verts = new Vertex[]{t.v1, t.v2, t.v3};
				for(int i = 0; i < 3; i ++) {

					i1 = (i + 1) % 3;
					v1 = verts[i];
					v2 = verts[i1];

					sign1 = signedDist(v1);
					sign2 = signedDist(v2);

					if(sign1 > 0 && sign2 > 0){
						//accept
						vBuff.Add(v1);
						continue;
					}
					if(sign1 < 0 && sign2 < 0){
						//remove
						vertices.Remove(v1);
						vertices.Remove(v2);
						continue;
					}
					// An edge lying in the plane is kept only if the triangle's third point is in
					// front.
					if(sign1 == 0 && sign2 == 0){
						if(isInFront(verts[(i + 2) % 3]))
							vBuff.Add(v1);
						continue;
					}
					if(sign1 > 0 && sign2 <= 0){
						vBuff.Add(v1);
						// The crossing point sits at the fraction t = -s2/(s1-s2) from v2 toward
						// v1. For example, s1 = 3 and s2 = -1 gives t = 0.25 from v2.
						newv = v2.cloneAdjustTo(v1, -sign2 / (sign1 - sign2));
						vBuff.Add(newv);
						// A new vertex is added to the shared list so it will be projected later.
						// The cut-off vertex is removed from that list, and this can happen even
						// while other triangles still use it.
						vertices.Add(newv);
						vertices.Remove(v2);
						continue;
					}
					if(sign1 <= 0 && sign2 > 0){
						newv = v1.cloneAdjustTo(v2, sign1 / (sign1 - sign2));
						vBuff.Add(newv);
						vertices.Add(newv);
						vertices.Remove(v1);
						continue;
					}
				}
				switch(vBuff.Count){
					case 1:
					case 2:
						throw new Exception("Impossible clip result");

					case 3:
						result.Add(new Triangle(vBuff[0], vBuff[1], vBuff[2]));
						continue;

					case 4:
						result.Add(new Triangle(vBuff[0], vBuff[1], vBuff[2]));
						result.Add(new Triangle(vBuff[0], vBuff[2], vBuff[3]));
						break;

					default:
						continue;
				}
			}

			return result;
		}

		/// <summary>
		/// A segment fully in front, including one touching the plane, is kept as it is. A segment
		/// that crosses is cut at the plane and keeps its front end.
		/// </summary>
		public ListC<Segment> clipSegments(ref ListC<Segment> src, ref ListC<Vertex> vertices){
			ListC<Segment> result = new ListC<Segment>(src.Count);
			Vertex newv, v1, v2;
			float sign1, sign2;

			foreach(Segment s in src){
				v1 = s.v1;
				v2 = s.v2;
				sign1 = signedDist(v1);
				sign2 = signedDist(v2);
				if(sign1 >= 0 && sign2 >= 0)
					result.Add(s);
				else if(sign1 < 0 && sign2 < 0){
					vertices.Remove(v1);
					vertices.Remove(v2);
				} else if(sign1 > 0 && sign2 <= 0){
					newv = v2.cloneAdjustTo(v1, -sign2 / (sign1 - sign2));
					result.Add(new Segment(v1, newv));
					vertices.Add(newv);
					vertices.Remove(v2);
				}else if(sign1 <= 0 && sign2 > 0){
					newv = v1.cloneAdjustTo(v2, sign1 / (sign1 - sign2));
					result.Add(new Segment(newv, v2));
					vertices.Add(newv);
					vertices.Remove(v1);
				}
			}
			return result;
		}
	}


	/// <summary>
	/// Viewspace consists of the viewport and the boundaries.
	/// </summary>
	public class Viewspace {
		private float scrWidth;
		private float scrHeight;
		private float zNear;
		private float zFar;

		/// <summary>
		/// Initializes a new instance of the <see cref="Vectrix.VxLib.Viewspace"/> class.
		/// </summary>
		/// <param name="scrWidth">Width of the screen.</param>
		/// <param name="scrHeight">Height of the screen.</param>
		/// <param name="zNear">The Z near boundary.</param>
		/// <param name="zFar">The Z far boundary.</param>
		public Viewspace(float scrWidth, float scrHeight, float zNear, float zFar){
			this.scrWidth = scrWidth;
			this.scrHeight = scrHeight;
			this.zNear = zNear;
			this.zFar = zFar;
		}

		public float Width {
			set {
				scrWidth = value;
			}
			get {
				return scrWidth;
			}
		}

		public float Height {
			set {
				scrHeight = value;
			}
			get {
				return scrHeight;
			}
		}

		public float ZNear {
			set {
				zNear = value;
			}
			get {
				return zNear;
			}
		}

		public float ZFar {
			set {
				zFar = value;
			}
			get {
				return zFar;
			}
		}
	}

	/// <summary>
	/// Six planes clip in eye space: four side planes through the edges of the viewport placed at
	/// the focal z, and the near and far planes. With focal = -500, the side walls meet at the eye.
	/// </summary>
	public class Frustum {
		// view boundaries
		private Viewspace bounds;
		private float focal;
		// list of clipping planes
		private List<Plane> planes = new List<Plane>();

		/// <summary>
		/// Initializes a new instance of the <see cref="Vectrix.VxLib.Frustum"/> class.
		/// </summary>
		/// <param name="bounds">The view boundaries.</param>
		/// <param name="focal">The focal distance.</param>
		public Frustum(Viewspace bounds, float focal){
			this.bounds = bounds;
			this.focal = focal;
			rebuild();
		}

		public Viewspace Bounds {
			get {
				return bounds;
			}
		}

		public float Focal {
			get {
				return focal;
			}
		}

		public void rebuild(){
			// dxLft is half the viewport width, so each side plane passes through a screen edge at
			// z = Focal.
			float dxLft = bounds.Width / 2;
			float dyTop = Bounds.Height / 2;
			planes.Clear();

			// right, left, bottom, top, far and near clipping planes
			planes.Add(new Plane(new Pointf4d(dxLft, 0, Focal), new Vectorf4d(dxLft, 0, Focal), Vectorf4d.UP()));
			planes.Add(new Plane(new Pointf4d(-dxLft, 0, Focal), -new Vectorf4d(-dxLft, 0, Focal), Vectorf4d.UP()));
			planes.Add(new Plane(new Pointf4d(0, -dyTop, Focal), new Vectorf4d(0, -dyTop, Focal), Vectorf4d.RIGHT()));
			planes.Add(new Plane(new Pointf4d(0, dyTop, Focal), -new Vectorf4d(0, dyTop, Focal), Vectorf4d.RIGHT()));
			planes.Add(new Plane(Vectorf4d.BACK(), new Pointf4d(0, 0, bounds.ZFar)));
			planes.Add(new Plane(Vectorf4d.FORWARD(), new Pointf4d(0, 0, bounds.ZNear)));
		}

		public ListC<Triangle> clipTriangles(ref ListC<Triangle> triangles, ref ListC<Vertex> vertices){
			ListC<Triangle> originalTris = triangles;
			// Each plane clips the output of the one before it, so the order has no effect on what
			// stays but does change which new vertices get made.
			foreach(Plane p in planes)
				originalTris = p.clipTriangles(ref originalTris, ref vertices);
			return originalTris;
		}

		public ListC<Segment> clipSegements(ref ListC<Segment> segments, ref ListC<Vertex> vertices){
			ListC<Segment> originalSegs = segments;
			foreach(Plane p in planes)
				originalSegs = p.clipSegments(ref originalSegs, ref vertices);
			return originalSegs;
		}
	}
}
