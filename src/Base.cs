/*
 * Holds three private vectors set from Vectorf4d's RIGHT, UP and BACK.
 */
namespace Vectrix.VxLib
{
    public class Base
    {
        private Vectorf4d dx = Vectorf4d.RIGHT(),
            dy = Vectorf4d.UP(),
            dz = Vectorf4d.BACK();
    }
}
