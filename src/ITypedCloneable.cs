namespace Vectrix.VxLib
{
    /** Alternative interface to clone method. returns customized child class object instead of base type */
    public interface ITypedCloneable<T>
    {
        /// <summary>
        /// Returns the concrete type, so callers need no cast.
        /// </summary>
        T clone();
    }
}
