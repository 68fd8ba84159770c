namespace Vectrix.VxLib
{
    /// <summary>
    /// <para>
    /// Represents a Vectorf4dtor. Can also hold information about perspective dimensions therefore its
    /// name starts with an ordinary Vectorf4ds. In 3D context t is not needed and therefore always
    /// used as 1. Just as Pointf4d.
    /// </para>
    /// <para>
    /// Vectors are used to determine lengths and differences between points. It can then be applied to
    /// other Vectorf4dtors or Pointf4ds.
    /// </para>
    /// <para>
    /// in Vectrix vectors are directly manipulable and instanceable. Hence, all vector-manipulation
    /// performs a direct change to their x- y- and z-properties. This also counts for Pointf4ds.
    /// </para>
    /// </summary>
    public class Vectorf4d : ITypedCloneable<Vectorf4d>
    {
        #region Members

        public float /** @var float X-property of the 3D-Vectorf4d/ 3D-unit */ x;

        public float /** @var float Y-property of the 3D-Vectorf4d/ 3D-unit */ y;

        public float /** @var float Z-property of the 3D-Vectorf4d/ 3D-unit */ z;

        /// <summary>
        /// Vectors built from three components get w = 0, so arithmetic results always have w = 0.
        /// </summary>
        public float /** @equation In 3D-context, t is not used */ /** @var t float */ w;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Constructor 1 of 5: ordinary constructor
        /// </summary>
        /// <param name="x">X-property of the Vectorf4dt (not a point!)</param>
        /// <param name="y">Y-property of the Vectorf4dt</param>
        /// <param name="z">Z-property of the Vectorf4dt</param>
        public Vectorf4d(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// Constructor 2 of 5
        /// </summary>
        /// <param name="x">X-property of the Vectorf4dt</param>
        /// <param name="y">Y-property of the Vectorf4dt</param>
        /// <param name="z">Z-property of the Vectorf4dt</param>
        public Vectorf4d(float x, float y, float z)
            : this(x, y, z, 0)
        {
        }

        public Vectorf4d(Pointf4d p)
            : this(p.x, p.y, p.z)
        {
        }

        /// <summary>
        /// Constructor 4 of 5: zero constructor, generates a zero point
        /// </summary>
        public Vectorf4d()
            : this(0, 0, 0, 0)
        {
        }

        /// <summary>
        /// Constructor 5 of 5, generates an equal copy of the Vectorf4d passed as parameter
        /// </summary>
        /// <param name="v">An object adhering to the Vectorf4d-class to copy properties from</param>
        public Vectorf4d(Vectorf4d v)
            : this(v.x, v.y, v.z, v.w)
        {
        }

        #endregion Constructors

        #region Operators

        /// <summary>
        /// Adds two Vectorf4d-objects together. It does bot changce any arguments with the operator, just returns
        /// a new Vectorf4d-object.
        /// </summary>
        /// <param name="v1">Left side of the expression, a Vectorf4d-object</param>
        /// <param name="v2">Right side of the expression, a Vectorf4d-object</param>
        public static Vectorf4d operator +(Vectorf4d v1, Vectorf4d v2)
        {
            // The result always has w = 0, whatever the operands' w values were.
            return new Vectorf4d(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z);
        }

        /// <summary>
        /// Subtracts two Vectorf4d-objects together. It does bot changce any arguments with the operator, just returns
        /// a new Vectorf4d-object.
        /// </summary>
        /// <param name="v1">Left side of the expression, a Vectorf4d-object</param>
        /// <param name="v2">Right side of the expression, a Vectorf4d-object</param>
        public static Vectorf4d operator -(Vectorf4d v1, Vectorf4d v2)
        {
            return new Vectorf4d(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z);
        }

        public static Vectorf4d operator -(Vectorf4d v)
        {
            return new Vectorf4d(-v.x, -v.y, -v.z);
        }

        /// <summary>
        /// Multiplies a Vectorf4d-objects with a scalar returning a composited result in a new Vectorf4d-object.
        /// It does bot changce any arguments with the operator, just returns
        /// a new Vectorf4d-object.
        /// </summary>
        /// <param name="s">Left side of the expression, a scalar</param>
        /// <param name="v">Right side of the expression a Vectorf4d-object</param>
        public static Vectorf4d operator *(float s, Vectorf4d v)
        {
            return new Vectorf4d(s * v.x, s * v.y, s * v.z);
        }

        /// <summary>
        /// Multiplies a Vectorf4d-objects with a scalar returning a composited result in a new Vectorf4d-object.
        /// It does bot changce any arguments with the operator, just returns
        /// a new Vectorf4d-object.
        /// </summary>
        /// <param name="v">Left side of the expression a Vectorf4d-object</param>
        /// <param name="s">Right side of the expression, a scalar</param>
        public static Vectorf4d operator *(Vectorf4d v, float s)
        {
            return s * v;
        }

        /// <summary>
        /// Divides a scalar with a Vectorf4d-object returning a composited result in a new Vectorf4d-object.
        /// It does bot changce any arguments with the operator, just returns
        /// a new Vectorf4d-object.
        /// </summary>
        /// <param name="s">Left side of the expression, a scalar</param>
        /// <param name="v">Right side of the expression a Vectorf4d-object</param>
        public static Vectorf4d operator /(float s, Vectorf4d v)
        {
            // Each component becomes s divided by that component, so any zero component gives
            // infinity.
            return new Vectorf4d(s / v.x, s / v.y, s / v.z);
        }

        /// <summary>
        /// Divides a Vectorf4d-objects with a scalar returning a composited result in a new Vectorf4d-object.
        /// It does bot changce any arguments with the operator, just returns
        /// a new Vectorf4d-object.
        /// </summary>
        /// <param name="v">Left side of the expression a Vectorf4d-object</param>
        /// <param name="s">Right side of the expression, a scalar</param>
        public static Vectorf4d operator /(Vectorf4d v, float s)
        {
            return new Vectorf4d(v.x / s, v.y / s, v.z / s);
        }

        #endregion Operators

        #region Methods

        /// <summary>
        /// Applies a combo transformation to the current object
        /// </summary>
        public Vectorf4d applyTransform(Matrixf4d m)
        {
            // This changes the vector itself, so callers that share this instance see the new
            // values.
            Vectorf4d cmp = m * this;

            x = cmp.x;
            y = cmp.y;
            z = cmp.z;
            w = cmp.w;

            return this;
        }

        /// <summary>
        /// devides the coordinates of the 3d point with the 3d scalefactor
        /// (is only used when w != 1)
        /// </summary>
        public Vectorf4d perspectiveDivide()
        {
            // A w of 0 is treated as 1, so x and y stay as they are. z is never divided.
            x /= (w == 0 ? 1 : w);
            y /= (w == 0 ? 1 : w);

            return this;
        }

        /// <summary>
        /// Calculates the length of the current object, a Vectorf4d
        /// </summary>
        /// <returns>float Length</returns>
        public float length()
        {
            // w is left out, so the length is always the 3D length.
            return Mathf.Sqrt(x * x + y * y + z * z);
        }

        /// <summary>
        /// fast version of length(), isn't sensitive for sqrt-calculations, usefull for shootout calculations
        /// in illumination and Vectorf4d operations
        /// </summary>
        public float lengthSquared()
        {
            return x * x + y * y + z * z;
        }

        /// <summary>
        /// Normalizes the current object so that it's length == 1
        /// </summary>
        /// <returns>The current normalized Vectorf4d</returns>
        public Vectorf4d normalize()
        {
            float length = this.length();

            // A zero-length vector gives NaN components here, since there is no guard.
            x /= length;
            y /= length;
            z /= length;

            return this;
        }

        /// <summary>
        /// Gets a normalized version of the current Vectorf4d, doesn't alter the current object
        /// </summary>
        /// <returns>A normalized copy of the current Vectorf4d</returns>
        public Vectorf4d getNormalize()
        {
            return clone().normalize();
        }

        /// <summary>
        /// Calculates the cross product of the current Vectorf4d and a given Vectorf4d, the result is stored in the
        /// current Vectorf4d. The normal of the two Vectorf4dtors is defined as N = P x Q
        /// </summary>
        /// <param name="v">A Vectorf4d to use in the cross operation</param>
        /// <returns>The current Vectorf4d with a normal-value</returns>
        public Vectorf4d cross(Vectorf4d v)
        {
            // The px, py and pz locals hold the result so the original x, y and z are still
            // available to later terms.
            float px = y * v.z - v.y * z;
            float py = z * v.x - v.z * x;
            float pz = x * v.y - v.x * y;

            // NaN results become 0, but infinities are kept as they are.
            x = float.IsNaN(px) ? 0 : px;
            y = float.IsNaN(py) ? 0 : py;
            z = float.IsNaN(pz) ? 0 : pz;
            return this;
        }

        /// <summary>
        /// Calculates the cross product of the current Vectorf4d and a given Vectorf4d, the result is stored in a
        /// new Vectorf4d. The normal of the two Vectorf4dtors is defined as N = P x Q
        /// </summary>
        /// <param name="v">A Vectorf4d to use in the cross operation</param>
        /// <returns>The a copy of the current Vectorf4d with a normal-value</returns>
        public Vectorf4d getCross(Vectorf4d v)
        {
            // Clones first so the caller is left unchanged. The static crossOf calls cross
            // directly and so changes v1.
            return clone().cross(v);
        }

        /// <summary>
        /// Calculates the dot product of the current Vectorf4d and a given Vectorf4d, the result is returned
        /// </summary>
        /// <param name="v">A Vectorf4d to use in the dot operation</param>
        /// <returns>The dotvalue as float</returns>
        public float dot(Vectorf4d v)
        {
            return x * v.x + y * v.y + z * v.z;
        }

        public Vectorf4d getNormal(Vectorf4d v)
        {
            // The result is the normalized cross product of this vector and v. Parallel inputs
            // give a zero vector, and normalizing it gives NaN.
            return getCross(v).normalize();
        }

        /// <summary>
        /// Calculates a normal geometrically from three points, polygon normal
        /// </summary>
        /// <param name="p1">Point 1 in the suggested polygon</param>
        /// <param name="p2">Point 2 in the suggested polygon</param>
        /// <param name="p3">Point 3 in the suggested polygon</param>
        /// <returns>An object by Vectorf4d-type that is the reversed cross product normal of point p2 and p3 with origo in p1</returns>
        public static Vectorf4d getNormal(Pointf4d p1, Pointf4d p2, Pointf4d p3)
        {
            // The winding order sets the direction: swapping p2 and p3 reverses the normal.
            return (p2 - p1).getNormal(p3 - p1);
        }

        /// <summary>
        /// Returns the angle between two Vectorf4ds in relation to their common origo
        /// </summary>
        /// <param name="v">A Vectorf4d to use in the angling operation</param>
        /// <returns>angle between the two Vectorf4d- objects</returns>
        public float angleTo(Vectorf4d v)
        {
            // A dot product slightly above 1 from rounding makes Acos return NaN.
            return Mathf.Acos(getNormalize().dot(v.getNormalize()));
        }

        /// <summary>
        /// defines how the clone() function performs within this class
        /// </summary>
        /// <returns>A copy of the current Vectorf4d</returns>
        public Vectorf4d clone()
        {
            return new Vectorf4d(this);
        }

        /// <summary>
        /// String representation of the conten of the current Vectorf4d object
        /// </summary>
        /// <returns>string: Vectorf4d(x-value:y-value:z-value:w-value)</returns>
        public override string ToString()
        {
            return "Vectorf4d(" + x.ToString() + ":" + y.ToString() + ":" + z.ToString() + ":" + w.ToString() + ")";
        }

        /// <summary>
        /// static method for determining length of a Vectorf4d, used in Vectrix as a secondary method
        /// when manipulating objects from other classes that inherits from Vectorf4d
        /// </summary>
        /// <param name="v">Argument is an ordinary Vectorf4d</param>
        /// <returns>its length, t is not used in 3D-context</returns>
        public static float lengthOf(Vectorf4d v)
        {
            return v.length();
        }

        /// <summary>
        /// static method for normalizing a Vectorf4d, used in Vectrix as a secondary method
        /// when manipulating objects from other classes that inherits from Vectorf4d
        /// </summary>
        /// <param name="v">Argument is an ordinary Vectorf4d</param>
        /// <returns>A normalized Vectorf4d or Vectorf4d-inherited class</returns>
        public static Vectorf4d normalize(Vectorf4d v)
        {
            return v.normalize();
        }

        /// <summary>
        /// Reflects a Vectorf4d with another Vectorf4d as its normal with the main purpose of
        /// determining a reflected rayshoot bounce in ray-based graphics applications
        /// </summary>
        /// <param name="v">The Vectorf4d being subject to reflection by another Vectorf4d normal</param>
        /// <param name="normal">The normal defining the nature of the reflection</param>
        /// <returns>A reflected Vectorf4d based on the normal passed as parameter</returns>
        public static Vectorf4d reflection(Vectorf4d v, Vectorf4d normal)
        {
            // The reflection is only correct when normal has unit length.
            return 2 * normal * normal.dot(v) - v;
        }

        /// <summary>
        /// Vectorf4d project vector v1 onto Vectorf4d v2
        /// </summary>
        /// <param name="v1">The projector</param>
        /// <param name="v2">The Vectorf4d being subject to projection</param>
        /// <returns>A projected Vectorf4d on the x-, y- and z-planes</returns>
        public static Vectorf4d projection(Vectorf4d v1, Vectorf4d v2)
        {
            // A zero-length v2 divides by zero.
            return v1.dot(v2) / v2.lengthSquared() * v2;
        }

        /// <summary>
        /// Static method for determining the normal cross product of two ordinary vectors.
        /// </summary>
        /// <param name="v1">Vectorf4d 1, the Vectorf4d P in N = P x Q</param>
        /// <param name="v2">Vectorf4d 2, the Vectorf4d Q in N = P x Q</param>
        /// <returns>A Vectorf4d-object perpendicular to the two argument vectors</returns>
        public static Vectorf4d crossOf(Vectorf4d v1, Vectorf4d v2)
        {
            // This changes v1 in place and returns v1 itself, unlike getCross.
            return v1.cross(v2);
        }

        /// <summary>
        /// Static method for determining the dot product of two ordinary vectors.
        /// </summary>
        /// <param name="v1">Vectorf4d 1, the Vectorf4d P in N = P . Q</param>
        /// <param name="v2">Vectorf4d 2, the Vectorf4d Q in N = P . Q</param>
        /// <returns>An float-object representing the global dot</returns>
        public static float dotOf(Vectorf4d v1, Vectorf4d v2)
        {
            return v1.dot(v2);
        }

        public static Vectorf4d ZERO_VECTOR()
        {
            return new Vectorf4d(0, 0, 0);
        }

        /// <summary>
        /// Static method to retrieve a Vectorf4d pointing to global right
        /// </summary>
        /// <returns>A Vectorf4d pointing to 3d right</returns>
        public static Vectorf4d RIGHT()
        {
            return new Vectorf4d(1, 0, 0);
        }

        /// <summary>
        /// Static method to retrieve a Vectorf4d pointing to global left
        /// </summary>
        /// <returns>A Vectorf4d pointing to 3d left</returns>
        public static Vectorf4d LEFT()
        {
            return new Vectorf4d(-1, 0, 0);
        }

        /// <summary>
        /// Static method to retrieve a Vectorf4d pointing to global up
        /// </summary>
        /// <returns>A Vectorf4d pointing to 3d up</returns>
        public static Vectorf4d UP()
        {
            return new Vectorf4d(0, 1, 0);
        }

        /// <summary>
        /// Static method to retrieve a Vectorf4d pointing to global down
        /// </summary>
        /// <returns>A Vectorf4d pointing to 3d down</returns>
        public static Vectorf4d DOWN()
        {
            return new Vectorf4d(0, -1, 0);
        }

        /// <summary>
        /// Static method to retrieve a Vectorf4d pointing to global back
        /// </summary>
        /// <returns>A Vectorf4d pointing to 3d back</returns>
        public static Vectorf4d BACK()
        {
            return new Vectorf4d(0, 0, 1);
        }

        /// <summary>
        /// Static method to retrieve a Vectorf4d pointing to global forward
        /// </summary>
        /// <returns>A Vectorf4d pointing to 3d forward</returns>
        public static Vectorf4d FORWARD()
        {
            return new Vectorf4d(0, 0, -1);
        }

        #endregion Methods
    }
}
