/*
 * Draws eight dots on a circle. While Active, a Windows Forms timer on the UI thread advances step
 * every 100 ms and repaints, so the brightest dot moves clockwise, starting from the top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex.SetStudioEngineApplication {
    /// <summary>
    /// Busy animation: a ring of dots whose bright dot turns while Active.
    /// </summary>
    public class ActivityIndicator : UserControl {
        public ActivityIndicator() {
            DoubleBuffered = true;
            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate { step = (step + 1) % Dots; Invalidate(); };
        }

        public bool Active {
            get {
                return timer.Enabled;
            }
            set {
                timer.Enabled = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (!Active)
                return;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Each dot is a sixth of the shorter side, and the dot centres sit one dot size inside
            // the edge; e.g. a 48-pixel control gives dot 8 and radius 16.
            float dot = Math.Min(Width, Height) / 6f;
            float radius = Math.Min(Width, Height) / 2f - dot;
            for (int i = 0; i < Dots; i++) {
                double angle = 2 * Math.PI * i / Dots;
                // Dots behind step fade: with step 3, dot 3 gets 255, dot 2 gets 255 - 31 = 224,
                // and dot 4, seven steps behind, gets 32.
                int alpha = 255 - ((step - i + Dots) % Dots) * 255 / Dots;
                using (Brush brush = new SolidBrush(Color.FromArgb(alpha, Color.White)))
                    e.Graphics.FillEllipse(brush, Width / 2f + radius * (float)Math.Sin(angle) - dot / 2,
                                           Height / 2f - radius * (float)Math.Cos(angle) - dot / 2, dot, dot);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }

        private const int Dots = 8;
        private Timer timer;
        private int step;
    }
}
