/*
 * A tool window that mirrors every log line into a read-only text box. Loading it registers the
 * log sink, and user closes are refused so the window stays up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvdaDex.SetStudioEngine.Logging;

namespace EvdaDex.SetStudioEngineApplication {
    public class LogWindow : System.Windows.Forms.Form {
        public LogWindow() {
            InitializeComponent();
        }

        private void LogWindow_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }

        private void LogWindow_Load(object sender, EventArgs e) {
            // Lines pass through a 300 ms BufferedLog, and each one is marshalled to the UI thread
            // with Invoke. A line whose Invoke throws InvalidOperationException, such as when the
            // handle is gone, is dropped.
            Log.Logs.Add(new EvdaDex.SetStudioEngine.Logging.BufferedLog(new CustomLog(LogTypes.All, line => {
                try {
                    logTextBox.Invoke(new WriteToLog(lineToWrite => { logTextBox.AppendText(lineToWrite); }), line + Environment.NewLine);
                }
                catch (InvalidOperationException) {
                }
            }), TimeSpan.FromMilliseconds(300)));
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogWindow));
            this.logTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // logTextBox
            // 
            this.logTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logTextBox.Location = new System.Drawing.Point(0, 0);
            this.logTextBox.Multiline = true;
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.logTextBox.Size = new System.Drawing.Size(1192, 174);
            this.logTextBox.TabIndex = 0;
            this.logTextBox.WordWrap = false;
            // 
            // LogWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 174);
            this.ControlBox = false;
            this.Controls.Add(this.logTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 800);
            this.Name = "LogWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Log";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogWindow_FormClosing);
            this.Load += new System.EventHandler(this.LogWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private TextBox logTextBox;
    }
}
