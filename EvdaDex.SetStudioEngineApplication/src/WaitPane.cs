/*
 * A pane with a white, resource-localized waiting label on a blue background. MainForm shows it
 * during the background script load and removes it as currentContent when the next pane appears.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EvdaDex.SetStudioEngineApplication {
    public class WaitPane : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitPane));
            this.waitingLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // waitingLabel
            // 
            this.waitingLabel.AccessibleDescription = null;
            this.waitingLabel.AccessibleName = null;
            resources.ApplyResources(this.waitingLabel, "waitingLabel");
            this.waitingLabel.BackColor = System.Drawing.Color.Transparent;
            this.waitingLabel.ForeColor = System.Drawing.Color.White;
            this.waitingLabel.Name = "waitingLabel";
            // 
            // WaitPane
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(90, 123, 220);
            this.BackgroundImage = null;
            this.Controls.Add(this.waitingLabel);
            this.DoubleBuffered = true;
            this.Font = null;
            this.Name = "WaitPane";
            this.ResumeLayout(false);

        }

        public WaitPane()
        {
            InitializeComponent();            
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label waitingLabel;
    }
}
