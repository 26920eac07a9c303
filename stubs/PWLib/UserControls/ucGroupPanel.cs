// Stand-in for the maker's PWLib group panel: a panel framed with a caption.
using System.Drawing;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class ucGroupPanel : Panel
    {
        private string _captionText = "";
        private Font _captionFont = Control.DefaultFont;

        public ucGroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string CaptionText
        {
            get { return _captionText; }
            set { _captionText = value; Invalidate(); }
        }

        public Font CaptionFont
        {
            get { return _captionFont; }
            set { _captionFont = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int half = _captionFont.Height / 2;
            var textSize = TextRenderer.MeasureText(_captionText, _captionFont);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, half, Width - 1, Height - half - 1);
            using (var back = new SolidBrush(BackColor)) {
                e.Graphics.FillRectangle(back, 6, 0, textSize.Width, textSize.Height);
            }
            TextRenderer.DrawText(e.Graphics, _captionText, _captionFont, new Point(6, 0), ForeColor);
        }
    }
}
