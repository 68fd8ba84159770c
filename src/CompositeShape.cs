/*
 * Merges other shapes' geometry into one flat shape. append copies another shape's vertices,
 * triangles and segments, then re-points the copied elements at the copied vertices. flip reverses
 * every triangle's winding, so appendMirror adds a reversed-winding duplicate of the current
 * geometry.
 */
using System;
using System.Collections.Generic;

namespace Vectrix.VxLib {
    public class CompositeShape : Shape {
        public CompositeShape() : base() { }
        protected CompositeShape(CompositeShape cs) : base(cs) { }



        public CompositeShape append(Shape other) {
            // Vertex count before the append. A vertex at index k of other lands at k + vo here,
            // so with 4 existing vertices, other's vertex 2 becomes index 6.
            var vo = Vertices.Count;
            Vertices.AddRange(other.Vertices.clone());
            Triangles.AddRange(other.Triangles.clone());
            // Walks only the newly added triangles. Their corners still point at other's vertices,
            // so IndexOf finds them in other and the offset picks the matching copy.
            for (var i = Triangles.Count - other.Triangles.Count; i < Triangles.Count; i++) {
                var t = Triangles[i];
                t.v1 = Vertices[other.Vertices.IndexOf(t.v1) + vo];
                t.v2 = Vertices[other.Vertices.IndexOf(t.v2) + vo];
                t.v3 = Vertices[other.Vertices.IndexOf(t.v3) + vo];
            }
            Segments.AddRange(other.Segments.clone());
            for (var i = Segments.Count - other.Segments.Count; i < Segments.Count; i++) {
                var t = Segments[i];
                t.v1 = Vertices[other.Vertices.IndexOf(t.v1) + vo];
                t.v2 = Vertices[other.Vertices.IndexOf(t.v2) + vo];
            }
            return this;
        }

        public CompositeShape appendMirror() {
            // Flips a clone, so the original triangles keep their winding.
            return append(((CompositeShape)clone()).flip());
        }

        public CompositeShape flip() {
            Triangles.ForEach(t => { t.flip(); });
            return this;
        }



        public override Shape clone() {
            return new CompositeShape(this);
        }

    }
}
