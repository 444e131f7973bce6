namespace EvdaDex
{
    partial class SubModuleSystemRestore
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleSystemRestore));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRestore = new System.Windows.Forms.TabPage();
            this.groupBoxRestore = new System.Windows.Forms.GroupBox();
            this.panel = new System.Windows.Forms.Panel();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.labelInfo12 = new System.Windows.Forms.Label();
            this.labelPercentage = new System.Windows.Forms.Label();
            this.labelSpec4 = new System.Windows.Forms.Label();
            this.trackBarUsage = new Dotnetrix.Controls.TrackBar();
            this.labelSpec6 = new System.Windows.Forms.Label();
            this.labelSpec5 = new System.Windows.Forms.Label();
            this.iconPictureRestore = new EvdaDex.IconPictureBox();
            this.checkBoxTurnOffRestore = new System.Windows.Forms.CheckBox();
            this.labelInfo11 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPageRestore.SuspendLayout();
            this.groupBoxRestore.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureRestore)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageRestore);
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 436);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageRestore
            // 
            this.tabPageRestore.Controls.Add(this.groupBoxRestore);
            this.tabPageRestore.Location = new System.Drawing.Point(4, 22);
            this.tabPageRestore.Name = "tabPageRestore";
            this.tabPageRestore.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRestore.Size = new System.Drawing.Size(370, 410);
            this.tabPageRestore.TabIndex = 4;
            this.tabPageRestore.Text = "System Restore";
            this.tabPageRestore.UseVisualStyleBackColor = true;
            // 
            // groupBoxRestore
            // 
            this.groupBoxRestore.Controls.Add(this.panel);
            this.groupBoxRestore.Controls.Add(this.iconPictureRestore);
            this.groupBoxRestore.Controls.Add(this.checkBoxTurnOffRestore);
            this.groupBoxRestore.Controls.Add(this.labelInfo11);
            this.groupBoxRestore.Location = new System.Drawing.Point(2, 6);
            this.groupBoxRestore.Name = "groupBoxRestore";
            this.groupBoxRestore.Size = new System.Drawing.Size(365, 290);
            this.groupBoxRestore.TabIndex = 0;
            this.groupBoxRestore.TabStop = false;
            this.groupBoxRestore.Text = "System Restore";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.labelInfo2);
            this.panel.Controls.Add(this.labelInfo12);
            this.panel.Controls.Add(this.labelPercentage);
            this.panel.Controls.Add(this.labelSpec4);
            this.panel.Controls.Add(this.trackBarUsage);
            this.panel.Controls.Add(this.labelSpec6);
            this.panel.Controls.Add(this.labelSpec5);
            this.panel.Location = new System.Drawing.Point(9, 126);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(344, 158);
            this.panel.TabIndex = 17;
            this.panel.Visible = false;
            // 
            // labelInfo2
            // 
            this.labelInfo2.AutoSize = true;
            this.labelInfo2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelInfo2.Location = new System.Drawing.Point(3, 10);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(95, 13);
            this.labelInfo2.TabIndex = 2;
            this.labelInfo2.Text = "Disk Space Usage:";
            // 
            // labelInfo12
            // 
            this.labelInfo12.Location = new System.Drawing.Point(9, 33);
            this.labelInfo12.Name = "labelInfo12";
            this.labelInfo12.Size = new System.Drawing.Size(325, 44);
            this.labelInfo12.TabIndex = 3;
            this.labelInfo12.Text = "Move the slider to the right to increase or to the left to decrease the amount of" +
                " disk space for System Restore. Decreasing the disk space may reduce the number o" +
                "f available restore points.";
            // 
            // labelPercentage
            // 
            this.labelPercentage.AutoSize = true;
            this.labelPercentage.Location = new System.Drawing.Point(109, 89);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.Size = new System.Drawing.Size(30, 13);
            this.labelPercentage.TabIndex = 5;
            this.labelPercentage.Text = "12%";
            // 
            // labelSpec4
            // 
            this.labelSpec4.AutoSize = true;
            this.labelSpec4.Location = new System.Drawing.Point(9, 89);
            this.labelSpec4.Name = "labelSpec4";
            this.labelSpec4.Size = new System.Drawing.Size(94, 13);
            this.labelSpec4.TabIndex = 4;
            this.labelSpec4.Text = "Disk space to use:";
            this.labelSpec4.Click += new System.EventHandler(this.labelSpec4_Click);
            // 
            // trackBarUsage
            // 
            this.trackBarUsage.AutoSize = false;
            this.trackBarUsage.Location = new System.Drawing.Point(45, 115);
            this.trackBarUsage.Maximum = 12;
            this.trackBarUsage.Name = "trackBarUsage";
            this.trackBarUsage.Size = new System.Drawing.Size(239, 40);
            this.trackBarUsage.TabIndex = 7;
            this.trackBarUsage.Tag = "230";
            this.trackBarUsage.Value = 12;
            this.trackBarUsage.ValueChanged += new System.EventHandler(this.trackBarUsage_ValueChanged);
            // 
            // labelSpec6
            // 
            this.labelSpec6.AutoSize = true;
            this.labelSpec6.Location = new System.Drawing.Point(290, 125);
            this.labelSpec6.Name = "labelSpec6";
            this.labelSpec6.Size = new System.Drawing.Size(31, 13);
            this.labelSpec6.TabIndex = 8;
            this.labelSpec6.Text = "Max:";
            // 
            // labelSpec5
            // 
            this.labelSpec5.AutoSize = true;
            this.labelSpec5.Location = new System.Drawing.Point(9, 125);
            this.labelSpec5.Name = "labelSpec5";
            this.labelSpec5.Size = new System.Drawing.Size(27, 13);
            this.labelSpec5.TabIndex = 6;
            this.labelSpec5.Text = "Min:";
            // 
            // iconPictureRestore
            // 
            this.iconPictureRestore.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureRestore.Image")));
            this.iconPictureRestore.Index = 88;
            this.iconPictureRestore.LargeIcon = true;
            this.iconPictureRestore.Location = new System.Drawing.Point(8, 20);
            this.iconPictureRestore.Name = "iconPictureRestore";
            this.iconPictureRestore.Size = new System.Drawing.Size(32, 32);
            this.iconPictureRestore.TabIndex = 16;
            this.iconPictureRestore.TabStop = false;
            // 
            // checkBoxTurnOffRestore
            // 
            this.checkBoxTurnOffRestore.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxTurnOffRestore.Location = new System.Drawing.Point(15, 77);
            this.checkBoxTurnOffRestore.Name = "checkBoxTurnOffRestore";
            this.checkBoxTurnOffRestore.Size = new System.Drawing.Size(328, 20);
            this.checkBoxTurnOffRestore.TabIndex = 1;
            this.checkBoxTurnOffRestore.Tag = "229";
            this.checkBoxTurnOffRestore.Text = "Turn Off System Restore.";
            this.checkBoxTurnOffRestore.UseVisualStyleBackColor = true;
            this.checkBoxTurnOffRestore.CheckedChanged += new System.EventHandler(this.checkBoxTurnOffRestore_CheckedChanged);
            // 
            // labelInfo11
            // 
            this.labelInfo11.Location = new System.Drawing.Point(46, 20);
            this.labelInfo11.Name = "labelInfo11";
            this.labelInfo11.Size = new System.Drawing.Size(306, 36);
            this.labelInfo11.TabIndex = 0;
            this.labelInfo11.Text = "System Restore can track and reverse harmful changes to your computer.";
            // 
            // SubModuleSystemRestore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubModuleSystemRestore";
            this.Size = new System.Drawing.Size(385, 442);
            this.Tag = "442";
            this.tabControl.ResumeLayout(false);
            this.tabPageRestore.ResumeLayout(false);
            this.groupBoxRestore.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureRestore)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageRestore;
        private System.Windows.Forms.GroupBox groupBoxRestore;
        private System.Windows.Forms.Label labelSpec6;
        private System.Windows.Forms.Label labelSpec5;
        private Dotnetrix.Controls.TrackBar trackBarUsage;
        private System.Windows.Forms.Label labelSpec4;
        private System.Windows.Forms.Label labelInfo12;
        private System.Windows.Forms.CheckBox checkBoxTurnOffRestore;
        private System.Windows.Forms.Label labelInfo11;
        private System.Windows.Forms.Label labelPercentage;
        private System.Windows.Forms.Label labelInfo2;
        private EvdaDex.IconPictureBox iconPictureRestore;
        private System.Windows.Forms.Panel panel;

    }
}
