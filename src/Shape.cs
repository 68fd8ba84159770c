/*
 * A node in a shape tree. It owns vertices, triangles and segments that reference those vertices,
 * two attribute bags and a local transform, and holds child shapes through its ShapeCollection
 * base. GlobalTransform multiplies transforms up the parent chain, while applyTransform changes
 * this node's own vertex positions. The copy constructor deep-copies geometry, attributes,
 * transform and children, re-linking triangles and segments to the copied vertices.
 */
using System;
namespace Vectrix.VxLib {
    public class Shape : ShapeCollection, ITypedCloneable<Shape> {
        public AttributeBag attr = new AttributeBag();
        public AttributeBag attrNoInherit = new AttributeBag();
        public bool needUpdate = false;
        /// <summary>
        /// Triangles and segments hold vertex references, not indices; copying and
        /// CompositeShape.append find them again with IndexOf.
        /// </summary>
        ListC<Vertex> vertices = new ListC<Vertex>();
        ListC<Triangle> triangles = new ListC<Triangle>();
        ListC<Segment> segments = new ListC<Segment>();
        Matrixf4d transform = new Matrixf4d();
        public Shape parentShape = null;

        public Shape() {
            attrNoInherit["label"] = "[unlabeled]";
        }

        protected Shape(Shape shape) {
            vertices = shape.Vertices.clone();

            triangles = shape.Triangles.clone();
            // Cloned triangles still point at the source's vertices, so each corner is swapped for
            // the copy at the same index in the new list.
            foreach (Triangle t in triangles) {
                t.v1 = vertices[shape.vertices.IndexOf(t.v1)];
                t.v2 = vertices[shape.vertices.IndexOf(t.v2)];
                t.v3 = vertices[shape.vertices.IndexOf(t.v3)];
            }

            segments = shape.Segments.clone();
            foreach (Segment s in segments) {
                s.v1 = vertices[shape.vertices.IndexOf(s.v1)];
                s.v2 = vertices[shape.vertices.IndexOf(s.v2)];
            }

            attr = shape.attr.clone();
            attrNoInherit = shape.attrNoInherit.clone();
            Transform = shape.Transform.clone();

            // Children are cloned recursively and re-parented to this copy through addShape. The
            // copy's own parentShape stays null.
            foreach (Shape sh in shape)
                addShape(sh.clone());
        }

        public virtual ListC<Vertex> Vertices { get { return vertices; } }
        /// <summary>
        /// getConvexMax and getConvexMin read CoreVertices, while the rest of this class reads
        /// Vertices.
        /// </summary>
        public virtual ListC<Vertex> CoreVertices { get { return vertices; } }
        public virtual ListC<Triangle> Triangles { get { return triangles; } }
        public virtual ListC<Segment> Segments { get { return segments; } }


        public Matrixf4d Transform { get => transform; set => transform = value; }
        /// <summary>
        /// Recurses to the root: for child C under root R, this gives R * C.
        /// </summary>
        public Matrixf4d GlobalTransform { get => parentShape == null ? Transform : parentShape.GlobalTransform * Transform; }

        public Shape applyTransform(Matrixf4d m) {
            // Moves only this node's vertices in place; children and the Transform field are
            // untouched.
            Vertices.ForEach(v => v.applyTransform(m));
            return this;
        }

        public Shape getApplyTransform(Matrixf4d m) {
            // Works on a clone, leaving this shape unchanged.
            return clone().applyTransform(m);
        }

        public void addShape(Shape s) {
            // The parent link is set so the child's GlobalTransform includes this shape.
            s.parentShape = this;
            Add(s);
        }

        /// <summary>
        /// Empties geometry only; children, attributes and transform remain.
        /// </summary>
        protected void clear() {
            Vertices.Clear();
            Triangles.Clear();
            Segments.Clear();
        }

        public void clearChildren() {
            Clear();
        }

        public int vertexCount() {
            var ret = Vertices.Count;
            // Always counts all descendants, whereas polyCount recurses only when asked.
            foreach (var s in this)
                ret += s.vertexCount();
            return ret;
        }

        public int polyCount(bool recurse) {
            var ret = Triangles.Count + Segments.Count;
            if (recurse) foreach (var s in this)
                    ret += s.polyCount(true);
            return ret;
        }

        public Pointf4d getConvexMax() {
            // Starting from 0 means the result always includes the origin: vertices with x between
            // 2 and 5 give a max x of 5 but a min x of 0, and an empty shape gives the origin.
            // Only this node's CoreVertices are scanned.
            float x = 0, y = 0, z = 0;

            foreach (var v in CoreVertices) {
                x = Mathf.Max(x, v.x);
                y = Mathf.Max(y, v.y);
                z = Mathf.Max(z, v.z);
            }

            return new Pointf4d(x, y, z);
        }

        public Pointf4d getConvexMin() {
            float x = 0, y = 0, z = 0;

            foreach (var v in CoreVertices) {
                x = Mathf.Min(x, v.x);
                y = Mathf.Min(y, v.y);
                z = Mathf.Min(z, v.z);
            }

            return new Pointf4d(x, y, z);

        }

        public virtual void update() { }
        public virtual Shape clone() { return new Shape(this); }

    }
}
