/*
 * Extends a 3D point with the per-vertex data that shaders read: a texture coordinate, an ARGB
 * color and a normal. cloneAdjustTo builds a new vertex part way toward another, interpolating
 * position, color, texel and normal together.
 */
namespace Vectrix.VxLib {

    /*********************************************************************************************/
    /// <summary>
    /// A vertex point, a point with identifiable properties
    /// </summary>
    public class Vertex : Pointf4d, ITypedCloneable<Vertex> {

        /// <summary>
        /// pointer to a pixel on a bitmap containing texture information
        /// </summary>
        public Pointf2d texel;

        public Vertex(float x, float y, float z, Pointf2d texel)
            :
            this(new Pointf4d(x, y, z)) {

            this.texel = texel;
        }

        public Vertex(float x, float y, float z)
            :
            this(new Pointf4d(x, y, z)) {
        }

        public Vertex(Pointf4d p, Pointf2d texel)
            :
            this(p) {
            this.texel = texel;
        }

        public uint color = 0;

        public Vectorf4d normal = Vectorf4d.ZERO_VECTOR();

        /// <summary>
        /// Constructor 1
        /// </summary>
        public Vertex(Pointf4d p)
            :
            base(p) {
        }

        /// <summary>
        /// Constructor 2: a copy constructor
        /// </summary>
        public Vertex(Vertex v)
            :
            base(v)
        {
            color = v.color;
            // texel and normal are copied as references, so a clone shares these objects with its
            // source. In-place changes such as normalize on one also show in the other.
            texel = v.texel;
            normal = v.normal;
        }

        /// <summary>
        /// Any color value of 0, including fully transparent black, counts as no color.
        /// </summary>
        public bool hasColor {
            get {
                return color != 0;
            }
        }

        public bool hasTexel {
            get {
                return texel != null;
            }
        }

        public Vertex cloneAdjustTo(Vertex target, float factor)
        {
            // Linear interpolation: factor 0.25 from (0,0,0) to (4,8,0) gives (1,2,0). The point
            // constructor resets w to 1.
            Vertex ret = new Vertex(this + factor * (target - this));

            ret.color = (color != target.color
                ? ARGB.blend(color, target.color, factor)
                : color);

            // The texel is interpolated only when both ends have one; otherwise the new vertex has
            // none.
            if (hasTexel && target.hasTexel) {
                ret.texel = texel + factor * (target.texel - texel);
            }

            // The normal is interpolated but not renormalized.
            ret.normal = normal + factor * (target.normal - normal);

            return ret;
        }

        /// <summary>
        /// Debug method
        /// </summary>
        public override string ToString()
        {
            return "Vertex(" + base.ToString() + ")";
        }

        /// <summary>
        /// Clone function
        /// </summary>
        public new Vertex clone()
        {
           return new Vertex(this);
        }
    }

    /*********************************************************************************************/
}
