using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using PritaTia;
using PritaTia.AuthenticationLib;
using PritaTia.Utility;
using project_class;
using SettingsClass;
using Database;

namespace EvdaDex
{
    public class SubModuleWindowsUpdate : UserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleWindowsUpdate));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageUpdate = new System.Windows.Forms.TabPage();
            this.groupUpdates = new System.Windows.Forms.GroupBox();
            this.iconPictureBoxUpdatesTurnOff = new EvdaDex.IconPictureBox();
            this.iconPictureUpdatesAuto = new EvdaDex.IconPictureBox();
            this.iconPictureUpdates = new EvdaDex.IconPictureBox();
            this.labelInfo7 = new System.Windows.Forms.Label();
            this.radioUpdatesTurnOff = new System.Windows.Forms.RadioButton();
            this.radioUpdatesNotify = new System.Windows.Forms.RadioButton();
            this.radioUpdatesDownload = new System.Windows.Forms.RadioButton();
            this.comboBoxUpdates2 = new System.Windows.Forms.ComboBox();
            this.labelSpec1 = new System.Windows.Forms.Label();
            this.comboBoxUpdates1 = new System.Windows.Forms.ComboBox();
            this.labelInfo6 = new System.Windows.Forms.Label();
            this.radioUpdatesAuto = new System.Windows.Forms.RadioButton();
            this.labelInfo5 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPageUpdate.SuspendLayout();
            this.groupUpdates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxUpdatesTurnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureUpdatesAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureUpdates)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageUpdate);
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 494);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageUpdate
            // 
            this.tabPageUpdate.Controls.Add(this.groupUpdates);
            this.tabPageUpdate.Location = new System.Drawing.Point(4, 22);
            this.tabPageUpdate.Name = "tabPageUpdate";
            this.tabPageUpdate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUpdate.Size = new System.Drawing.Size(370, 468);
            this.tabPageUpdate.TabIndex = 1;
            this.tabPageUpdate.Text = "Windows Update";
            this.tabPageUpdate.UseVisualStyleBackColor = true;
            // 
            // groupUpdates
            // 
            this.groupUpdates.Controls.Add(this.iconPictureBoxUpdatesTurnOff);
            this.groupUpdates.Controls.Add(this.iconPictureUpdatesAuto);
            this.groupUpdates.Controls.Add(this.iconPictureUpdates);
            this.groupUpdates.Controls.Add(this.labelInfo7);
            this.groupUpdates.Controls.Add(this.radioUpdatesTurnOff);
            this.groupUpdates.Controls.Add(this.radioUpdatesNotify);
            this.groupUpdates.Controls.Add(this.radioUpdatesDownload);
            this.groupUpdates.Controls.Add(this.comboBoxUpdates2);
            this.groupUpdates.Controls.Add(this.labelSpec1);
            this.groupUpdates.Controls.Add(this.comboBoxUpdates1);
            this.groupUpdates.Controls.Add(this.labelInfo6);
            this.groupUpdates.Controls.Add(this.radioUpdatesAuto);
            this.groupUpdates.Controls.Add(this.labelInfo5);
            this.groupUpdates.Location = new System.Drawing.Point(2, 6);
            this.groupUpdates.Name = "groupUpdates";
            this.groupUpdates.Size = new System.Drawing.Size(365, 345);
            this.groupUpdates.TabIndex = 0;
            this.groupUpdates.TabStop = false;
            this.groupUpdates.Text = "Automatic Updates";
            // 
            // iconPictureBoxUpdatesTurnOff
            // 
            this.iconPictureBoxUpdatesTurnOff.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBoxUpdatesTurnOff.Image")));
            this.iconPictureBoxUpdatesTurnOff.Index = 50;
            this.iconPictureBoxUpdatesTurnOff.LargeIcon = true;
            this.iconPictureBoxUpdatesTurnOff.Location = new System.Drawing.Point(33, 285);
            this.iconPictureBoxUpdatesTurnOff.Name = "iconPictureBoxUpdatesTurnOff";
            this.iconPictureBoxUpdatesTurnOff.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBoxUpdatesTurnOff.TabIndex = 21;
            this.iconPictureBoxUpdatesTurnOff.TabStop = false;
            // 
            // iconPictureUpdatesAuto
            // 
            this.iconPictureUpdatesAuto.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureUpdatesAuto.Image")));
            this.iconPictureUpdatesAuto.Index = 52;
            this.iconPictureUpdatesAuto.LargeIcon = true;
            this.iconPictureUpdatesAuto.Location = new System.Drawing.Point(33, 96);
            this.iconPictureUpdatesAuto.Name = "iconPictureUpdatesAuto";
            this.iconPictureUpdatesAuto.Size = new System.Drawing.Size(32, 32);
            this.iconPictureUpdatesAuto.TabIndex = 20;
            this.iconPictureUpdatesAuto.TabStop = false;
            // 
            // iconPictureUpdates
            // 
            this.iconPictureUpdates.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureUpdates.Image")));
            this.iconPictureUpdates.Index = 19;
            this.iconPictureUpdates.LargeIcon = true;
            this.iconPictureUpdates.Location = new System.Drawing.Point(8, 20);
            this.iconPictureUpdates.Name = "iconPictureUpdates";
            this.iconPictureUpdates.Size = new System.Drawing.Size(32, 32);
            this.iconPictureUpdates.TabIndex = 14;
            this.iconPictureUpdates.TabStop = false;
            // 
            // labelInfo7
            // 
            this.labelInfo7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo7.Location = new System.Drawing.Point(71, 285);
            this.labelInfo7.Name = "labelInfo7";
            this.labelInfo7.Size = new System.Drawing.Size(255, 28);
            this.labelInfo7.TabIndex = 9;
            this.labelInfo7.Text = "Your computer will be more vulnerable unless you install updates regularly.";
            // 
            // radioUpdatesTurnOff
            // 
            this.radioUpdatesTurnOff.AutoSize = true;
            this.radioUpdatesTurnOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioUpdatesTurnOff.Location = new System.Drawing.Point(18, 265);
            this.radioUpdatesTurnOff.Name = "radioUpdatesTurnOff";
            this.radioUpdatesTurnOff.Size = new System.Drawing.Size(184, 17);
            this.radioUpdatesTurnOff.TabIndex = 8;
            this.radioUpdatesTurnOff.Tag = "231d";
            this.radioUpdatesTurnOff.Text = "Turn off Automatic Updates.";
            this.radioUpdatesTurnOff.UseVisualStyleBackColor = true;
            this.radioUpdatesTurnOff.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioUpdatesNotify
            // 
            this.radioUpdatesNotify.AutoSize = true;
            this.radioUpdatesNotify.Location = new System.Drawing.Point(18, 220);
            this.radioUpdatesNotify.Name = "radioUpdatesNotify";
            this.radioUpdatesNotify.Size = new System.Drawing.Size(313, 17);
            this.radioUpdatesNotify.TabIndex = 7;
            this.radioUpdatesNotify.Tag = "231c";
            this.radioUpdatesNotify.Text = "Notify me but do not automatically download or install them.";
            this.radioUpdatesNotify.UseVisualStyleBackColor = true;
            this.radioUpdatesNotify.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioUpdatesDownload
            // 
            this.radioUpdatesDownload.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioUpdatesDownload.Checked = true;
            this.radioUpdatesDownload.Location = new System.Drawing.Point(18, 178);
            this.radioUpdatesDownload.Name = "radioUpdatesDownload";
            this.radioUpdatesDownload.Size = new System.Drawing.Size(315, 30);
            this.radioUpdatesDownload.TabIndex = 6;
            this.radioUpdatesDownload.TabStop = true;
            this.radioUpdatesDownload.Tag = "231b";
            this.radioUpdatesDownload.Text = "Download updates for me, but let me choose when to install them.";
            this.radioUpdatesDownload.UseVisualStyleBackColor = true;
            this.radioUpdatesDownload.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // comboBoxUpdates2
            // 
            this.comboBoxUpdates2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxUpdates2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxUpdates2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUpdates2.Enabled = false;
            this.comboBoxUpdates2.FormattingEnabled = true;
            this.comboBoxUpdates2.Items.AddRange(new object[] {
            "12:00 AM",
            "1:00 AM",
            "2:00 AM",
            "3:00 AM",
            "4:00 AM",
            "5:00 AM",
            "6:00 AM",
            "7:00 AM",
            "8:00 AM",
            "9:00 AM",
            "10:00 AM",
            "11:00 AM",
            "12:00 PM",
            "1:00 PM",
            "2:00 PM",
            "3:00 PM",
            "4:00 PM",
            "5:00 PM",
            "6:00 PM",
            "7:00 PM",
            "8:00 PM",
            "9:00 PM",
            "10:00 PM",
            "11:00 PM"});
            this.comboBoxUpdates2.Location = new System.Drawing.Point(223, 133);
            this.comboBoxUpdates2.Name = "comboBoxUpdates2";
            this.comboBoxUpdates2.Size = new System.Drawing.Size(86, 21);
            this.comboBoxUpdates2.TabIndex = 5;
            this.comboBoxUpdates2.Tag = "S66";
            this.comboBoxUpdates2.SelectedIndexChanged += new System.EventHandler(this.comboBoxUpdates2_SelectedIndexChanged);
            // 
            // labelSpec1
            // 
            this.labelSpec1.AutoSize = true;
            this.labelSpec1.Location = new System.Drawing.Point(201, 136);
            this.labelSpec1.Name = "labelSpec1";
            this.labelSpec1.Size = new System.Drawing.Size(17, 13);
            this.labelSpec1.TabIndex = 4;
            this.labelSpec1.Text = "at";
            // 
            // comboBoxUpdates1
            // 
            this.comboBoxUpdates1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxUpdates1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxUpdates1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUpdates1.Enabled = false;
            this.comboBoxUpdates1.FormattingEnabled = true;
            this.comboBoxUpdates1.Items.AddRange(new object[] {
            "Every day",
            "Every Sunday",
            "Every Monday",
            "Every Tuesday",
            "Every Wednesday",
            "Every Thursday",
            "Every Friday",
            "Every Saturday"});
            this.comboBoxUpdates1.Location = new System.Drawing.Point(74, 133);
            this.comboBoxUpdates1.Name = "comboBoxUpdates1";
            this.comboBoxUpdates1.Size = new System.Drawing.Size(121, 21);
            this.comboBoxUpdates1.TabIndex = 3;
            this.comboBoxUpdates1.Tag = "S65";
            this.comboBoxUpdates1.SelectedIndexChanged += new System.EventHandler(this.comboBoxUpdates1_SelectedIndexChanged);
            // 
            // labelInfo6
            // 
            this.labelInfo6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo6.Location = new System.Drawing.Point(71, 96);
            this.labelInfo6.Name = "labelInfo6";
            this.labelInfo6.Size = new System.Drawing.Size(256, 28);
            this.labelInfo6.TabIndex = 2;
            this.labelInfo6.Text = "Automatically download  recommended updates for my computer and install them.";
            // 
            // radioUpdatesAuto
            // 
            this.radioUpdatesAuto.AutoSize = true;
            this.radioUpdatesAuto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioUpdatesAuto.Location = new System.Drawing.Point(18, 73);
            this.radioUpdatesAuto.Name = "radioUpdatesAuto";
            this.radioUpdatesAuto.Size = new System.Drawing.Size(179, 17);
            this.radioUpdatesAuto.TabIndex = 1;
            this.radioUpdatesAuto.Tag = "231a";
            this.radioUpdatesAuto.Text = "Automatic (recommended)";
            this.radioUpdatesAuto.UseVisualStyleBackColor = true;
            this.radioUpdatesAuto.CheckedChanged += new System.EventHandler(this.radioUpdatesAuto_CheckedChanged);
            // 
            // labelInfo5
            // 
            this.labelInfo5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo5.Location = new System.Drawing.Point(46, 20);
            this.labelInfo5.Name = "labelInfo5";
            this.labelInfo5.Size = new System.Drawing.Size(296, 51);
            this.labelInfo5.TabIndex = 0;
            this.labelInfo5.Text = "Windows can regularly check for important updates of operating system and other s" +
                "oftware and install them for you. \r\n";
            // 
            // SubModuleWindowsUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
           this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubModuleWindowsUpdate";
            this.Size = new System.Drawing.Size(384, 500);
            this.Tag = "500";
            this.Load += new System.EventHandler(this.SubModuleWindowsUpdate_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageUpdate.ResumeLayout(false);
            this.groupUpdates.ResumeLayout(false);
            this.groupUpdates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxUpdatesTurnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureUpdatesAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureUpdates)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private TabControl tabControl;
        private TabPage tabPageUpdate;
        private GroupBox groupUpdates;
        private Label labelInfo7;
        private RadioButton radioUpdatesTurnOff;
        private RadioButton radioUpdatesNotify;
        private RadioButton radioUpdatesDownload;
        private ComboBox comboBoxUpdates2;
        private Label labelSpec1;
        private ComboBox comboBoxUpdates1;
        private Label labelInfo6;
        private RadioButton radioUpdatesAuto;
        private Label labelInfo5;
        private IconPictureBox iconPictureUpdates;
        private IconPictureBox iconPictureBoxUpdatesTurnOff;
        private IconPictureBox iconPictureUpdatesAuto;

        /// <summary>
        /// Module's project
        /// </summary>
        Project project;
        /// <summary>
        /// Module's database
        /// </summary>
        t_database database;
        /// <summary>
        /// Module's settings
        /// </summary>
        Settings settings;
        /// <summary>
        /// Module's win configuration module (if any)
        /// </summary>
        winconfig_module moduleWinConfig;
        /// <summary>
        /// Module's win configuration module (if any)
        /// </summary>
        public winconfig_module ModuleWinConfig
        {
            set
            {
                moduleWinConfig = value;
                project = moduleWinConfig.Project;
                database = moduleWinConfig.database;
                settings = moduleWinConfig.settings;
            }
            get
            {
                return moduleWinConfig;
            }
        }
        /// <summary>
        /// This module has been loaded?
        /// </summary>
        bool loaded = false;
        /// <summary>
        /// This module has been initialized?
        /// </summary>
        bool initialized = false;
        /// <summary>
        /// Passes the change of a module's radio button on to the win configuration module
        /// </summary>
        /// <param name="sender">Module's radiobuttons</param>
        /// <param name="e">Event arguments</param>
        void Check(object sender, EventArgs e)
        {
            moduleWinConfig.Check(sender, e);
        }
        /// <summary>
        /// Class constructor
        /// </summary>
        public SubModuleWindowsUpdate()
        {
            InitializeComponent();

            comboBoxUpdates1.SelectedIndex = 0;
            comboBoxUpdates2.SelectedIndex = 3;
            initialized = true;
        }

        private void comboBoxUpdates1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                Registry registry = database.configRegistry.FindByID("231Y");
                project.configRegistryFile.ProcessRegular(registry.Id, registry.TrueReg.Substring(0, registry.TrueReg.Length - 2) + comboBoxUpdates1.SelectedIndex.ToString());
            }
        }

        private void comboBoxUpdates2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initialized)
            {
                char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f' };
                int quotient = comboBoxUpdates2.SelectedIndex / 16;
                int rem = comboBoxUpdates2.SelectedIndex % 16;
                Registry registry = database.configRegistry.FindByID("231X");
                project.configRegistryFile.ProcessRegular(registry.Id, registry.TrueReg.Substring(0, registry.TrueReg.Length - 2) + hexDigits[quotient] + hexDigits[rem]);
            }
        }

        private void SubModuleWindowsUpdate_Load(object sender, EventArgs e)
        {
            if (!loaded)
            {
                loaded = true;
            }
        }

        private void radioUpdatesAuto_CheckedChanged(object sender, EventArgs e)
        {
            Check(sender, e);
            comboBoxUpdates1.Enabled = radioUpdatesAuto.Checked;
            comboBoxUpdates2.Enabled = radioUpdatesAuto.Checked;   
        }

    }
}
