using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DesignLayer.Tests
{
    /// <summary>Paints controls into bitmaps and raises their events, as Windows Forms does.</summary>
    internal static class Paint
    {
        /// <summary>Paints the control into a bitmap of its size, through its Paint event.</summary>
        public static Bitmap Draw(Control control)
        {
            // A control of zero width or height makes the Bitmap constructor throw.
            Bitmap bmp = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bmp, new Rectangle(Point.Empty, control.Size));
            return bmp;
        }

        /// <summary>Calls a protected On... method of the control, raising its event.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            // Only non-public instance methods are searched. If no method takes this argument
            // type, GetMethod returns null and the call throws NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>A left button mouse event at a point.</summary>
        public static MouseEventArgs Left(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        /// <summary>Whether two colours differ by at most the tolerance in each channel.</summary>
        public static bool Near(Color expected, Color actual, int tolerance = 12)
        {
            // Alpha is ignored. With the default 12, (100,100,100) is near (112,88,100), but not
            // near (113,100,100).
            return Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
                && Math.Abs(expected.B - actual.B) <= tolerance;
        }
    }
}
