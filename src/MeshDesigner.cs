using System;
using System.Drawing;
using System.Collections;

namespace Vectrix.VxLib {

	/// <summary>
	/// A helper shape that draws selection markers over a target shape. It is rebuilt from scratch
	/// in update.
	/// </summary>
	public sealed class MeshDesigner : Shape {
		public enum SelectType { VERTEX, FACE, VERTEX_FAMILY }

		private Shape targetShape;
		private SelectType selectType = SelectType.VERTEX;

		private ArrayList sI = new ArrayList();
		private Vertex hIv = null;
		private Triangle hIt = null;

		private bool render = false;
		private bool valid;

		public MeshDesigner(Shape targetShape){
			TargetShape = targetShape;
			needUpdate = true;
			attrNoInherit["label"] = "MeshDesigner";
		}

		public bool IsActive {
			get {
				return render;
			}
			set {
				if(!value) {
					clear();
					clearChildren();
				}
				render = value;
			}
		}

		public Shape TargetShape {
			get {
				return targetShape;
			}
			set {
				targetShape = value;
				deselectAll();
				clear();
				clearChildren();
				reset();
			}
		}

		public SelectType SelectionType {
			get {
				return selectType;
			}
			set {
				selectType = value;
				reset();
			}
		}

		//------------------------------------------------------------
		// Querying functions

		public void stepForward(int steps){
			ListC<Vertex> vBuff;
			ListC<Triangle> tBuff;
			if(!valid) return;

			switch(SelectionType){
				case SelectType.VERTEX:
					vBuff = TargetShape.CoreVertices;
					// The highlight wraps around forward. If hIv is not in the list, IndexOf gives
					// -1 and the walk starts from steps-1.
					hIv = vBuff[(vBuff.IndexOf(hIv) + steps) % vBuff.Count];
					break;

				case SelectType.FACE:
					tBuff = TargetShape.Triangles;
					hIt = tBuff[(tBuff.IndexOf(hIt) + steps) % tBuff.Count];
					break;

				case SelectType.VERTEX_FAMILY:
					vBuff = TargetShape.CoreVertices;
					hIv = vBuff[(vBuff.IndexOf(hIv) + steps) % vBuff.Count];
					break;
			}
		}

		public void stepBackward(int steps){
			int i;
			ListC<Vertex> vBuff;
			ListC<Triangle> tBuff;
			if(!valid) return;
			switch(SelectionType){
				case SelectType.VERTEX:
					vBuff = TargetShape.CoreVertices;
					i = vBuff.IndexOf(hIv) - steps;
					// The highlight wraps around backward, all the way round for a step of any size.
					hIv = vBuff[(i % vBuff.Count + vBuff.Count) % vBuff.Count];
					break;

				case SelectType.FACE:
					tBuff = TargetShape.Triangles;
					i = tBuff.IndexOf(hIt) - steps;
					hIt = tBuff[(i % tBuff.Count + tBuff.Count) % tBuff.Count];
					break;

				case SelectType.VERTEX_FAMILY:
					vBuff = TargetShape.CoreVertices;
					i = vBuff.IndexOf(hIv) - steps;
					hIv = vBuff[(i % vBuff.Count + vBuff.Count) % vBuff.Count];
					break;
			}
		}

		public void toggleSelection(){
			switch(SelectionType){
				case SelectType.VERTEX:
					select(hIv, true);
					break;

				case SelectType.FACE:
					// In face mode, toggling only adds the three vertices and never removes them.
					select(hIt.v1, false);
					select(hIt.v2, false);
					select(hIt.v3, false);
					break;

				case SelectType.VERTEX_FAMILY:
					foreach(Triangle t in TargetShape.Triangles){
						if(t.has(hIv)){
							select(t.v1, false);
							select(t.v2, false);
							select(t.v3, false);
						}
					}
					break;
			}
		}

		public void editColor(uint col){
			foreach(Vertex v in sI)
				v.color = col;
		}

		//------------------------------------------------------------
		// mutators

		private void select(object i, bool toggle){
			if(sI.Contains(i)) {
				if (toggle)
					sI.Remove(i);
			} else
				sI.Add(i);
		}

		public void deselectAll(){
			sI.Clear();
		}

		public bool addPoint(){
			return false;
		}

		public bool connect(){
			return false;
		}

		public void translate(Vectorf4d v){
			Matrixf4d tm = Matrixf4d.identity().translate(v);

			foreach(Vertex v1 in sI)
				v1.applyTransform(tm);
			TargetShape.needUpdate = true;
		}

		private void reset(){
			switch(SelectionType){
				case SelectType.VERTEX:
					if(targetShape.CoreVertices.Count > 0){
						hIv = TargetShape.CoreVertices[0];
						valid = true;
					} else
						valid = false;
					break;

				case SelectType.FACE:
					// The first triangle is used only if it shares at least one vertex with the
					// target's vertex list.
					if(targetShape.Triangles.Count > 0 && checkRefs(targetShape.Triangles[0])){
						hIt = targetShape.Triangles[0];
						valid = true;
					} else
						valid = false;
					break;

				case SelectType.VERTEX_FAMILY:
					if(targetShape.CoreVertices.Count > 0){
						hIv = TargetShape.CoreVertices[0];
						valid = true;
					} else
						valid = false;
					break;
			}
		}

		private bool checkRefs(Triangle t){
			bool ok = false;
			foreach(Vertex v in targetShape.Vertices)
				ok |= t.has(v);

			return ok;
		}

		public override void update(){

			Transform = targetShape.GlobalTransform;
			// The marker sizes are divided by the target's scale so they show at a fixed size
			// whatever the target's transform. For example, a scale of 2 gives a 5-unit box that
			// draws 10 units wide.
			Vectorf4d tsfm = Transform.getScaling();
			this.clear();
			this.clearChildren();
			SimpleBox2dShape hIvShape = new SimpleBox2dShape(10f / tsfm.x, 10f / tsfm.y);

			CompositeShape curShape = new CompositeShape();
			if(valid && IsActive) {
				switch(SelectionType){

					case SelectType.VERTEX:
						curShape.append(hIvShape.clone().applyTransform(Matrixf4d.identity().translateTo(hIv)));
						break;

					case SelectType.FACE:
						curShape.append(new SegmentShape(hIt.v1, hIt.v2));
						curShape.append(new SegmentShape(hIt.v2, hIt.v3));
						curShape.append(new SegmentShape(hIt.v3, hIt.v1));
						break;

					case SelectType.VERTEX_FAMILY:
						curShape.append(hIvShape.clone().applyTransform(Matrixf4d.identity().translateTo(hIv)));
						foreach(Triangle t in TargetShape.Triangles){
							if(t.has(hIv)){
								if(hIv == t.v1)
									curShape.append(new SegmentShape(t.v2, t.v3));
								else if(hIv == t.v2)
									curShape.append(new SegmentShape(t.v1, t.v3));
								else if(hIv == t.v3)
									curShape.append(new SegmentShape(t.v1, t.v2));
							}
						}
						break;
				}
				curShape.attr["color"] = ARGB.fromColor(Color.Yellow);
				curShape.attr["linewidth"] = 2;
				this.addShape(curShape);
				foreach(Vertex v in sI){
					Shape box = hIvShape.clone();
					box.attr["color"] = ARGB.fromColor(Color.Red);
					// Selected vertices get half-size red boxes; they are scaled before they are
					// moved so the scale does not shift their position.
					box.applyTransform(Matrixf4d.identity().scale(new Vectorf4d(.5f, .5f, .5f)));
					box.applyTransform(Matrixf4d.identity().translateTo(v));
					this.addShape(box);
				}
				if(targetShape is SplineShape){
					QuadShape qs = new QuadShape(((SplineShape)targetShape).ControlMesh);
					qs.TesselateType = MeshShape.TriangulateType.LINE_MESH;
					qs.attr["color"] = ARGB.fromColor(Color.White);
					this.addShape(qs);
				}
				this.addShape(new AxisSetShape(new Vectorf4d(100f / tsfm.x, 100f / tsfm.y, 100f / tsfm.z), false, false, 0, false));
			}
		}
	}	
}
