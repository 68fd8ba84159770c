using System.Collections.Generic;

namespace Vectrix.VxLib
{
    /// <summary>
    /// Line segment holding references to two vertices, which may be shared with other shapes.
    /// </summary>
    public class Segment : ITypedCloneable<Segment>
    {
        public Vertex v1, v2;

        /** Copy Constructor */
        public Segment(Segment s) : this(s.v1, s.v2) { }

        /** Primary Constructor */
        public Segment(Vertex v1, Vertex v2)
        {
            this.v1 = v1;
            this.v2 = v2;
        }

        /** ITypedCloneable implementation, returns a typed copy */
        public Segment clone() { return new Segment(this); }

        /** Remapping method to update vertex links in an Object2d with its copy */
        public Segment cloneRemap(Dictionary<Vertex, Vertex> map) { return new Segment(map[v1], map[v2]); }
    }
}
