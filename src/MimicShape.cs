/*
 * A CompositeShape that only stores the given target Shape privately.
 */
namespace Vectrix.VxLib
{
    public class MimicShape : CompositeShape
    {
        private Shape targetShape;

        public MimicShape(Shape target)
        {
            targetShape = target;
        }

    }
}
