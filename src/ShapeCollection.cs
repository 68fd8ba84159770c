using System.Collections.Generic;

namespace Vectrix.VxLib
{
    /// <summary>
    /// A base class for containing shape structures
    /// </summary>
    public abstract class ShapeCollection : List<Shape>
    {
        /// <summary>
        /// Count how many child-elements the current shape contains
        /// </summary>
        /// <returns>the number of child-elements in the current shape</returns>
        public int countShapes()
        {
            // Counts only direct children, not children of children.
            return base.Count;
        }

        /// <summary>
        /// Remove a shape provided as parameter
        /// </summary>
        /// <param name="shape">shape to remove</param>
        public void removeShape(Shape shape)
        {
            base.Remove(shape);
        }
    }
}
