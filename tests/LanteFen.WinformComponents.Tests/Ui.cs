using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono keeps one message queue, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanteFen.WinformComponents.Tests
{
    /// <summary>
    /// Puts controls on a shown form and drives ButtonEx as the message loop would: its mouse
    /// event methods, the capture a press takes, the pointer position and its timer's tick.
    /// </summary>
    internal static class Ui
    {
        public static Form Show(params Control[] controls)
        {
            Form form = new Form { BackColor = Color.White, ClientSize = new Size(400, 300) };
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        public static void Call(ButtonEx button, string method, object argument)
        {
            typeof(ButtonEx).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new[] { argument });
        }

        /// <summary>
        /// The pointer enters at (x, y), the left button goes down and comes up there.
        /// </summary>
        public static void Enter(ButtonEx button, int x, int y)
        {
            Cursor.Position = button.PointToScreen(new Point(x, y));
            Call(button, "OnMouseEnter", EventArgs.Empty);
        }

        public static void Press(ButtonEx button, int x, int y)
        {
            button.Capture = true;
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static void Release(ButtonEx button, int x, int y)
        {
            Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static void Click(ButtonEx button)
        {
            Enter(button, 10, 10);
            Press(button, 10, 10);
            Release(button, 10, 10);
            Call(button, "OnMouseLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Ticks the button's fade timer while it runs, at most 300 times; returns the ticks.
        /// </summary>
        public static int Fade(ButtonEx button, int most = 300)
        {
            Timer timer = (Timer)typeof(ButtonEx).GetField("_speciallyTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(button);
            MethodInfo tick = typeof(ButtonEx).GetMethod("_speciallyTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            int ticks = 0;
            while (timer.Enabled && ticks < most)
            {
                tick.Invoke(button, new object[] { timer, EventArgs.Empty });
                ticks++;
            }
            return ticks;
        }

        /// <summary>
        /// The colour that a face of this alpha shows over the white form.
        /// </summary>
        public static Color OverWhite(Color color, int alpha)
        {
            Func<int, int> blend = c => (c * alpha + 255 * (255 - alpha)) / 255;
            return Color.FromArgb(blend(color.R), blend(color.G), blend(color.B));
        }

        public static void Near(Color expected, Color actual, int tolerance = 3)
        {
            bool near = Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
                && Math.Abs(expected.B - actual.B) <= tolerance;
            Assert.True(near, "expected " + expected + ", painted " + actual);
        }
    }
}
