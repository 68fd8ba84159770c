/*
 * Declares a Shape subclass that adds no members of its own.
 */
namespace Vectrix.VxLib
{
    public class DirectedShape : Shape
    {

    }
}
