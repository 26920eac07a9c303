// Stand-in for the maker's PWLibForms menu button: a button that drops down its menu.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms.Controls
{
    public class ucMenuButton : Button
    {
        public ContextMenuStrip Menu { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Menu?.Show(this, new Point(0, Height));
        }
    }
}
