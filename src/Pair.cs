/*
 * Holds two private values of one type, set by the constructor.
 */
namespace Vectrix.VxLib
{
    public struct Pair<T>
    {
        private T A;
        private T B;

        public Pair(T A, T B)
        {
            this.A = A;
            this.B = B;
        }
    }
}
