/*
 * Moves a composite shape toward a target by shifting each vertex a fixed fraction of its offset
 * on each morph call. setTarget stores the per-vertex offsets only when both vertex counts match.
 * morph applies one step per call until steps calls have run, and the call after that clears
 * isMorphing.
 */
using System;
using Vectrix.VxLib;

namespace Vectrix.VxLib {

	public class VxMorph : CompositeShape{
		public int stepCount;
		private int steps;
		private bool ismorphing = false;
		private System.Collections.ArrayList dirs = new System.Collections.ArrayList();

		/// <param name="thisShape">This shape must already exist at the beginning of the program.</param>
		public VxMorph(Shape thisShape, Shape targetShape, int steps){
			append(thisShape);
			setTarget(targetShape, steps);
		}

		public void setTarget(Shape targetShape, int steps){
			// If the counts differ, the earlier target, step counter and morphing flag stay as
			// they were.
			if(targetShape.Vertices.Count == Vertices.Count){
				calcDirs(targetShape);
				this.steps = steps;
				this.stepCount = 0;
				this.ismorphing = true;
			}
		}

		public bool isMorphing {
			get {
				return this.ismorphing;
			}
		}

		public void morph(){
			if(this.ismorphing){
				int i;
				if(this.stepCount < this.steps){
					foreach(Vertex v in this.Vertices){
						i = this.Vertices.IndexOf(v);
						// Each call moves vertex i by dirs[i] / steps. For example, an offset of
						// 10 with 5 steps moves 2 units per call.
						v.applyTransform(Matrixf4d.identity().translate(1f / steps * (Vectorf4d)dirs[i]));
					}
					this.stepCount ++;
				}
				else
					this.ismorphing = false;
			}
		}

		private void calcDirs(Shape target){
			dirs.Clear();
			Pointf4d v;
			int i;
			foreach(Vertex vt in target.Vertices) {
				// IndexOf returns the first match, so vertices are paired with the target's by
				// list position.
				i = target.Vertices.IndexOf(vt);
				v = this.Vertices[i];
				dirs.Add((Pointf4d)vt - v);
			}
		}

	}

}
