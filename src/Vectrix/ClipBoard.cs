using System.Drawing;
using System.Windows.Forms;
using Vectrix.VxLib;

namespace Vectrix
{
    /// <summary>
    /// <para>
    /// Vectrix uses a clipboard object to cut/paste shapes. I has the functionallity of a real clipboard but can
    /// hold 1 shape only.
    /// </para>
    /// <para>
    /// Through usage of the clone functions it insures and integated solution for handling shapes.
    /// </para>
    /// </summary>
    public class ClipBoard
    {
        #region Members

        /// <summary>
        /// The clipboard holds the pushed instance itself, not a copy; pop hands out clones so this
        /// stored shape is never handed out directly.
        /// </summary>
        private Shape /** @var ClipBoard Holding the clpboard shape */ shape = null;

        private TextBox /** @var TextBox Debugger field */ txt;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Constructor for a new clipboard. Is an ordinary constructor.
        /// </summary>
        /// <param name="txt">the text box to print debug messages to</param>
        public ClipBoard(TextBox txt)
        {
            this.txt = txt;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// pust a shape to the clipboard
        /// </summary>
        public void push(Shape s)
        {
            shape = s;
            printData();
        }

        /// <summary>
        /// Pops a clone of the data from the clipboard
        /// </summary>
        public Shape pop()
        {
            // Every paste returns a new clone, so pasting twice gives two separate shapes. Call
            // hasObject first, because an empty clipboard makes this throw.
            return shape.clone();
        }

        public bool hasObject()
        {
            return shape != null;
        }

        public void clear()
        {
            shape = null;
            printData();
        }

        /// <summary>
        /// A debug function translateing information about the shape currently on the clipboard
        /// </summary>
        private void printData()
        {
            txt.Clear();
            // Blue text shows a held shape and black shows an empty clipboard.
            txt.ForeColor = (shape != null ? Color.Blue : Color.Black);

            if (shape != null)
                txt.Text = shape.attrNoInherit["label"].ToString() + "\r\n" +
                           shape.GetType().ToString() + "\r\n" +
                           shape.countShapes().ToString();
            else
                txt.Text = "No clipboard object";
        }

        #endregion Methods
    }
}
