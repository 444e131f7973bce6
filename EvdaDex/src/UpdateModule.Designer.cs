using System.Windows.Forms;
using PritaTia.UpdateEngine.UpdaterUI;
namespace EvdaDex
{
    public partial class UpdateModule
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed;  otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.updateTabControl = new TabControl();
            this.updateTabPage = new TabPage();
            this.updaterControl1 = new UpdaterControl();
            this.updateTabControl.SuspendLayout();
            this.updateTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateTabControl
            // 
            this.updateTabControl.Controls.Add(this.updateTabPage);
            this.updateTabControl.Dock = DockStyle.Fill;
            this.updateTabControl.Location = new System.Drawing.Point(0, 0);
            this.updateTabControl.Name = "updateTabControl";
            this.updateTabControl.SelectedIndex = 0;
            this.updateTabControl.Size = new System.Drawing.Size(603, 545);
            this.updateTabControl.TabIndex = 0;
            // 
            // updateTabPage
            // 
            this.updateTabPage.Controls.Add(this.updaterControl1);
            this.updateTabPage.Location = new System.Drawing.Point(4, 22);
            this.updateTabPage.Name = "updateTabPage";
            this.updateTabPage.Padding = new Padding(3);
            this.updateTabPage.Size = new System.Drawing.Size(595, 519);
            this.updateTabPage.TabIndex = 0;
            this.updateTabPage.Text = "Update";
            this.updateTabPage.UseVisualStyleBackColor = true;
            // 
            // updaterControl1
            // 
            this.updaterControl1.Dock = DockStyle.Fill;
            this.updaterControl1.Location = new System.Drawing.Point(3, 3);
            this.updaterControl1.Name = "updaterControl1";
            this.updaterControl1.Size = new System.Drawing.Size(589, 513);
            this.updaterControl1.TabIndex = 0;
            // 
            // UpdateModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.updateTabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UpdateModule";
            this.Size = new System.Drawing.Size(603, 545);
            this.updateTabControl.ResumeLayout(false);
            this.updateTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private TabControl updateTabControl;
        private TabPage updateTabPage;
        public UpdaterControl updaterControl1;
    }
}
