// Stand-in for the maker's PWLibForms number adjustment: the arrow keys and the mouse wheel step the digit left of the caret.
using System;
using System.Linq;
using System.Windows.Forms;

namespace PWLibForms
{
    public static class UpDownAdjust
    {
        public static void EnableUpDownNumberAdjustment(NumericUpDown control)
        {
            control.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
                    Step(control, e.KeyCode == Keys.Up ? 1 : -1);
                    e.Handled = e.SuppressKeyPress = true;
                }
            };
            control.MouseWheel += (s, e) => {
                Step(control, Math.Sign(e.Delta));
                if (e is HandledMouseEventArgs handled) { handled.Handled = true; }
            };
        }

        /// <summary>
        ///   Adds one unit of the digit left of the caret (the ones digit when there is no caret), keeping the caret.
        /// </summary>
        private static void Step(NumericUpDown control, int direction)
        {
            var box = control.Controls.OfType<TextBox>().FirstOrDefault();
            string text = control.Text;
            int caret = box?.SelectionStart ?? text.Length;
            int point = text.IndexOf('.');
            if (point < 0) { point = text.Length; }
            int digit = Math.Max(1, Math.Min(caret, text.Length));
            int exponent = digit <= point ? point - digit : point - digit + 1;
            exponent = Math.Max(exponent, -control.DecimalPlaces);
            decimal step = (decimal)Math.Pow(10, exponent);
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, control.Value + direction * step));
            if (box != null) {
                box.SelectionStart = Math.Min(caret + control.Text.Length - text.Length, control.Text.Length);
                box.SelectionLength = 0;
            }
        }
    }
}
