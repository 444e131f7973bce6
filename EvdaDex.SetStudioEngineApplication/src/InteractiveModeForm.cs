/*
 * A borderless, topmost mini window that MainForm opens for interactive script runs. It is placed
 * relative to the main form and refuses user closes outside testing. It also filters one system
 * command and passes space presses to an InteractiveModePane hosted as its first control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using EvdaDex.SetStudioEngine;
using EvdaDex.SetStudioEngine.Logging;
using System.Drawing;

namespace EvdaDex.SetStudioEngineApplication {
    public class InteractiveModeForm : Form {
        public InteractiveModeForm(MainForm mainForm) {
            this.mainForm = mainForm;
            InitializeComponent();
            // InitializeComponent leaves Location at (179, 341) with a manual start position.
            // Adding the main form's origin turns that into an offset, so a main form at (500,
            // 400) puts this window at (679, 741).
            Point point = this.Location;
            this.Location = new Point(point.X + mainForm.Location.X, point.Y + mainForm.Location.Y);
        }
        
        protected override void WndProc(ref Message msg) {
            try {
                // Only message 274 with parameter 61760 is dropped. Here base.WndProc sits inside
                // the try, so any exception it throws is discarded as well.
                if (msg.Msg == 274) {
                    if (msg.WParam.ToInt32() == 61760) {
                        return;
                    }
                }
                base.WndProc(ref msg);
            }
            catch {
            }
        }

        private void InteractiveModeForm_Load(object sender, EventArgs e) {
            if ((bool)AppDomain.CurrentDomain.GetData("testing"))
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        private void InteractiveModeForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing) {
                if ((bool)AppDomain.CurrentDomain.GetData("testing"))
                    mainForm.Close();
                else
                    e.Cancel = true;
            }
        }

        private void InteractiveModeForm_KeyPress(object sender, KeyPressEventArgs e) {
            if (Controls.Count != 0 && Controls[0] is InteractiveModePane && e.KeyChar == ' ')
                ((InteractiveModePane)Controls[0]).SpacePressed();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InteractiveModeForm));
            this.SuspendLayout();
            // 
            // InteractiveModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(123)))), ((int)(((byte)(220)))));
            this.BackgroundImage = global::EvdaDex.SetStudioEngineApplication.Properties.Resources.MiniEngine;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(461, 139);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(179, 341);
            this.Name = "InteractiveModeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InteractiveModeForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InteractiveModeForm_FormClosing);
            this.Load += new System.EventHandler(this.InteractiveModeForm_Load);
            this.ResumeLayout(false);
        }
        private MainForm mainForm;
    }
}
