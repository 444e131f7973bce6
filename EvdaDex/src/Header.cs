using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaTia.UIlibrary
{
    /// <summary>
    /// Section title of the tweaking page: bold text over a line.
    /// </summary>
    public class Header : Label
    {
        public void Init(string text)
        {
            Text = text;
            Font = new Font(Font, FontStyle.Bold);
            Height = 40;
            TextAlign = ContentAlignment.BottomLeft;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }
}
