using System;
using System.Collections.Generic;

namespace Vectrix.VxLib
{
    /// <summary>
    /// Face built from three vertex references; the vertex order decides which way the normal
    /// points.
    /// </summary>
    public class Triangle : ITypedCloneable<Triangle>
    {

        public Vertex v1, v2, v3;

        /** Copy Constructor */
        public Triangle(Triangle t) : this(t.v1, t.v2, t.v3) { }

        /** Primary Constructor */
        public Triangle(Vertex v1, Vertex v2, Vertex v3)
        {
            this.v1 = v1;
            this.v2 = v2;
            this.v3 = v3;
        }

        /** Get Normal to the plane containing the triangle */
        public Vectorf4d getNormal() { return Vectorf4d.getNormal(v1, v2, v3); }

        /** Must only be called in context */
        public bool facing(Vectorf4d v) { return facingBy(v) > 0; }

        /** Get facing value by looking context vector */
        public float facingBy(Vectorf4d v) { return getNormal().dot(v); }

        /** Get Face Min Boundary */
        public Pointf2d convexMin2d()
        { return new Pointf2d(Mathf.Min(Mathf.Min(v1.x, v2.x), v3.x), Mathf.Min(Mathf.Min(v1.y, v2.y), v3.y)); }

        /** Get Face Max Boundary */
        public Pointf2d convexMax2d()
        { return new Pointf2d(Mathf.Max(Mathf.Max(v1.x, v2.x), v3.x), Mathf.Max(Mathf.Max(v1.y, v2.y), v3.y)); }

        /** Get the Centre Point of the triangle */
        public Pointf4d getCentrePoint() { return new Pointf4d(v1 + v2 + v3) / 3f; }

        /** Flip the face direction */
        public void flip() { Utils.swap(ref v1, ref v2); }

        /** Try Replacing a vertex by another at all positions */
        public void tryReplace(Vertex from, Vertex to)
        {
            if (v1.Equals(from)) v1 = to;
            if (v2.Equals(from)) v2 = to;
            if (v3.Equals(from)) v3 = to;
        }

        /** Utility method, in universal use for all shape classes */
        public bool has(Vertex v) { return v.Equals(v1) || v.Equals(v2) || v.Equals(v3); }

        /** Utility method, in universal use for all shape classes */
        public bool iss(Vertex v1, Vertex v2, Vertex v3) { return has(v1) && has(v2) && has(v3); }

        /** ITypedCloneable implementation, returns a typed copy */
        public Triangle clone() { return new Triangle(this); }

        /** Remapping method to update vertex links in an Object2d with its copy */
        public Triangle cloneRemap(Dictionary<Vertex, Vertex> map) { return new Triangle(map[v1], map[v2], map[v3]); }
    }
}
