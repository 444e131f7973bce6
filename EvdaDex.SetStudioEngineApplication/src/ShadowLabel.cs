/*
 * Paints its own text twice with the same format: first in ShadowColor, shifted by the offsets,
 * then in ForeColor at the client rectangle, so the text covers its shadow.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex.SetStudioEngineApplication {
    /// <summary>
    /// Label whose text is drawn over a shadow of itself, shifted by XOffset and YOffset.
    /// </summary>
    public class ShadowLabel : Label {
        /// <summary>
        /// Each of the three setters invalidates the label, so a change shows at once.
        /// </summary>
        public Color ShadowColor {
            get { return shadowColor; }
            set { shadowColor = value; Invalidate(); }
        }

        public float XOffset {
            get { return xOffset; }
            set { xOffset = value; Invalidate(); }
        }

        public float YOffset {
            get { return yOffset; }
            set { yOffset = value; Invalidate(); }
        }

        /// <summary>
        /// The base Label painting is not called, so only these two DrawString calls show text;
        /// e.g. offsets of 1 and 1 put the shadow one pixel right and one pixel down.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            RectangleF rect = ClientRectangle;
            using (StringFormat format = new StringFormat()) {
                format.Trimming = AutoEllipsis ? StringTrimming.EllipsisCharacter : StringTrimming.None;
                using (Brush shadow = new SolidBrush(shadowColor))
                    e.Graphics.DrawString(Text, Font, shadow, new RectangleF(rect.X + xOffset, rect.Y + yOffset, rect.Width, rect.Height), format);
                using (Brush fore = new SolidBrush(ForeColor))
                    e.Graphics.DrawString(Text, Font, fore, rect, format);
            }
        }

        private Color shadowColor = Color.Black;
        private float xOffset;
        private float yOffset;
    }
}
