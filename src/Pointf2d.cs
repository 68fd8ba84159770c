namespace Vectrix.VxLib
{
    /// <summary>
    /// <para>
    /// Used in Vectrix for determining coordinates in 2D context and also in 3D when appropriate.
    /// A <code>Pointf2d</code>-object can also be subject to a Perspective divide in 3D context,
    /// where its value is devided by the w-value of its calling object
    /// </para>
    /// <para>
    /// Most <code>Vector3D</code>-operations can also be used by <code>Pointf2d</code>-objects. It is
    /// also possible to perform more calculations between points than between vectors. E.g cross two points
    /// supplied with another point - the original reference <code>Vectorf4d</code> (P) in the formula <code>N = P x Q</code>
    /// will add to the positional switching until the points intersect in a common point.
    /// </para>
    /// </summary>
    public class Pointf2d : ITypedCloneable<Pointf2d>
    {
        #region Members

        /// <summary>
        /// Pointf4d inherits these fields, so 2D operators also work on the x and y parts of 3D
        /// points.
        /// </summary>
        public float x; //< X - Position

        public float y;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Constructor 1 of 2
        /// </summary>
        /// <param name="x">X-position</param>
        /// <param name="y">Y-position</param>
        public Pointf2d(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Constructor 2 of 2: Copy constructor, creates a copy of a another <code>Pointf2d</code>
        /// </summary>
        /// <param name="p">The <code>Pointf2d</code> to copy from</param>
        public Pointf2d(Pointf2d p)
            : this(p.x, p.y)
        {
        }

        #endregion Constructors

        #region Operators

        /// <summary>
        /// Composite A <code>Pointf2d</code> with another <code>Pointf2d</code> and returns a new <code>Pointf2d</code>
        /// </summary>
        /// <param name="p1">A <code>Pointf2d</code> left of the operator</param>
        /// <param name="p2">A <code>Pointf2d</code> right of the operator</param>
        /// <returns>A <code>Pointf2d</code> by object-type and not reference.</returns>
        public static Pointf2d operator +(Pointf2d p1, Pointf2d p2)
        {
            return new Pointf2d(p1.x + p2.x, p1.y + p2.y);
        }

        /// <summary>
        /// Subtract a <code>Pointf2d</code> from another <code>Pointf2d</code> and returns a new <code>Pointf2d</code>
        /// </summary>
        /// <param name="p1">A <code>Pointf2d</code> left of the operator</param>
        /// <param name="p2">A <code>Pointf2d</code> right of the operator</param>
        /// <returns>A <code>Pointf2d</code> by object-type and not reference.</returns>
        public static Pointf2d operator -(Pointf2d p1, Pointf2d p2)
        {
            return new Pointf2d(p1.x - p2.x, p1.y - p2.y);
        }

        /// <summary>
        /// Multiply a <code>Pointf2d</code> with a scalar and returns a new <code>Pointf2d</code>
        /// </summary>
        /// <param name="s">A scalar left of the operator</param>
        /// <param name="p">A <code>Pointf2d</code> right of the operator</param>
        /// <returns>A <code>Pointf2d</code> by object-type and not reference.</returns>
        public static Pointf2d operator *(float s, Pointf2d p)
        {
            return new Pointf2d(s * p.x, s * p.y);
        }

        /// <summary>
        /// Multiply a <code>Pointf2d</code> with a scalar and returns a new <code>Pointf2d</code>
        /// </summary>
        /// <param name="p">A <code>Pointf2d</code> left of the operator</param>
        /// <param name="s">A scalar right of the operator</param>
        /// <returns>A <code>Pointf2d</code> by object-type and not reference.</returns>
        public static Pointf2d operator *(Pointf2d p, float s)
        {
            return s * p;
        }

        /// <summary>
        /// Divide a <code>Pointf2d</code> with another <code>Pointf2d</code> and returns a new <code>Pointf2d</code>
        /// </summary>
        /// <param name="p1">A <code>Pointf2d</code> left of the operator</param>
        /// <param name="p2">A <code>Pointf2d</code> right of the operator</param>
        /// <returns>A <code>Pointf2d</code> by object-type and not reference.</returns>
        public static Pointf2d operator /(Pointf2d p1, Pointf2d p2)
        {
            // Divides each component separately, so a zero component in p2 gives infinity or NaN.
            return new Pointf2d(p1.x / p2.x, p1.y / p2.y);
        }

        /// <summary>
        /// Divide a scalar with a <code>Pointf2d</code> and returns a new <code>Pointf2d</code>
        /// </summary>
        /// <param name="s">A scalar left of the operator</param>
        /// <param name="p">A <code>Pointf2d</code> right of the operator</param>
        /// <returns>A <code>Pointf2d</code> by object-type and not reference.</returns>
        public static Pointf2d operator /(float s, Pointf2d p)
        {
            return new Pointf2d(s / p.x, s / p.y);
        }

        /// <summary>
        /// Divide a <code>Pointf2d</code> with a scalar and returns a new <code>Pointf2d</code>
        /// </summary>
        /// <param name="p">A <code>Pointf2d</code> left of the operator</param>
        /// <param name="s">A scalar right of the operator</param>
        /// <returns>A <code>Pointf2d</code> by object-type and not reference.</returns>
        public static Pointf2d operator /(Pointf2d p, float s)
        {
            return new Pointf2d(p.x / s, p.y / s);
        }

        #endregion Operators

        #region Methods

        /// <summary>
        /// Calculates a string representation of the current <code>Pointf2d</code>.
        /// </summary>
        /// <returns>A string representation of the object</returns>
        public override string ToString()
        {
            // The numbers are formatted with the current culture, so the decimal separator depends
            // on the locale.
            return string.Format("Pt2d({0};{1})", x, y);
        }

        /// <summary>
        /// Performs an explicit task for cloning a 2d point
        /// </summary>
        /// <returns>A clone of the current <code>Point2d</code></returns>
        public Pointf2d clone()
        {
            // The copy is shallow, which is enough because the class holds only floats.
            return new Pointf2d(this);
        }

        #endregion Methods
    }
}
