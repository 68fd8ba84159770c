/*
 * Stores a rows-by-cols grid of floats and combines grids by multiplication and addition. Both
 * operators check dimensions with the static predicates first, throw on a mismatch and write into
 * a newly allocated result, leaving their operands unchanged. The copy constructor reads its
 * source element by element through the indexer.
 */
using System;

namespace Vectrix.VxLib
{
    public class Matrix
    {

        int i;
        int j;
        float[,] mx;

        public Matrix(int rows, int cols)
        {
            // Zero or negative sizes throw, so every matrix has at least one row and one column.
            if (cols < 1 || rows < 1)
           throw new Exception("Illegal matrix dimensions");

            i = rows;
            j = cols;
            mx = new float[i, j];
        }

        public Matrix(Matrix m)
            : this(m.Rows, m.Cols)
        {
            for (int r = 0; r < i; r++)
                for (int c = 0; c < j; c++)
                    mx[r, c] = m[r, c];
        }

        /// <summary>
        /// Indices are not checked here; out-of-range values throw from the underlying array.
        /// Copying and both operators go through this virtual indexer.
        /// </summary>
        public virtual float this[int i, int j]
        {
            get { return mx[i, j]; }
            set { mx[i, j] = value; }

        }

        public int Rows
        { get { return i; } }

        public int Cols
        { get { return j; } }

        public static Matrix operator *(Matrix m1, Matrix m2)
        {
            if (!isMultiplyable(m1, m2))
                throw new Exception("Matrices not compliant for multiplication");

            Matrix prod = new Matrix(m1.Rows, m2.Cols);
            float res = 0;

            for (int i = 0; i < m1.Rows; i++)
            {
                for (int j = 0; j < m2.Cols; j++)
                {
                    res = 0;
                    // Each entry is the dot product of row i of m1 and column j of m2; for 2x3
                    // times 3x4, the result is 2x4 and each entry sums three products.
                    for (int m = 0; m < m1.Cols; m++)
                        res += m1[i, m] * m2[m, j];

                    prod[i, j] = res;
                }
            }
            return prod;
        }

        public static Matrix operator +(Matrix m1, Matrix m2)
        {
            if (!dimensionsMatch(m1, m2))
                throw new Exception("Matrices not compliant for addition");

            Matrix res = new Matrix(m1.Rows, m1.Cols);

            for (int i = 0; i < m1.Rows; i++)
                for (int j = 0; j < m1.Cols; j++)
                    res[i, j] = m1[i, j] + m2[i, j];

            return res;
        }

        public static bool isMultiplyable(Matrix m1, Matrix m2)
        { return m1.Cols == m2.Rows; }

        public static bool dimensionsMatch(Matrix m1, Matrix m2)
        { return m1.Rows == m2.Rows && m1.Cols == m2.Cols; }

        public static bool isQuadratic(Matrix m)
        { return m.Rows == m.Cols; }
    }
}
