/*
 * Editing overlay drawn on top of another shape. It keeps a highlighted vertex or triangle and a
 * list of selected vertices, and update rebuilds its marker geometry. The selection mode decides
 * what the step methods walk (CoreVertices or Triangles) and what toggleSelection adds. Setting
 * TargetShape or SelectionType calls reset, which highlights the first item and sets valid;
 * stepping does nothing while valid is false, and update draws only when valid and IsActive are
 * both true.
 */
using System;
using System.Drawing;
using System.Collections;

namespace Vectrix.VxLib {

	public sealed class MeshDesigner : Shape {
		public enum SelectType { VERTEX, FACE, VERTEX_FAMILY }

		private Shape targetShape;
		private SelectType selectType = SelectType.VERTEX;

		private ArrayList selectedItems = new ArrayList();
		private Vertex highlightedVertex = null;
		private Triangle highlightedTriangle = null;

		/// <summary>
		/// render backs IsActive and starts false. valid is written only by reset.
		/// </summary>
		private bool render = false;
		private bool valid;

		public MeshDesigner(Shape targetShape){
			// Assigning through the property runs deselectAll, clear, clearChildren and reset, so
			// the overlay starts with the first item highlighted.
			TargetShape = targetShape;
			needUpdate = true;
			attrNoInherit["label"] = "MeshDesigner";
		}

		public bool IsActive {
			get {
				return render;
			}
			set {
				// Switching off removes the overlay geometry but keeps selectedItems.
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
				// reset reads targetShape, so it must run after the field is assigned.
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

			// Example: with 5 vertices, highlight at index 3 and steps = 4, the new index is (3 +
			// 4) % 5 = 2.
			switch(SelectionType){
				case SelectType.VERTEX:
					vBuff = TargetShape.CoreVertices;
					// The highlight wraps around forward. If highlightedVertex is not in the list,
					// IndexOf gives -1 and the walk starts from steps-1.
					highlightedVertex = vBuff[(vBuff.IndexOf(highlightedVertex) + steps) % vBuff.Count];
					break;

				case SelectType.FACE:
					tBuff = TargetShape.Triangles;
					highlightedTriangle = tBuff[(tBuff.IndexOf(highlightedTriangle) + steps) % tBuff.Count];
					break;

				case SelectType.VERTEX_FAMILY:
					vBuff = TargetShape.CoreVertices;
					highlightedVertex = vBuff[(vBuff.IndexOf(highlightedVertex) + steps) % vBuff.Count];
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
					// Example: with 5 vertices, index 1 and steps = 7, i = -6, -6 % 5 = -1, and
					// (-1 + 5) % 5 = 4.
					i = vBuff.IndexOf(highlightedVertex) - steps;
					// The highlight wraps around backward, all the way round for a step of any size.
					highlightedVertex = vBuff[(i % vBuff.Count + vBuff.Count) % vBuff.Count];
					break;

				case SelectType.FACE:
					tBuff = TargetShape.Triangles;
					i = tBuff.IndexOf(highlightedTriangle) - steps;
					highlightedTriangle = tBuff[(i % tBuff.Count + tBuff.Count) % tBuff.Count];
					break;

				case SelectType.VERTEX_FAMILY:
					vBuff = TargetShape.CoreVertices;
					i = vBuff.IndexOf(highlightedVertex) - steps;
					highlightedVertex = vBuff[(i % vBuff.Count + vBuff.Count) % vBuff.Count];
					break;
			}
		}

		/// <summary>
		/// Only VERTEX mode toggles. FACE and VERTEX_FAMILY only add corners, so repeating them
		/// deselects nothing. Every mode stores Vertex objects, which editColor and translate cast
		/// to.
		/// </summary>
		public void toggleSelection(){
			switch(SelectionType){
				case SelectType.VERTEX:
					select(highlightedVertex, true);
					break;

				case SelectType.FACE:
					select(highlightedTriangle.v1, false);
					select(highlightedTriangle.v2, false);
					select(highlightedTriangle.v3, false);
					break;

				case SelectType.VERTEX_FAMILY:
					foreach(Triangle t in TargetShape.Triangles){
						if(t.has(highlightedVertex)){
							select(t.v1, false);
							select(t.v2, false);
							select(t.v3, false);
						}
					}
					break;
			}
		}

		public void editColor(uint col){
			foreach(Vertex v in selectedItems)
				v.color = col;
		}

		//------------------------------------------------------------
		// mutators

		private void select(object i, bool toggle){
			// With toggle false an item already present stays, so the list never gets duplicates.
			if(selectedItems.Contains(i)) {
				if (toggle)
					selectedItems.Remove(i);
			} else
				selectedItems.Add(i);
		}

		public void deselectAll(){
			selectedItems.Clear();
		}

		public bool addPoint(){
			return false;
		}

		public bool connect(){
			return false;
		}

		/// <summary>
		/// Moves each selected vertex in place and flags the target shape for update.
		/// </summary>
		public void translate(Vectorf4d v){
			Matrixf4d tm = Matrixf4d.identity().translate(v);

			foreach(Vertex v1 in selectedItems)
				v1.applyTransform(tm);
			TargetShape.needUpdate = true;
		}

		private void reset(){
			switch(SelectionType){
				case SelectType.VERTEX:
					if(targetShape.CoreVertices.Count > 0){
						highlightedVertex = TargetShape.CoreVertices[0];
						valid = true;
					} else
						valid = false;
					break;

				case SelectType.FACE:
					// FACE mode also needs checkRefs to pass for the first triangle.
					if(targetShape.Triangles.Count > 0 && checkRefs(targetShape.Triangles[0])){
						highlightedTriangle = targetShape.Triangles[0];
						valid = true;
					} else
						valid = false;
					break;

				case SelectType.VERTEX_FAMILY:
					if(targetShape.CoreVertices.Count > 0){
						highlightedVertex = TargetShape.CoreVertices[0];
						valid = true;
					} else
						valid = false;
					break;
			}
		}

		/// <summary>
		/// OR-ing makes one shared vertex enough to return true. An empty Vertices list gives
		/// false.
		/// </summary>
		private bool checkRefs(Triangle t){
			bool ok = false;
			foreach(Vertex v in targetShape.Vertices)
				ok |= t.has(v);

			return ok;
		}

		public override void update(){

			// The overlay copies the target's global transform, and marker sizes are divided by
			// its scaling so they keep a fixed size after transform. For example, x scale 2 gives
			// a local width of 5, which becomes 10 on screen.
			Transform = targetShape.GlobalTransform;
			Vectorf4d tsfm = Transform.getScaling();
			this.clear();
			this.clearChildren();
			SimpleBox2dShape markerBox = new SimpleBox2dShape(10f / tsfm.x, 10f / tsfm.y);

			CompositeShape curShape = new CompositeShape();
			if(valid && IsActive) {
				switch(SelectionType){

					case SelectType.VERTEX:
						curShape.append(markerBox.clone().applyTransform(Matrixf4d.identity().translateTo(highlightedVertex)));
						break;

					case SelectType.FACE:
						curShape.append(new SegmentShape(highlightedTriangle.v1, highlightedTriangle.v2));
						curShape.append(new SegmentShape(highlightedTriangle.v2, highlightedTriangle.v3));
						curShape.append(new SegmentShape(highlightedTriangle.v3, highlightedTriangle.v1));
						break;

					case SelectType.VERTEX_FAMILY:
						curShape.append(markerBox.clone().applyTransform(Matrixf4d.identity().translateTo(highlightedVertex)));
						foreach(Triangle t in TargetShape.Triangles){
							if(t.has(highlightedVertex)){
								// Each triangle containing the highlighted vertex contributes the
								// edge opposite that vertex.
								if(highlightedVertex == t.v1)
									curShape.append(new SegmentShape(t.v2, t.v3));
								else if(highlightedVertex == t.v2)
									curShape.append(new SegmentShape(t.v1, t.v3));
								else if(highlightedVertex == t.v3)
									curShape.append(new SegmentShape(t.v1, t.v2));
							}
						}
						break;
				}
				curShape.attr["color"] = ARGB.fromColor(Color.Yellow);
				curShape.attr["linewidth"] = 2;
				this.addShape(curShape);
				// Selected vertices get red boxes at half the marker size. Scaling comes before
				// translation, so each box shrinks about the origin and then moves to its vertex.
				foreach(Vertex v in selectedItems){
					Shape box = markerBox.clone();
					box.attr["color"] = ARGB.fromColor(Color.Red);
					box.applyTransform(Matrixf4d.identity().scale(new Vectorf4d(.5f, .5f, .5f)));
					box.applyTransform(Matrixf4d.identity().translateTo(v));
					this.addShape(box);
				}
				// Spline targets also show their control mesh as white lines.
				if(targetShape is SplineShape){
					QuadShape qs = new QuadShape(((SplineShape)targetShape).ControlMesh);
					qs.TesselateType = MeshShape.TriangulateType.LINE_MESH;
					qs.attr["color"] = ARGB.fromColor(Color.White);
					this.addShape(qs);
				}
				// Axes are scaled the same way as the markers, to 100 units per axis after
				// transform.
				this.addShape(new AxisSetShape(new Vectorf4d(100f / tsfm.x, 100f / tsfm.y, 100f / tsfm.z), false, false, 0, false));
			}
		}
	}	
}
