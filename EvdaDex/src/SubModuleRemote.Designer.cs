using System;
using System.Windows.Forms;
using project_class;

namespace EvdaDex
{
    partial class SubModuleRemote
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleRemote));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRemote = new System.Windows.Forms.TabPage();
            this.groupRemote = new System.Windows.Forms.GroupBox();
            this.iconPictureRemote = new EvdaDex.IconPictureBox();
            this.groupDesktop = new System.Windows.Forms.GroupBox();
            this.labelInfo10 = new System.Windows.Forms.Label();
            this.labelInfo9 = new System.Windows.Forms.Label();
            this.checkBoxAllowConnect = new System.Windows.Forms.CheckBox();
            this.groupAssistance = new System.Windows.Forms.GroupBox();
            this.checkBoxAllowControl = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowInvitations = new System.Windows.Forms.CheckBox();
            this.labelInfo8 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPageRemote.SuspendLayout();
            this.groupRemote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureRemote)).BeginInit();
            this.groupDesktop.SuspendLayout();
            this.groupAssistance.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageRemote);
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 436);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageRemote
            // 
            this.tabPageRemote.Controls.Add(this.groupRemote);
            this.tabPageRemote.Location = new System.Drawing.Point(4, 22);
            this.tabPageRemote.Name = "tabPageRemote";
            this.tabPageRemote.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRemote.Size = new System.Drawing.Size(370, 410);
            this.tabPageRemote.TabIndex = 3;
            this.tabPageRemote.Text = "Remote";
            this.tabPageRemote.UseVisualStyleBackColor = true;
            // 
            // groupRemote
            // 
            this.groupRemote.Controls.Add(this.iconPictureRemote);
            this.groupRemote.Controls.Add(this.groupDesktop);
            this.groupRemote.Controls.Add(this.groupAssistance);
            this.groupRemote.Controls.Add(this.labelInfo8);
            this.groupRemote.Location = new System.Drawing.Point(2, 6);
            this.groupRemote.Name = "groupRemote";
            this.groupRemote.Size = new System.Drawing.Size(365, 297);
            this.groupRemote.TabIndex = 0;
            this.groupRemote.TabStop = false;
            this.groupRemote.Text = "Remote";
            // 
            // iconPictureRemote
            // 
            this.iconPictureRemote.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureRemote.Image")));
            this.iconPictureRemote.Index = 25;
            this.iconPictureRemote.LargeIcon = true;
            this.iconPictureRemote.Location = new System.Drawing.Point(6, 17);
            this.iconPictureRemote.Name = "iconPictureRemote";
            this.iconPictureRemote.Size = new System.Drawing.Size(32, 32);
            this.iconPictureRemote.TabIndex = 18;
            this.iconPictureRemote.TabStop = false;
            // 
            // groupDesktop
            // 
            this.groupDesktop.Controls.Add(this.labelInfo10);
            this.groupDesktop.Controls.Add(this.labelInfo9);
            this.groupDesktop.Controls.Add(this.checkBoxAllowConnect);
            this.groupDesktop.Location = new System.Drawing.Point(5, 157);
            this.groupDesktop.Name = "groupDesktop";
            this.groupDesktop.Size = new System.Drawing.Size(354, 135);
            this.groupDesktop.TabIndex = 2;
            this.groupDesktop.TabStop = false;
            this.groupDesktop.Text = "Remote Desktop";
            // 
            // labelInfo10
            // 
            this.labelInfo10.Location = new System.Drawing.Point(7, 92);
            this.labelInfo10.Name = "labelInfo10";
            this.labelInfo10.Size = new System.Drawing.Size(341, 33);
            this.labelInfo10.TabIndex = 2;
            this.labelInfo10.Text = "Windows Firewall will be configured to allow Remote desktop connections to this c" +
                "omputer.";
            // 
            // labelInfo9
            // 
            this.labelInfo9.Location = new System.Drawing.Point(7, 59);
            this.labelInfo9.Name = "labelInfo9";
            this.labelInfo9.Size = new System.Drawing.Size(341, 33);
            this.labelInfo9.TabIndex = 1;
            this.labelInfo9.Text = "For user to connect remotely to the computer, the user account must have a passwo" +
                "rd.";
            // 
            // checkBoxAllowConnect
            // 
            this.checkBoxAllowConnect.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxAllowConnect.Location = new System.Drawing.Point(22, 28);
            this.checkBoxAllowConnect.Name = "checkBoxAllowConnect";
            this.checkBoxAllowConnect.Size = new System.Drawing.Size(328, 20);
            this.checkBoxAllowConnect.TabIndex = 0;
            this.checkBoxAllowConnect.Tag = "234";
            this.checkBoxAllowConnect.Text = "Allow users to connect remotely to this computer.";
            this.checkBoxAllowConnect.UseVisualStyleBackColor = true;
            this.checkBoxAllowConnect.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // groupAssistance
            // 
            this.groupAssistance.Controls.Add(this.checkBoxAllowControl);
            this.groupAssistance.Controls.Add(this.checkBoxAllowInvitations);
            this.groupAssistance.Location = new System.Drawing.Point(6, 66);
            this.groupAssistance.Name = "groupAssistance";
            this.groupAssistance.Size = new System.Drawing.Size(353, 85);
            this.groupAssistance.TabIndex = 1;
            this.groupAssistance.TabStop = false;
            this.groupAssistance.Text = "Remote Assistance";
            // 
            // checkBoxAllowControl
            // 
            this.checkBoxAllowControl.AutoSize = true;
            this.checkBoxAllowControl.Checked = true;
            this.checkBoxAllowControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllowControl.Location = new System.Drawing.Point(21, 58);
            this.checkBoxAllowControl.Name = "checkBoxAllowControl";
            this.checkBoxAllowControl.Size = new System.Drawing.Size(246, 17);
            this.checkBoxAllowControl.TabIndex = 1;
            this.checkBoxAllowControl.Tag = "233";
            this.checkBoxAllowControl.Text = "Allow this computer to be controlled remotely.";
            this.checkBoxAllowControl.UseVisualStyleBackColor = true;
            this.checkBoxAllowControl.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxAllowInvitations
            // 
            this.checkBoxAllowInvitations.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxAllowInvitations.Checked = true;
            this.checkBoxAllowInvitations.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllowInvitations.Location = new System.Drawing.Point(21, 20);
            this.checkBoxAllowInvitations.Name = "checkBoxAllowInvitations";
            this.checkBoxAllowInvitations.Size = new System.Drawing.Size(320, 32);
            this.checkBoxAllowInvitations.TabIndex = 0;
            this.checkBoxAllowInvitations.Tag = "232";
            this.checkBoxAllowInvitations.Text = "Allow Remote Assistance Invitations to be sent from this computer.";
            this.checkBoxAllowInvitations.UseVisualStyleBackColor = true;
            this.checkBoxAllowInvitations.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelInfo8
            // 
            this.labelInfo8.Location = new System.Drawing.Point(44, 17);
            this.labelInfo8.Name = "labelInfo8";
            this.labelInfo8.Size = new System.Drawing.Size(306, 46);
            this.labelInfo8.TabIndex = 0;
            this.labelInfo8.Text = "You can allow users to connect to the computer from a distant location and use it" +
                " in an interactive manner, or ask for remote assistance if you need help. ";
            // 
            // SubModuleRemote
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubModuleRemote";
            this.Size = new System.Drawing.Size(384, 442);
            this.Tag = "442";
            this.tabControl.ResumeLayout(false);
            this.tabPageRemote.ResumeLayout(false);
            this.groupRemote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureRemote)).EndInit();
            this.groupDesktop.ResumeLayout(false);
            this.groupAssistance.ResumeLayout(false);
            this.groupAssistance.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region SubModuleRemote Variables
        private TabControl tabControl;
        private TabPage tabPageRemote;
        private GroupBox groupRemote;
        private GroupBox groupDesktop;
        private Label labelInfo10;
        private Label labelInfo9;
        private CheckBox checkBoxAllowConnect;
        private GroupBox groupAssistance;
        private CheckBox checkBoxAllowControl;
        private CheckBox checkBoxAllowInvitations;
        private Label labelInfo8;
        private IconPictureBox iconPictureRemote;
        #endregion SubModuleRemote Variables

        Project project;
        Database.t_database database;
        SettingsClass.Settings settings;

        winconfig_module moduleWinConfig;
        public winconfig_module ModuleWinConfig
        {
            set
            {
                moduleWinConfig = value;
                project = this.moduleWinConfig.Project;
                database = this.moduleWinConfig.database;
                settings = this.moduleWinConfig.settings;
            }
            get
            {
                return (moduleWinConfig);
            }
        }

        private void Check(object sender, EventArgs e)
        {
            this.moduleWinConfig.Check(sender, e);
        }
    }


}
