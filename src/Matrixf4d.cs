/*
 * Builds and combines 4x4 homogeneous transforms. Factories return fresh matrices. The in-place
 * methods multiply a factor in from the left and overwrite this object's cells. The queries read
 * an offset, scales and an inverse back out. Matrix products go through the base Matrix multiply,
 * reached by a cast, while matrix-vector and matrix-point products are written out here so that w
 * takes part.
 */
using System;

namespace Vectrix.VxLib
{
    /// <summary>
    /// 4x4 transform on row-major cells for column vectors: p' = M p. The in-place operations
    /// (translate, scale, rotate) apply after what the matrix already does, so m.translate(t)
    /// makes m = T m, and each returns this so calls chain.
    /// </summary>
    public class Matrixf4d : Matrix, ITypedCloneable<Matrixf4d>
    {
        /// <summary>
        /// The identity.
        /// </summary>
        public Matrixf4d()
            : base(4, 4)
        {
            for (int i = 0; i < 4; i++)
                this[i, i] = 1;
        }

        /// <summary>
        /// The 16 cells, row by row.
        /// </summary>
        public Matrixf4d(params float[] cells)
            : base(4, 4)
        {
            // Cell i goes to row i / 4, column i % 4, so cells[7] lands in row 1, column 3; fewer
            // than 16 values throws when the loop reads past the array.
            for (int i = 0; i < 16; i++)
                this[i / 4, i % 4] = cells[i];
        }

        public Matrixf4d(Matrix m)
            : base(m)
        {
        }

        #region Factories

        public static Matrixf4d identity()
        {
            return new Matrixf4d();
        }

        public static Matrixf4d scaling(Vectorf4d s)
        {
            return new Matrixf4d(s.x, 0, 0, 0, 0, s.y, 0, 0, 0, 0, s.z, 0, 0, 0, 0, 1);
        }

        public static Matrixf4d translation(Vectorf4d t)
        {
            // The offset is multiplied by the input's w: with t = (5, 0, 0) the point (1, 0, 0, 1)
            // becomes (6, 0, 0, 1), while the vector (1, 0, 0, 0) is unchanged.
            return new Matrixf4d(1, 0, 0, t.x, 0, 1, 0, t.y, 0, 0, 1, t.z, 0, 0, 0, 1);
        }

        public static Matrixf4d translation(Pointf4d t)
        {
            return translation(new Vectorf4d(t));
        }

        /// <summary>
        /// Right-handed turn of rad radians about the axis through the origin.
        /// </summary>
        private static Matrixf4d rotation(float rad, Vectorf4d axis)
        {
            // The formula below needs a unit axis; a longer axis would also scale what it turns.
            Vectorf4d n = axis.getNormalize();
            float c = Mathf.Cos(rad), s = Mathf.Sin(rad), t = 1 - c;

            // Axis-angle rotation c I + s [n]x + t n n^T. For rad = PI / 2 about (0, 0, 1), c = 0,
            // s = 1 and t = 1, so the first two rows are (0, -1, 0) and (1, 0, 0) and (1, 0, 0)
            // turns to (0, 1, 0).
            return new Matrixf4d(
                t * n.x * n.x + c, t * n.x * n.y - s * n.z, t * n.x * n.z + s * n.y, 0,
                t * n.x * n.y + s * n.z, t * n.y * n.y + c, t * n.y * n.z - s * n.x, 0,
                t * n.x * n.z - s * n.y, t * n.y * n.z + s * n.x, t * n.z * n.z + c, 0,
                0, 0, 0, 1);
        }

        /// <summary>
        /// Turn about the axis through the given point.
        /// </summary>
        public static Matrixf4d rotation(float rad, Vectorf4d axis, Pointf4d through)
        {
            // Each step premultiplies, so the product is T(p) R T(-p): shift the point to the
            // origin, turn, shift back. Through (10, 0, 0) about z by PI / 2, (20, 0, 0) goes to
            // (10, 0, 0), then (0, 10, 0), then (10, 10, 0).
            return translation(-through).rotate(rad, axis).translate(through);
        }

        /// <summary>
        /// The three axes become the columns.
        /// </summary>
        public static Matrixf4d fromBase(Vectorf4d x, Vectorf4d y, Vectorf4d z)
        {
            return new Matrixf4d(x.x, y.x, z.x, 0, x.y, y.y, z.y, 0, x.z, y.z, z.z, 0, 0, 0, 0, 1);
        }

        #endregion Factories

        #region In-place transforms

        private Matrixf4d premultiply(Matrixf4d m)
        {
            // Putting m on the left applies it after this matrix. The cells are copied back rather
            // than the product returned, so every holder of this object sees the change.
            Matrixf4d prod = m * this;
            for (int i = 0; i < 16; i++)
                this[i / 4, i % 4] = prod[i / 4, i % 4];
            return this;
        }

        public Matrixf4d translate(Vectorf4d t)
        {
            return premultiply(translation(t));
        }

        public Matrixf4d translate(Pointf4d t)
        {
            return premultiply(translation(t));
        }

        public Matrixf4d translate(float x, float y, float z)
        {
            return translate(new Vectorf4d(x, y, z));
        }

        public Matrixf4d scale(Vectorf4d s)
        {
            return premultiply(scaling(s));
        }

        public Matrixf4d scale(float x, float y, float z)
        {
            return scale(new Vectorf4d(x, y, z));
        }

        public Matrixf4d rotate(float rad, Vectorf4d axis)
        {
            return premultiply(rotation(rad, axis));
        }

        /// <summary>
        /// Sets the translation column to p, leaving the rest as it is.
        /// </summary>
        public Matrixf4d translateTo(Pointf4d p)
        {
            // Assigns rather than adds, so any earlier offset is dropped while the rotation and
            // scale in the upper 3x3 remain.
            this[0, 3] = p.x;
            this[1, 3] = p.y;
            this[2, 3] = p.z;
            return this;
        }

        #endregion In-place transforms

        #region Queries

        /// <summary>
        /// Gauss-Jordan elimination with partial pivoting; a singular matrix throws.
        /// </summary>
        public Matrixf4d inverse()
        {
            // Works on a clone so this matrix is left unchanged; inv starts as the identity and
            // gets the same row operations, so it ends as the inverse once a reaches the identity.
            Matrixf4d a = clone(), inv = identity();
            float f;

            for (int c = 0; c < 4; c++)
            {
                // Picks the row at or below c with the largest magnitude in column c. Only an
                // exact zero there throws, as scaling(1, 0, 1) does at column 1.
                int p = c;
                for (int r = c + 1; r < 4; r++)
                    if (Mathf.Abs(a[r, c]) > Mathf.Abs(a[p, c]))
                        p = r;
                if (a[p, c] == 0)
                    throw new Exception("Matrix is not invertible");

                for (int j = 0; j < 4; j++)
                {
                    f = a[c, j]; a[c, j] = a[p, j]; a[p, j] = f;
                    f = inv[c, j]; inv[c, j] = inv[p, j]; inv[p, j] = f;
                }

                // The pivot is saved first because a[c, c] is itself divided at j = c; dividing by
                // the live cell would leave the later cells divided by 1.
                f = a[c, c];
                for (int j = 0; j < 4; j++)
                {
                    a[c, j] /= f;
                    inv[c, j] /= f;
                }

                for (int r = 0; r < 4; r++)
                {
                    if (r == c)
                        continue;
                    // Read before the inner loop, because j = c sets a[r, c] to zero.
                    f = a[r, c];
                    for (int j = 0; j < 4; j++)
                    {
                        a[r, j] -= f * a[c, j];
                        inv[r, j] -= f * inv[c, j];
                    }
                }
            }
            return inv;
        }

        /// <summary>
        /// The translation column as a point.
        /// </summary>
        public Pointf4d getOffset()
        {
            return new Pointf4d(this[0, 3], this[1, 3], this[2, 3]);
        }

        /// <summary>
        /// The lengths of the first three columns.
        /// </summary>
        public Vectorf4d getScaling()
        {
            // Column lengths equal the scale factors when the scaling came before any rotation:
            // scaling(2, 3, 4) followed by a rotate still yields (2, 3, 4). Signs are lost.
            return new Vectorf4d(column(0).length(), column(1).length(), column(2).length());
        }

        private Vectorf4d column(int j)
        {
            return new Vectorf4d(this[0, j], this[1, j], this[2, j]);
        }

        public Matrixf4d clone()
        {
            return new Matrixf4d(this);
        }

        /// <summary>
        /// The four rows, one a line, each cell rounded to two decimals.
        /// </summary>
        public string ToStringSpecial()
        {
            string s = "";
            for (int i = 0; i < 4; i++)
                s += string.Format("{0}  {1}  {2}  {3}", Mathf.Round(this[i, 0], 2), Mathf.Round(this[i, 1], 2),
                    Mathf.Round(this[i, 2], 2), Mathf.Round(this[i, 3], 2)) + (i < 3 ? Utils.CRLF : "");
            return s;
        }

        #endregion Queries

        #region Operators

        public static Matrixf4d operator *(Matrixf4d m1, Matrixf4d m2)
        {
            // The cast sends m1 to the base Matrix product; without it this same operator would be
            // chosen again and recurse.
            return new Matrixf4d((Matrix)m1 * m2);
        }

        public static Vectorf4d operator *(Matrixf4d m, Vectorf4d v)
        {
            return new Vectorf4d(
                m[0, 0] * v.x + m[0, 1] * v.y + m[0, 2] * v.z + m[0, 3] * v.w,
                m[1, 0] * v.x + m[1, 1] * v.y + m[1, 2] * v.z + m[1, 3] * v.w,
                m[2, 0] * v.x + m[2, 1] * v.y + m[2, 2] * v.z + m[2, 3] * v.w,
                m[3, 0] * v.x + m[3, 1] * v.y + m[3, 2] * v.z + m[3, 3] * v.w);
        }

        public static Pointf4d operator *(Matrixf4d m, Pointf4d p)
        {
            Vectorf4d v = m * new Vectorf4d(p.x, p.y, p.z, p.w);
            return new Pointf4d(v.x, v.y, v.z, v.w);
        }

        #endregion Operators
    }
}
