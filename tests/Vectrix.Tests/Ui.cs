/*
 * Reflection helpers that reach the forms' controls and fields by name, press buttons and menu
 * items and then pump the message queue, and count matching pixels. The assembly attribute runs
 * tests one at a time, because the window tests look up forms in the shared Application.OpenForms.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vectrix.Tests
{
    /// <summary>
    /// Drives the program's windows through their own controls, reached by name.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Finds public and non-public members, instance and static alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static frmGUI OpenMain()
        {
            var gui = new frmGUI();
            gui.Show();
            // Queued window messages are handled before the caller inspects the form.
            Application.DoEvents();
            return gui;
        }

        public static T Get<T>(object owner, string name)
        {
            // An unknown name makes GetField return null, so GetValue throws; a wrong T fails at
            // the cast.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Any).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks a button after selecting the tab pages that hold it.
        /// </summary>
        public static void Click(Form form, string button)
        {
            var b = Get<Button>(form, button);
            // PerformClick does nothing for a button that is not visible, so each enclosing tab
            // page, however deeply nested, is selected first.
            for (Control c = b.Parent; c != null; c = c.Parent)
                if (c is TabPage page)
                    ((TabControl)page.Parent).SelectedTab = page;
            b.PerformClick();
            Application.DoEvents();
        }

        public static void Menu(Form form, string item)
        {
            Get<MenuItem>(form, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Counts the pixels of the bitmap that match the colour.
        /// </summary>
        public static int Count(Image img, Color col)
        {
            return Count(img, c => c.ToArgb() == col.ToArgb());
        }

        public static int Count(Image img, Func<Color, bool> match)
        {
            // Copying into a Bitmap lets any Image be read with GetPixel.
            var bmp = new Bitmap(img);
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (match(bmp.GetPixel(x, y)))
                        n++;
            return n;
        }
    }
}
