/*
 * A countdown pane whose resource label text is a format string, filled with the remaining time as
 * m:ss. A one-second timer runs from construction. SpacePressed stops the timer and raises
 * KeyPressed, and running out of time stops it and raises KeyNotPressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex.SetStudioEngineApplication {
    public class WelcomePane : UserControl {
        public WelcomePane(TimeSpan time) {
            InitializeComponent();
            countdownTime = time;
            welcomeLabelText = welcomelabel.Text;
            // Only Minutes and zero-padded Seconds are shown, so 90 seconds appears as 1:30.
            welcomelabel.Text = string.Format(welcomeLabelText, countdownTime.Minutes + ":" + countdownTime.Seconds.ToString("00"));
        }

        public void SpacePressed() {
            countDowntimer.Enabled = false;
            keyPressed(this, new EventArgs());
        }

        public event EventHandler KeyPressed {
            add {
                // Subscriptions are changed under a lock on this instance.
                lock (this) {
                    keyPressed += value;
                }
            }
            remove {
                lock (this) {
                    keyPressed -= value;
                }
            }
        }

        public event EventHandler KeyNotPressed {
            add {
                lock (this) {
                    keyNotPressed += value;
                }
            }
            remove {
                lock (this) {
                    keyNotPressed -= value;
                }
            }
        }

        private void countDowntimer_Tick(object sender, EventArgs e) {
            countdownTime -= TimeSpan.FromSeconds(1);
            // Starting from 3 seconds, the ticks leave 2, then 1, then 0. The third tick is below
            // one second, so it stops the timer and raises KeyNotPressed before the label shows
            // 0:00.
            if (countdownTime < TimeSpan.FromSeconds(1)) {
                countDowntimer.Enabled = false;
                keyNotPressed(this, e);
            }
            welcomelabel.Text = string.Format(welcomeLabelText, countdownTime.Minutes + ":" + countdownTime.Seconds.ToString("00"));
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomePane));
            this.welcomelabel = new System.Windows.Forms.Label();
            this.countDowntimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // welcomelabel
            // 
            this.welcomelabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.welcomelabel, "welcomelabel");
            this.welcomelabel.ForeColor = System.Drawing.Color.White;
            this.welcomelabel.Name = "welcomelabel";
            // 
            // countDowntimer
            // 
            this.countDowntimer.Enabled = true;
            this.countDowntimer.Interval = 1000;
            this.countDowntimer.Tick += new System.EventHandler(this.countDowntimer_Tick);
            // 
            // WelcomePane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(90, 123, 220);
            this.Controls.Add(this.welcomelabel);
            this.DoubleBuffered = true;
            this.Name = "WelcomePane";
            this.ResumeLayout(false);

        }

        private EventHandler keyPressed;
        private EventHandler keyNotPressed;

        private System.ComponentModel.IContainer components;
        private Label welcomelabel;
        private string welcomeLabelText;
        private Timer countDowntimer;
        private TimeSpan countdownTime;
    }
}
