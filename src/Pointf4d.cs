namespace Vectrix.VxLib
{
    /// <summary>
    /// <para>
    /// Used in Vectrix for determining coordinates in 3D context
    /// </para>
    /// <para>
    /// Most Vectorf4d-operations can also be used by Pointf4d-objects. It is
    /// also possible to perform more calculations between points than between vectors. E.g cross two points
    /// supplied with another point - the original reference Vectorf4d (P) in the formula N = P
    /// x Q will add to the positional switching until the points intersect in a common plane.
    /// </para>
    /// <para>
    /// planes are instanceable, meaning that each object has a private instance. this is true for instance also
    /// between shapes and their planes, which allows vertex sharing in-as-much as the instances is copied,
    /// not referenced.
    /// </para>
    /// </summary>
    public class Pointf4d : Pointf2d, ITypedCloneable<Pointf4d>
    {
        #region Members

        public float z;

        public float w;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Points default to w = 1, while vectors default to w = 0, so a translation matrix moves
        /// points but not vectors.
        /// </summary>
        public Pointf4d(float x, float y, float z)
            : this(x, y, z, 1)
        {
        }

        public Pointf4d(float x, float y, float z, float w)
            : base(x, y)
        {
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// Copy constructor, creates a copy of a another Pointf4d
        /// </summary>
        /// <param name="p">The Pointf4d to copy from</param>
        public Pointf4d(Pointf4d p)
            : this(p.x, p.y, p.z, p.w)
        {
        }

        #endregion Constructors

        #region Operators

        /// <summary>
        /// Composite A Pointf4d with another Pointf4d and returns a new Pointf4d
        /// </summary>
        /// <param name="p1">A Pointf4d left of the operator</param>
        /// <param name="p2">A Pointf4d right of the operator</param>
        /// <returns>A Pointf4d by object-type and not reference.</returns>
        public static Pointf4d operator +(Pointf4d p1, Pointf4d p2)
        {
            // The sum gets w = 1 again. The w of either operand is dropped rather than added.
            return new Pointf4d(p1.x + p2.x, p1.y + p2.y, p1.z + p2.z);
        }

        public static Pointf4d operator +(Pointf4d p, Vectorf4d v)
        {
            return new Pointf4d(p.x + v.x, p.y + v.y, p.z + v.z);
        }

        /// <summary>
        /// Subtract a Pointf4d from another Pointf4d and returns a new Vectorf4d
        /// </summary>
        /// <param name="p1">A Pointf4d left of the operator</param>
        /// <param name="p2">A Pointf4d right of the operator</param>
        /// <returns>A Vectorf4d by object-type and not reference.</returns>
        public static Vectorf4d operator -(Pointf4d p1, Pointf4d p2)
        {
            // The difference of two points is a Vectorf4d with w = 0.
            return new Vectorf4d(p1.x - p2.x, p1.y - p2.y, p1.z - p2.z);
        }

        public static Pointf4d operator -(Pointf4d p)
        {
            // Negating resets w to 1.
            return new Pointf4d(-p.x, -p.y, -p.z);
        }

        /// <summary>
        /// Multiply a Pointf4d with a scalar and returns a new Pointf4d
        /// </summary>
        /// <param name="p">A Pointf4d left of the operator</param>
        /// <param name="s">A scalar right of the operator</param>
        /// <returns>A Pointf4d by object-type and not reference.</returns>
        public static Pointf4d operator *(Pointf4d p, float s)
        {
            return new Pointf4d(p.x * s, p.y * s, p.z * s);
        }

        /// <summary>
        /// Multiply a Pointf4d with a scalar and returns a new Pointf4d
        /// </summary>
        /// <param name="s">A scalar left of the operator</param>
        /// <param name="p">A Pointf4d right of the operator</param>
        /// <returns>A Pointf4d by object-type and not reference.</returns>
        public static Pointf4d operator *(float s, Pointf4d p)
        {
            return p * s;
        }

        /// <summary>
        /// Divide a Pointf4d with a scalar and returns a new Pointf4d
        /// </summary>
        /// <param name="v">A Pointf4d left of the operator</param>
        /// <param name="s">A scalar right of the operator</param>
        /// <returns>A Pointf4d by object-type and not reference.</returns>
        public static Pointf4d operator /(Pointf4d v, float s)
        {
            // Scalar results also have w reset to 1.
            return new Pointf4d(v.x / s, v.y / s, v.z / s);
        }

        /// <summary>
        /// Applies a combo matrix transformation (6- throug 9 domain) - normally expressed as
        /// translate _ rotate _ scale - to the current point.
        /// </summary>
        /// <param name="m">The combo-matrix</param>
        /// <returns>The current transformed point</returns>
        public Pointf4d applyTransform(Matrixf4d m)
        {
            // The product is written back over this point, so anything that shares the instance
            // changes too. Use getApplyTransform to keep the original.
            Pointf4d cmpl = m * this; // apply transform to temp

            x = cmpl.x;
            y = cmpl.y;
            z = cmpl.z;
            w = cmpl.w;

            return this;
        }

        /// <summary>
        /// Does the same as applyTransform() bud does no alter the calling Pointf4d
        /// </summary>
        /// <param name="m">The combo-matrix</param>
        /// <returns>A transformed copy of the calling pointf4d</returns>
        public Pointf4d getApplyTransform(Matrixf4d m)
        {
            return clone().applyTransform(m);
        }

        /// <summary>
        /// devides the coordinates of the 3d point with the 3d scalefactor
        /// (is only used when w != 1)
        /// </summary>
        public Pointf4d perspectiveDivide()
        {
            // Only x and y are divided; z keeps its depth value for the z-buffer.
            x /= (w == 0 ? 1 : w);
            y /= (w == 0 ? 1 : w);

            return this;
        }

        #endregion Operators

        #region Methods

        /// <summary>
        /// Static class to represent the origo in 3D-context
        /// </summary>
        /// <returns>A copy of the origo</returns>
        public static Pointf4d ORIGO()
        {
            return new Pointf4d(0, 0, 0);
        }

        /// <summary>
        /// A stringrepresentation of the object
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // base.ToString already puts x and y inside its own Pt2d(...), so the output is
            // nested.
            return string.Format("Pt4d({0};{1};{2})", base.ToString(), z, w);
        }

        /// <summary>
        /// Explicit cloning of an object
        /// </summary>
        /// <returns>A clone of the current point</returns>
        public Pointf4d clone()
        {
            return new Pointf4d(this);
        }

        #endregion Methods
    }
}
