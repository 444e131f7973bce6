/*
 * Provides a three-tab panel (power schemes, hibernation, advanced) that edits the power settings
 * of the project held by a winconfig_module. ModuleWinConfig must be set first, because it caches
 * the project that the handlers write to. InitializeModule then selects the first scheme. Choosing
 * a scheme fetches a scheme object from the project, fills the eight timeout combos from fixed
 * index tables, and runs each combo handler. Each handler converts the selected index to a minute
 * count and stores it as a string on that scheme object. The checkboxes write their flags straight
 * to project.powerSettings.
 */
using System;
using PritaTia.UIlibrary;
using project_class;
using System.Drawing;
using SettingsClass;
using EvdaDex.Modules;
using System.Drawing.Drawing2D;

namespace EvdaDex
{
    public class SubModulePower : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true and it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPagePowerSchemes;
        private System.Windows.Forms.GroupBox groupPowerScheme;
        private System.Windows.Forms.GroupBox groupSettings;
        private System.Windows.Forms.CheckBox checkBoxEnableLaptop;
        private System.Windows.Forms.ComboBox comboStandbyBatteries;
        private System.Windows.Forms.ComboBox comboStandbyPluggedIn;
        private System.Windows.Forms.ComboBox comboHDDBatteries;
        private System.Windows.Forms.ComboBox comboHDDPluggedIn;
        private System.Windows.Forms.ComboBox comboMonitorBatteries;
        private System.Windows.Forms.ComboBox comboMonitorPluggedIn;
        private System.Windows.Forms.Label labelSpec6;
        private System.Windows.Forms.Label labelSpec5;
        private System.Windows.Forms.Label labelSpec4;
        private System.Windows.Forms.Label labelSpec3;
        private System.Windows.Forms.Label labelSpec2;
        private System.Windows.Forms.Label labelSpec1;
        private System.Windows.Forms.GroupBox groupSchemes;
        private System.Windows.Forms.ComboBox comboBoxSchemes;
        private System.Windows.Forms.Label labelInfo1;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.GroupBox groupAdvanced;
        private System.Windows.Forms.CheckBox checkBoxPromtForPassword;
        private System.Windows.Forms.CheckBox checkBoxShowInTray;
        private System.Windows.Forms.Label labelInfo2;
        private System.Windows.Forms.GroupBox groupPowerButtons;
        private System.Windows.Forms.ComboBox comboBoxSleepButton;
        private System.Windows.Forms.Label labelSpec9;
        private System.Windows.Forms.ComboBox comboBoxPowerButton;
        private System.Windows.Forms.Label labelSpec8;
        private System.Windows.Forms.TabPage tabPageHibernation;
        private System.Windows.Forms.CheckBox checkBoxEnableHibernation;
        private System.Windows.Forms.GroupBox groupBoxHibernation;
        private System.Windows.Forms.Label labelHibernate;
        private IconPictureBox iconPictureHibernation;
        private System.Windows.Forms.Label labelSpec7;
        private System.Windows.Forms.ComboBox comboHibernatePluggedIn;
        private System.Windows.Forms.ComboBox comboHibernateBatteries;
        private System.Windows.Forms.Panel panelPluggedIn;
        private System.Windows.Forms.Panel panelBatteries;
        private IconPictureBox iconPicturePower;
        private IconPictureBox iconPictureBatteries;
        private IconPictureBox iconPicturePluggedIn;
        private IconPictureBox iconPictureAdvanced;
        #region Component Designer
        //Required by the Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tabs and sets the initial state: the battery panel is hidden, both hibernate
        /// combos are disabled, and the power-button group is hidden. It also wires every change
        /// handler that is used below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModulePower));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePowerSchemes = new System.Windows.Forms.TabPage();
            this.groupPowerScheme = new System.Windows.Forms.GroupBox();
            this.iconPicturePower = new EvdaDex.IconPictureBox();
            this.groupSchemes = new System.Windows.Forms.GroupBox();
            this.comboBoxSchemes = new System.Windows.Forms.ComboBox();
            this.groupSettings = new System.Windows.Forms.GroupBox();
            this.labelSpec7 = new System.Windows.Forms.Label();
            this.checkBoxEnableLaptop = new System.Windows.Forms.CheckBox();
            this.labelSpec6 = new System.Windows.Forms.Label();
            this.labelSpec5 = new System.Windows.Forms.Label();
            this.labelSpec4 = new System.Windows.Forms.Label();
            this.labelSpec1 = new System.Windows.Forms.Label();
            this.panelBatteries = new System.Windows.Forms.Panel();
            this.iconPictureBatteries = new EvdaDex.IconPictureBox();
            this.labelSpec3 = new System.Windows.Forms.Label();
            this.comboMonitorBatteries = new System.Windows.Forms.ComboBox();
            this.comboHibernateBatteries = new System.Windows.Forms.ComboBox();
            this.comboHDDBatteries = new System.Windows.Forms.ComboBox();
            this.comboStandbyBatteries = new System.Windows.Forms.ComboBox();
            this.panelPluggedIn = new System.Windows.Forms.Panel();
            this.iconPicturePluggedIn = new EvdaDex.IconPictureBox();
            this.labelSpec2 = new System.Windows.Forms.Label();
            this.comboMonitorPluggedIn = new System.Windows.Forms.ComboBox();
            this.comboHibernatePluggedIn = new System.Windows.Forms.ComboBox();
            this.comboHDDPluggedIn = new System.Windows.Forms.ComboBox();
            this.comboStandbyPluggedIn = new System.Windows.Forms.ComboBox();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.tabPageHibernation = new System.Windows.Forms.TabPage();
            this.iconPictureHibernation = new EvdaDex.IconPictureBox();
            this.labelHibernate = new System.Windows.Forms.Label();
            this.groupBoxHibernation = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableHibernation = new System.Windows.Forms.CheckBox();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.groupAdvanced = new System.Windows.Forms.GroupBox();
            this.iconPictureAdvanced = new EvdaDex.IconPictureBox();
            this.checkBoxPromtForPassword = new System.Windows.Forms.CheckBox();
            this.checkBoxShowInTray = new System.Windows.Forms.CheckBox();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.groupPowerButtons = new System.Windows.Forms.GroupBox();
            this.comboBoxSleepButton = new System.Windows.Forms.ComboBox();
            this.labelSpec9 = new System.Windows.Forms.Label();
            this.comboBoxPowerButton = new System.Windows.Forms.ComboBox();
            this.labelSpec8 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPagePowerSchemes.SuspendLayout();
            this.groupPowerScheme.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicturePower)).BeginInit();
            this.groupSchemes.SuspendLayout();
            this.groupSettings.SuspendLayout();
            this.panelBatteries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBatteries)).BeginInit();
            this.panelPluggedIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicturePluggedIn)).BeginInit();
            this.tabPageHibernation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureHibernation)).BeginInit();
            this.groupBoxHibernation.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.groupAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureAdvanced)).BeginInit();
            this.groupPowerButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPagePowerSchemes);
            this.tabControl.Controls.Add(this.tabPageHibernation);
            this.tabControl.Controls.Add(this.tabPageAdvanced);
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 435);
            this.tabControl.TabIndex = 0;
            // 
            // tabPagePowerSchemes
            // 
            this.tabPagePowerSchemes.Controls.Add(this.groupPowerScheme);
            this.tabPagePowerSchemes.Location = new System.Drawing.Point(4, 22);
            this.tabPagePowerSchemes.Name = "tabPagePowerSchemes";
            this.tabPagePowerSchemes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePowerSchemes.Size = new System.Drawing.Size(370, 409);
            this.tabPagePowerSchemes.TabIndex = 0;
            this.tabPagePowerSchemes.Text = "Power Schemes";
            this.tabPagePowerSchemes.UseVisualStyleBackColor = true;
            // 
            // groupPowerScheme
            // 
            this.groupPowerScheme.Controls.Add(this.iconPicturePower);
            this.groupPowerScheme.Controls.Add(this.groupSchemes);
            this.groupPowerScheme.Controls.Add(this.groupSettings);
            this.groupPowerScheme.Controls.Add(this.labelInfo1);
            this.groupPowerScheme.Location = new System.Drawing.Point(2, 6);
            this.groupPowerScheme.Name = "groupPowerScheme";
            this.groupPowerScheme.Size = new System.Drawing.Size(365, 398);
            this.groupPowerScheme.TabIndex = 0;
            this.groupPowerScheme.TabStop = false;
            this.groupPowerScheme.Text = "Power Scheme Management";
            // 
            // iconPicturePower
            // 
            this.iconPicturePower.Image = ((System.Drawing.Image)(resources.GetObject("iconPicturePower.Image")));
            this.iconPicturePower.Index = 13;
            this.iconPicturePower.LargeIcon = true;
            this.iconPicturePower.Location = new System.Drawing.Point(7, 20);
            this.iconPicturePower.Name = "iconPicturePower";
            this.iconPicturePower.Size = new System.Drawing.Size(32, 32);
            this.iconPicturePower.TabIndex = 3;
            this.iconPicturePower.TabStop = false;
            // 
            // groupSchemes
            // 
            this.groupSchemes.Controls.Add(this.comboBoxSchemes);
            this.groupSchemes.Location = new System.Drawing.Point(7, 67);
            this.groupSchemes.Name = "groupSchemes";
            this.groupSchemes.Size = new System.Drawing.Size(352, 81);
            this.groupSchemes.TabIndex = 1;
            this.groupSchemes.TabStop = false;
            this.groupSchemes.Text = "Power Schemes";
            // 
            // comboBoxSchemes
            // 
            this.comboBoxSchemes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxSchemes.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxSchemes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchemes.FormattingEnabled = true;
            this.comboBoxSchemes.Items.AddRange(new object[] {
            "Home/Office Desk",
            "Portable/Laptop",
            "Presentation",
            "Always On",
            "Minimal Power Management",
            "Max Battery"});
            this.comboBoxSchemes.Location = new System.Drawing.Point(6, 20);
            this.comboBoxSchemes.Name = "comboBoxSchemes";
            this.comboBoxSchemes.Size = new System.Drawing.Size(338, 21);
            this.comboBoxSchemes.TabIndex = 0;
            this.comboBoxSchemes.Tag = "S35";
            this.comboBoxSchemes.SelectedIndexChanged += new System.EventHandler(this.comboBoxSchemes_SelectedIndexChanged);
            // 
            // groupSettings
            // 
            this.groupSettings.Controls.Add(this.labelSpec7);
            this.groupSettings.Controls.Add(this.checkBoxEnableLaptop);
            this.groupSettings.Controls.Add(this.labelSpec6);
            this.groupSettings.Controls.Add(this.labelSpec5);
            this.groupSettings.Controls.Add(this.labelSpec4);
            this.groupSettings.Controls.Add(this.labelSpec1);
            this.groupSettings.Controls.Add(this.panelBatteries);
            this.groupSettings.Controls.Add(this.panelPluggedIn);
            this.groupSettings.Location = new System.Drawing.Point(7, 154);
            this.groupSettings.Name = "groupSettings";
            this.groupSettings.Size = new System.Drawing.Size(352, 237);
            this.groupSettings.TabIndex = 2;
            this.groupSettings.TabStop = false;
            this.groupSettings.Text = "Settings for Powerscheme";
            // 
            // labelSpec7
            // 
            this.labelSpec7.AutoSize = true;
            this.labelSpec7.Location = new System.Drawing.Point(48, 201);
            this.labelSpec7.Name = "labelSpec7";
            this.labelSpec7.Size = new System.Drawing.Size(58, 13);
            this.labelSpec7.TabIndex = 6;
            this.labelSpec7.Text = "Hibernate:";
            // 
            // checkBoxEnableLaptop
            // 
            this.checkBoxEnableLaptop.AutoSize = true;
            this.checkBoxEnableLaptop.Location = new System.Drawing.Point(7, 19);
            this.checkBoxEnableLaptop.Name = "checkBoxEnableLaptop";
            this.checkBoxEnableLaptop.Size = new System.Drawing.Size(146, 17);
            this.checkBoxEnableLaptop.TabIndex = 0;
            this.checkBoxEnableLaptop.Tag = "S36";
            this.checkBoxEnableLaptop.Text = "Enable laptop extensions";
            this.checkBoxEnableLaptop.UseVisualStyleBackColor = true;
            this.checkBoxEnableLaptop.CheckedChanged += new System.EventHandler(this.checkBoxEnableLaptop_CheckedChanged);
            // 
            // labelSpec6
            // 
            this.labelSpec6.AutoSize = true;
            this.labelSpec6.Location = new System.Drawing.Point(18, 174);
            this.labelSpec6.Name = "labelSpec6";
            this.labelSpec6.Size = new System.Drawing.Size(88, 13);
            this.labelSpec6.TabIndex = 5;
            this.labelSpec6.Text = "System standby:";
            // 
            // labelSpec5
            // 
            this.labelSpec5.AutoSize = true;
            this.labelSpec5.Location = new System.Drawing.Point(7, 120);
            this.labelSpec5.Name = "labelSpec5";
            this.labelSpec5.Size = new System.Drawing.Size(101, 13);
            this.labelSpec5.TabIndex = 4;
            this.labelSpec5.Text = "Turn off hard disks:";
            // 
            // labelSpec4
            // 
            this.labelSpec4.AutoSize = true;
            this.labelSpec4.Location = new System.Drawing.Point(19, 89);
            this.labelSpec4.Name = "labelSpec4";
            this.labelSpec4.Size = new System.Drawing.Size(89, 13);
            this.labelSpec4.TabIndex = 3;
            this.labelSpec4.Text = "Turn off monitor:";
            // 
            // labelSpec1
            // 
            this.labelSpec1.AutoSize = true;
            this.labelSpec1.Location = new System.Drawing.Point(7, 50);
            this.labelSpec1.Name = "labelSpec1";
            this.labelSpec1.Size = new System.Drawing.Size(99, 13);
            this.labelSpec1.TabIndex = 1;
            this.labelSpec1.Text = "When Computer is:";
            // 
            // panelBatteries
            // 
            this.panelBatteries.Controls.Add(this.iconPictureBatteries);
            this.panelBatteries.Controls.Add(this.labelSpec3);
            this.panelBatteries.Controls.Add(this.comboMonitorBatteries);
            this.panelBatteries.Controls.Add(this.comboHibernateBatteries);
            this.panelBatteries.Controls.Add(this.comboHDDBatteries);
            this.panelBatteries.Controls.Add(this.comboStandbyBatteries);
            this.panelBatteries.Location = new System.Drawing.Point(229, 38);
            this.panelBatteries.Name = "panelBatteries";
            this.panelBatteries.Size = new System.Drawing.Size(116, 193);
            this.panelBatteries.TabIndex = 7;
            this.panelBatteries.Visible = false;
            // 
            // iconPictureBatteries
            // 
            this.iconPictureBatteries.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBatteries.Image")));
            this.iconPictureBatteries.Index = 117;
            this.iconPictureBatteries.LargeIcon = true;
            this.iconPictureBatteries.Location = new System.Drawing.Point(11, 3);
            this.iconPictureBatteries.Name = "iconPictureBatteries";
            this.iconPictureBatteries.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBatteries.TabIndex = 22;
            this.iconPictureBatteries.TabStop = false;
            // 
            // labelSpec3
            // 
            this.labelSpec3.Location = new System.Drawing.Point(49, 5);
            this.labelSpec3.Name = "labelSpec3";
            this.labelSpec3.Size = new System.Drawing.Size(65, 32);
            this.labelSpec3.TabIndex = 0;
            this.labelSpec3.Text = "Running on batteries";
            // 
            // comboMonitorBatteries
            // 
            this.comboMonitorBatteries.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboMonitorBatteries.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboMonitorBatteries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonitorBatteries.FormattingEnabled = true;
            this.comboMonitorBatteries.Items.AddRange(new object[] {
            "never",
            "after 1 min",
            "after 2 mins",
            "after 3 mins",
            "after 5 mins",
            "after 10 mins",
            "after 15 mins",
            "after 20 mins",
            "after 25 mins",
            "after 30 mins",
            "after 45 mins",
            "after 1 hour",
            "after 2 hours",
            "after 3 hours",
            "after 4 hours",
            "after 5 hours"});
            this.comboMonitorBatteries.Location = new System.Drawing.Point(3, 49);
            this.comboMonitorBatteries.Name = "comboMonitorBatteries";
            this.comboMonitorBatteries.Size = new System.Drawing.Size(111, 21);
            this.comboMonitorBatteries.TabIndex = 1;
            this.comboMonitorBatteries.Tag = "S41";
            this.comboMonitorBatteries.SelectedIndexChanged += new System.EventHandler(this.comboMonitorBatteries_SelectedIndexChanged);
            // 
            // comboHibernateBatteries
            // 
            this.comboHibernateBatteries.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboHibernateBatteries.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboHibernateBatteries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHibernateBatteries.Enabled = false;
            this.comboHibernateBatteries.FormattingEnabled = true;
            this.comboHibernateBatteries.Items.AddRange(new object[] {
            "never",
            "after 1 min",
            "after 2 min",
            "after 3 min",
            "after 5 min",
            "after 10 min",
            "after 15 min",
            "after 20 min",
            "after 25 min",
            "after 30 min",
            "after 45 min",
            "after 1 hour",
            "after 2 hours",
            "after 3 hours",
            "after 4 hours",
            "after 5 hours",
            "after 6 hours"});
            this.comboHibernateBatteries.Location = new System.Drawing.Point(3, 159);
            this.comboHibernateBatteries.Name = "comboHibernateBatteries";
            this.comboHibernateBatteries.Size = new System.Drawing.Size(111, 21);
            this.comboHibernateBatteries.TabIndex = 4;
            this.comboHibernateBatteries.Tag = "S44";
            this.comboHibernateBatteries.SelectedIndexChanged += new System.EventHandler(this.comboHibernateBatteries_SelectedIndexChanged);
            // 
            // comboHDDBatteries
            // 
            this.comboHDDBatteries.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboHDDBatteries.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboHDDBatteries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHDDBatteries.FormattingEnabled = true;
            this.comboHDDBatteries.Items.AddRange(new object[] {
            "never",
            "after 3 mins",
            "after 5 mins",
            "after 10 mins",
            "after 15 mins",
            "after 20 mins",
            "after 25 mins",
            "after 30 mins",
            "after 45 mins",
            "after 1 hour",
            "after 2 hours",
            "after 3 hours",
            "after 4 hours",
            "after 5 hours"});
            this.comboHDDBatteries.Location = new System.Drawing.Point(3, 78);
            this.comboHDDBatteries.Name = "comboHDDBatteries";
            this.comboHDDBatteries.Size = new System.Drawing.Size(111, 21);
            this.comboHDDBatteries.TabIndex = 2;
            this.comboHDDBatteries.Tag = "S42";
            this.comboHDDBatteries.SelectedIndexChanged += new System.EventHandler(this.comboHDDBatteries_SelectedIndexChanged);
            // 
            // comboStandbyBatteries
            // 
            this.comboStandbyBatteries.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboStandbyBatteries.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboStandbyBatteries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStandbyBatteries.FormattingEnabled = true;
            this.comboStandbyBatteries.Items.AddRange(new object[] {
            "never",
            "after 1 min",
            "after 2 mins",
            "after 3 mins",
            "after 5 mins",
            "after 10 mins",
            "after 15 mins",
            "after 20 mins",
            "after 25 mins",
            "after 30 mins",
            "after 45 mins",
            "after 1 hour",
            "after 2 hours",
            "after 3 hours",
            "after 4 hours",
            "after 5 hours"});
            this.comboStandbyBatteries.Location = new System.Drawing.Point(3, 132);
            this.comboStandbyBatteries.Name = "comboStandbyBatteries";
            this.comboStandbyBatteries.Size = new System.Drawing.Size(111, 21);
            this.comboStandbyBatteries.TabIndex = 3;
            this.comboStandbyBatteries.Tag = "S43";
            this.comboStandbyBatteries.SelectedIndexChanged += new System.EventHandler(this.comboStandbyBatteries_SelectedIndexChanged);
            // 
            // panelPluggedIn
            // 
            this.panelPluggedIn.Controls.Add(this.iconPicturePluggedIn);
            this.panelPluggedIn.Controls.Add(this.labelSpec2);
            this.panelPluggedIn.Controls.Add(this.comboMonitorPluggedIn);
            this.panelPluggedIn.Controls.Add(this.comboHibernatePluggedIn);
            this.panelPluggedIn.Controls.Add(this.comboHDDPluggedIn);
            this.panelPluggedIn.Controls.Add(this.comboStandbyPluggedIn);
            this.panelPluggedIn.Location = new System.Drawing.Point(108, 38);
            this.panelPluggedIn.Name = "panelPluggedIn";
            this.panelPluggedIn.Size = new System.Drawing.Size(238, 193);
            this.panelPluggedIn.TabIndex = 2;
            // 
            // iconPicturePluggedIn
            // 
            this.iconPicturePluggedIn.Image = ((System.Drawing.Image)(resources.GetObject("iconPicturePluggedIn.Image")));
            this.iconPicturePluggedIn.Index = 118;
            this.iconPicturePluggedIn.LargeIcon = true;
            this.iconPicturePluggedIn.Location = new System.Drawing.Point(12, 4);
            this.iconPicturePluggedIn.Name = "iconPicturePluggedIn";
            this.iconPicturePluggedIn.Size = new System.Drawing.Size(32, 32);
            this.iconPicturePluggedIn.TabIndex = 21;
            this.iconPicturePluggedIn.TabStop = false;
            // 
            // labelSpec2
            // 
            this.labelSpec2.AutoSize = true;
            this.labelSpec2.Location = new System.Drawing.Point(55, 11);
            this.labelSpec2.Name = "labelSpec2";
            this.labelSpec2.Size = new System.Drawing.Size(58, 13);
            this.labelSpec2.TabIndex = 0;
            this.labelSpec2.Text = "Plugged In";
            // 
            // comboMonitorPluggedIn
            // 
            this.comboMonitorPluggedIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboMonitorPluggedIn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboMonitorPluggedIn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboMonitorPluggedIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonitorPluggedIn.FormattingEnabled = true;
            this.comboMonitorPluggedIn.Items.AddRange(new object[] {
            "never",
            "after 1 min",
            "after 2 mins",
            "after 3 mins",
            "after 5 mins",
            "after 10 mins",
            "after 15 mins",
            "after 20 mins",
            "after 25 mins",
            "after 30 mins",
            "after 45 mins",
            "after 1 hour",
            "after 2 hours",
            "after 3 hours",
            "after 4 hours",
            "after 5 hours"});
            this.comboMonitorPluggedIn.Location = new System.Drawing.Point(2, 49);
            this.comboMonitorPluggedIn.Name = "comboMonitorPluggedIn";
            this.comboMonitorPluggedIn.Size = new System.Drawing.Size(233, 21);
            this.comboMonitorPluggedIn.TabIndex = 1;
            this.comboMonitorPluggedIn.Tag = "S37";
            this.comboMonitorPluggedIn.SelectedIndexChanged += new System.EventHandler(this.comboMonitorPluggedIn_SelectedIndexChanged);
            // 
            // comboHibernatePluggedIn
            // 
            this.comboHibernatePluggedIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboHibernatePluggedIn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboHibernatePluggedIn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboHibernatePluggedIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHibernatePluggedIn.Enabled = false;
            this.comboHibernatePluggedIn.FormattingEnabled = true;
            this.comboHibernatePluggedIn.Items.AddRange(new object[] {
            "never",
            "after 1 min",
            "after 2 min",
            "after 3 min",
            "after 5 min",
            "after 10 min",
            "after 15 min",
            "after 20 min",
            "after 25 min",
            "after 30 min",
            "after 45 min",
            "after 1 hour",
            "after 2 hours",
            "after 3 hours",
            "after 4 hours",
            "after 5 hours",
            "after 6 hours"});
            this.comboHibernatePluggedIn.Location = new System.Drawing.Point(2, 159);
            this.comboHibernatePluggedIn.Name = "comboHibernatePluggedIn";
            this.comboHibernatePluggedIn.Size = new System.Drawing.Size(233, 21);
            this.comboHibernatePluggedIn.TabIndex = 4;
            this.comboHibernatePluggedIn.Tag = "S40";
            this.comboHibernatePluggedIn.SelectedIndexChanged += new System.EventHandler(this.comboHibernatePluggedIn_SelectedIndexChanged);
            // 
            // comboHDDPluggedIn
            // 
            this.comboHDDPluggedIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboHDDPluggedIn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboHDDPluggedIn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboHDDPluggedIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHDDPluggedIn.FormattingEnabled = true;
            this.comboHDDPluggedIn.Items.AddRange(new object[] {
            "never",
            "after 3 mins",
            "after 5 mins",
            "after 10 mins",
            "after 15 mins",
            "after 20 mins",
            "after 25 mins",
            "after 30 mins",
            "after 45 mins",
            "after 1 hour",
            "after 2 hours",
            "after 3 hours",
            "after 4 hours",
            "after 5 hours"});
            this.comboHDDPluggedIn.Location = new System.Drawing.Point(2, 78);
            this.comboHDDPluggedIn.Name = "comboHDDPluggedIn";
            this.comboHDDPluggedIn.Size = new System.Drawing.Size(233, 21);
            this.comboHDDPluggedIn.TabIndex = 2;
            this.comboHDDPluggedIn.Tag = "S38";
            this.comboHDDPluggedIn.SelectedIndexChanged += new System.EventHandler(this.comboHDDPluggedIn_SelectedIndexChanged);
            // 
            // comboStandbyPluggedIn
            // 
            this.comboStandbyPluggedIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboStandbyPluggedIn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboStandbyPluggedIn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboStandbyPluggedIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStandbyPluggedIn.FormattingEnabled = true;
            this.comboStandbyPluggedIn.Items.AddRange(new object[] {
            "never",
            "after 1 min",
            "after 2 mins",
            "after 3 mins",
            "after 5 mins",
            "after 10 mins",
            "after 15 mins",
            "after 20 mins",
            "after 25 mins",
            "after 30 mins",
            "after 45 mins",
            "after 1 hour",
            "after 2 hours",
            "after 3 hours",
            "after 4 hours",
            "after 5 hours"});
            this.comboStandbyPluggedIn.Location = new System.Drawing.Point(2, 132);
            this.comboStandbyPluggedIn.Name = "comboStandbyPluggedIn";
            this.comboStandbyPluggedIn.Size = new System.Drawing.Size(233, 21);
            this.comboStandbyPluggedIn.TabIndex = 3;
            this.comboStandbyPluggedIn.Tag = "S39";
            this.comboStandbyPluggedIn.SelectedIndexChanged += new System.EventHandler(this.comboStandbyPluggedIn_SelectedIndexChanged);
            // 
            // labelInfo1
            // 
            this.labelInfo1.Location = new System.Drawing.Point(45, 20);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(307, 49);
            this.labelInfo1.TabIndex = 0;
            this.labelInfo1.Text = "Select the powerscheme with the most appropriate setting for your computer or cre" +
                "ate your custom scheme using the new scheme button. ";
            // 
            // tabPageHibernation
            // 
            this.tabPageHibernation.Controls.Add(this.iconPictureHibernation);
            this.tabPageHibernation.Controls.Add(this.labelHibernate);
            this.tabPageHibernation.Controls.Add(this.groupBoxHibernation);
            this.tabPageHibernation.Location = new System.Drawing.Point(4, 22);
            this.tabPageHibernation.Name = "tabPageHibernation";
            this.tabPageHibernation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHibernation.Size = new System.Drawing.Size(370, 409);
            this.tabPageHibernation.TabIndex = 2;
            this.tabPageHibernation.Text = "Hibernation";
            this.tabPageHibernation.UseVisualStyleBackColor = true;
            // 
            // iconPictureHibernation
            // 
            this.iconPictureHibernation.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureHibernation.Image")));
            this.iconPictureHibernation.Index = 16;
            this.iconPictureHibernation.LargeIcon = true;
            this.iconPictureHibernation.Location = new System.Drawing.Point(8, 23);
            this.iconPictureHibernation.Name = "iconPictureHibernation";
            this.iconPictureHibernation.Size = new System.Drawing.Size(32, 32);
            this.iconPictureHibernation.TabIndex = 21;
            this.iconPictureHibernation.TabStop = false;
            // 
            // labelHibernate
            // 
            this.labelHibernate.Location = new System.Drawing.Point(48, 13);
            this.labelHibernate.Name = "labelHibernate";
            this.labelHibernate.Size = new System.Drawing.Size(311, 64);
            this.labelHibernate.TabIndex = 0;
            this.labelHibernate.Text = "When your computer hibernates, it stores whatever it has in memory on your hard d" +
                "isk and then shuts down. When your computer comes out of hibernation, it returns" +
                " to its previous state.";
            // 
            // groupBoxHibernation
            // 
            this.groupBoxHibernation.Controls.Add(this.checkBoxEnableHibernation);
            this.groupBoxHibernation.Location = new System.Drawing.Point(9, 80);
            this.groupBoxHibernation.Name = "groupBoxHibernation";
            this.groupBoxHibernation.Size = new System.Drawing.Size(352, 51);
            this.groupBoxHibernation.TabIndex = 1;
            this.groupBoxHibernation.TabStop = false;
            this.groupBoxHibernation.Text = "Hibernate";
            // 
            // checkBoxEnableHibernation
            // 
            this.checkBoxEnableHibernation.AutoSize = true;
            this.checkBoxEnableHibernation.Location = new System.Drawing.Point(8, 20);
            this.checkBoxEnableHibernation.Name = "checkBoxEnableHibernation";
            this.checkBoxEnableHibernation.Size = new System.Drawing.Size(166, 17);
            this.checkBoxEnableHibernation.TabIndex = 0;
            this.checkBoxEnableHibernation.Tag = "S45";
            this.checkBoxEnableHibernation.Text = "Enable Computer Hibernation";
            this.checkBoxEnableHibernation.UseVisualStyleBackColor = true;
            this.checkBoxEnableHibernation.CheckedChanged += new System.EventHandler(this.checkBoxEnableHibernation_CheckedChanged);
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.groupAdvanced);
            this.tabPageAdvanced.Controls.Add(this.groupPowerButtons);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvanced.Size = new System.Drawing.Size(370, 409);
            this.tabPageAdvanced.TabIndex = 1;
            this.tabPageAdvanced.Text = "Advanced Settings";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // groupAdvanced
            // 
            this.groupAdvanced.Controls.Add(this.iconPictureAdvanced);
            this.groupAdvanced.Controls.Add(this.checkBoxPromtForPassword);
            this.groupAdvanced.Controls.Add(this.checkBoxShowInTray);
            this.groupAdvanced.Controls.Add(this.labelInfo2);
            this.groupAdvanced.Location = new System.Drawing.Point(2, 6);
            this.groupAdvanced.Name = "groupAdvanced";
            this.groupAdvanced.Size = new System.Drawing.Size(365, 121);
            this.groupAdvanced.TabIndex = 0;
            this.groupAdvanced.TabStop = false;
            this.groupAdvanced.Text = "Advanced Settings";
            // 
            // iconPictureAdvanced
            // 
            this.iconPictureAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureAdvanced.Image")));
            this.iconPictureAdvanced.Index = 13;
            this.iconPictureAdvanced.LargeIcon = true;
            this.iconPictureAdvanced.Location = new System.Drawing.Point(7, 20);
            this.iconPictureAdvanced.Name = "iconPictureAdvanced";
            this.iconPictureAdvanced.Size = new System.Drawing.Size(32, 32);
            this.iconPictureAdvanced.TabIndex = 9;
            this.iconPictureAdvanced.TabStop = false;
            // 
            // checkBoxPromtForPassword
            // 
            this.checkBoxPromtForPassword.AutoSize = true;
            this.checkBoxPromtForPassword.Location = new System.Drawing.Point(27, 94);
            this.checkBoxPromtForPassword.Name = "checkBoxPromtForPassword";
            this.checkBoxPromtForPassword.Size = new System.Drawing.Size(313, 17);
            this.checkBoxPromtForPassword.TabIndex = 2;
            this.checkBoxPromtForPassword.Tag = "S47";
            this.checkBoxPromtForPassword.Text = "Prompt for password when computer resumes from standby";
            this.checkBoxPromtForPassword.UseVisualStyleBackColor = true;
            this.checkBoxPromtForPassword.CheckedChanged += new System.EventHandler(this.checkBoxPromtForPassword_CheckedChanged);
            // 
            // checkBoxShowInTray
            // 
            this.checkBoxShowInTray.AutoSize = true;
            this.checkBoxShowInTray.Location = new System.Drawing.Point(27, 71);
            this.checkBoxShowInTray.Name = "checkBoxShowInTray";
            this.checkBoxShowInTray.Size = new System.Drawing.Size(224, 17);
            this.checkBoxShowInTray.TabIndex = 1;
            this.checkBoxShowInTray.Tag = "S46";
            this.checkBoxShowInTray.Text = "Show Power Management Icon in systray";
            this.checkBoxShowInTray.UseVisualStyleBackColor = true;
            this.checkBoxShowInTray.CheckedChanged += new System.EventHandler(this.checkBoxShowInTray_CheckedChanged);
            // 
            // labelInfo2
            // 
            this.labelInfo2.Location = new System.Drawing.Point(45, 20);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(307, 44);
            this.labelInfo2.TabIndex = 0;
            this.labelInfo2.Text = "Select the power saving settings here. Enable the Power Management button in sys" +
                "tray when using laptop, for easy access to power schemes.";
            // 
            // groupPowerButtons
            // 
            this.groupPowerButtons.Controls.Add(this.comboBoxSleepButton);
            this.groupPowerButtons.Controls.Add(this.labelSpec9);
            this.groupPowerButtons.Controls.Add(this.comboBoxPowerButton);
            this.groupPowerButtons.Controls.Add(this.labelSpec8);
            this.groupPowerButtons.Location = new System.Drawing.Point(2, 133);
            this.groupPowerButtons.Name = "groupPowerButtons";
            this.groupPowerButtons.Size = new System.Drawing.Size(365, 117);
            this.groupPowerButtons.TabIndex = 1;
            this.groupPowerButtons.TabStop = false;
            this.groupPowerButtons.Text = "Power Buttons";
            this.groupPowerButtons.Visible = false;
            // 
            // comboBoxSleepButton
            // 
            this.comboBoxSleepButton.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxSleepButton.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxSleepButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSleepButton.FormattingEnabled = true;
            this.comboBoxSleepButton.Items.AddRange(new object[] {
            "Shut Down",
            "Stand By"});
            this.comboBoxSleepButton.Location = new System.Drawing.Point(9, 83);
            this.comboBoxSleepButton.Name = "comboBoxSleepButton";
            this.comboBoxSleepButton.Size = new System.Drawing.Size(350, 21);
            this.comboBoxSleepButton.TabIndex = 3;
            this.comboBoxSleepButton.Tag = "S49";
            // 
            // labelSpec9
            // 
            this.labelSpec9.AutoSize = true;
            this.labelSpec9.Location = new System.Drawing.Point(6, 67);
            this.labelSpec9.Name = "labelSpec9";
            this.labelSpec9.Size = new System.Drawing.Size(237, 13);
            this.labelSpec9.TabIndex = 2;
            this.labelSpec9.Text = "When I press the sleep button on my computer:";
            // 
            // comboBoxPowerButton
            // 
            this.comboBoxPowerButton.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxPowerButton.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPowerButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPowerButton.FormattingEnabled = true;
            this.comboBoxPowerButton.Items.AddRange(new object[] {
            "Shut Down",
            "Stand By"});
            this.comboBoxPowerButton.Location = new System.Drawing.Point(9, 33);
            this.comboBoxPowerButton.Name = "comboBoxPowerButton";
            this.comboBoxPowerButton.Size = new System.Drawing.Size(350, 21);
            this.comboBoxPowerButton.TabIndex = 1;
            this.comboBoxPowerButton.Tag = "S48";
            // 
            // labelSpec8
            // 
            this.labelSpec8.AutoSize = true;
            this.labelSpec8.Location = new System.Drawing.Point(6, 17);
            this.labelSpec8.Name = "labelSpec8";
            this.labelSpec8.Size = new System.Drawing.Size(242, 13);
            this.labelSpec8.TabIndex = 0;
            this.labelSpec8.Text = "When I press the power button on my computer:";
            // 
            // SubModulePower
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubModulePower";
            this.Size = new System.Drawing.Size(383, 440);
            this.Tag = "440";
            this.Load += new System.EventHandler(this.SubModulePower_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPagePowerSchemes.ResumeLayout(false);
            this.groupPowerScheme.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPicturePower)).EndInit();
            this.groupSchemes.ResumeLayout(false);
            this.groupSettings.ResumeLayout(false);
            this.groupSettings.PerformLayout();
            this.panelBatteries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBatteries)).EndInit();
            this.panelPluggedIn.ResumeLayout(false);
            this.panelPluggedIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicturePluggedIn)).EndInit();
            this.tabPageHibernation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureHibernation)).EndInit();
            this.groupBoxHibernation.ResumeLayout(false);
            this.groupBoxHibernation.PerformLayout();
            this.tabPageAdvanced.ResumeLayout(false);
            this.groupAdvanced.ResumeLayout(false);
            this.groupAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureAdvanced)).EndInit();
            this.groupPowerButtons.ResumeLayout(false);
            this.groupPowerButtons.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private project_class.Project project;
        private Database.t_database database;
        private SettingsClass.Settings settings;

        private winconfig_module moduleWinConfig;
        /// <summary>
        /// Setting this also caches the module's Project, database and settings, so it must be
        /// assigned a non-null module before any handler that touches project runs.
        /// </summary>
        public winconfig_module ModuleWinConfig
        {
            get { return moduleWinConfig; }
            set
            {
                moduleWinConfig = value;
                project = moduleWinConfig.Project;
                database = moduleWinConfig.database;
                settings = moduleWinConfig.settings;
            }
        }

        private void Check(object sender, EventArgs e)
        {
            // Forwards any sender and event args unchanged to the module's own Check.
            moduleWinConfig.Check(sender, e);
        }

        private bool loaded;
        /// <summary>
        /// Set to true by InitializeModule or on the first Load event; never reset to false here.
        /// </summary>
        public bool Loaded
        {
            get { return loaded; }
            set { loaded = value; }
        }

        /// <summary>
        /// Replaced on every scheme selection by the object GetPowerScheme returns; the timeout
        /// handlers write into whichever object this holds at that moment.
        /// </summary>
        project_class.Project.PowerSettings.PowerScheme scheme = new project_class.Project.PowerSettings.PowerScheme();
        public SubModulePower()
        {
            InitializeComponent();
            // Power button starts on "Shut Down" (index 0) and sleep button on "Stand By" (index
            // 1). These two combos have no change handlers.
            comboBoxPowerButton.SelectedIndex = 0;
            comboBoxSleepButton.SelectedIndex = 1;
        }

        public void InitializeModule()
        {
            // SelectedIndex starts at -1, so this changes it and fires
            // comboBoxSchemes_SelectedIndexChanged, which loads the first scheme's defaults;
            // project must already be cached.
            comboBoxSchemes.SelectedIndex = 0;
            loaded = true;
        }

        private void comboBoxSchemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In design mode the whole body is skipped.
            if (!this.DesignMode)
            {
                // Rows follow the scheme combo's order. Columns are plugged-in combo indices for
                // monitor, hard disk, standby and hibernate, in that order.
                int[,] ppMonitor = new int[,]
				{
					{7,0,0,0},
					{6,7,7,5},
					{0,0,0,0},
					{7,0,0,0},
					{6,0,0,0},
					{6,0,7,10}
				};

                // Same layout as ppMonitor, but holding the battery combo indices.
                int[,] ppBatteries = new int[,]
				{
					{4,3,4,7},
					{4,2,4,4},
					{0,2,6,12},
					{6,7,0,0},
					{4,4,4,13},
					{1,1,2,11}
				};

                // Localized labels for the 14 hibernate choices, from never to 3 hours; they
                // replace the designer's 17 items.
                string[] ppItems = new string[]
				{
					LocalizationManager.GetString("smPow_never"),
					LocalizationManager.GetString("smPow_1m"),
					LocalizationManager.GetString("smPow_2m"),
					LocalizationManager.GetString("smPow_3m"),
					LocalizationManager.GetString("smPow_5m"),
					LocalizationManager.GetString("smPow_10m"),
					LocalizationManager.GetString("smPow_15m"),
					LocalizationManager.GetString("smPow_20m"),
					LocalizationManager.GetString("smPow_25m"),
					LocalizationManager.GetString("smPow_30m"),
					LocalizationManager.GetString("smPow_45m"),
					LocalizationManager.GetString("smPow_1h"),
					LocalizationManager.GetString("smPow_2h"),
					LocalizationManager.GetString("smPow_3h")
				};

                // Shorter hibernate list used only for scheme index 1, starting at 25 minutes; its
                // 6 entries line up with valuesMax in the hibernate handlers.
                string[] ppMaxItems = new string[]
				{
					LocalizationManager.GetString("smPow_25m"),
					LocalizationManager.GetString("smPow_30m"),
					LocalizationManager.GetString("smPow_45m"),
					LocalizationManager.GetString("smPow_1h"),
					LocalizationManager.GetString("smPow_2h"),
					LocalizationManager.GetString("smPow_3h")
				};

                string[] items;

                if (comboBoxSchemes.SelectedIndex == 1)
                {
                    items = ppMaxItems;
                }
                else
                {
                    items = ppItems;
                }

                string[] schemes = new string[]
				{
					LocalizationManager.GetString("smPow_type0"),
					LocalizationManager.GetString("smPow_type1"),
					LocalizationManager.GetString("smPow_type2"),
					LocalizationManager.GetString("smPow_type3"),
					LocalizationManager.GetString("smPow_type4"),
					LocalizationManager.GetString("smPow_type5")
				};

                // The scheme is looked up by its localized name at the selected index, not by the
                // index itself.
                scheme = project.powerSettings.GetPowerScheme(schemes[comboBoxSchemes.SelectedIndex]);

                comboHibernatePluggedIn.Items.Clear();
                comboHibernateBatteries.Items.Clear();

                // Both hibernate combos always get the same list, so one index is valid in both.
                for (int i = 0; i < items.GetLength(0); i++)
                {
                    comboHibernatePluggedIn.Items.Add(items[i]);
                    comboHibernateBatteries.Items.Add(items[i]);
                }

                // Example for scheme 5: plugged-in row {6,0,7,10} gives monitor 15 min, hard disk
                // never, standby 20 min and hibernate "45".
                comboMonitorPluggedIn.SelectedIndex = ppMonitor[comboBoxSchemes.SelectedIndex, 0];
                comboHDDPluggedIn.SelectedIndex = ppMonitor[comboBoxSchemes.SelectedIndex, 1];
                comboStandbyPluggedIn.SelectedIndex = ppMonitor[comboBoxSchemes.SelectedIndex, 2];
                comboHibernatePluggedIn.SelectedIndex = ppMonitor[comboBoxSchemes.SelectedIndex, 3];

                // Example for scheme 5: battery row {1,1,2,11} gives monitor 1 min, hard disk 3
                // min, standby 2 min and hibernate "60". For scheme 1, hibernate index 4 maps
                // through valuesMax to "120".
                comboMonitorBatteries.SelectedIndex = ppBatteries[comboBoxSchemes.SelectedIndex, 0];
                comboHDDBatteries.SelectedIndex = ppBatteries[comboBoxSchemes.SelectedIndex, 1];
                comboStandbyBatteries.SelectedIndex = ppBatteries[comboBoxSchemes.SelectedIndex, 2];
                comboHibernateBatteries.SelectedIndex = ppBatteries[comboBoxSchemes.SelectedIndex, 3];

                // Setting SelectedIndex raises no event when the index is unchanged, so every
                // handler is called directly to make sure the newly fetched scheme receives all
                // eight values.
                this.comboMonitorPluggedIn_SelectedIndexChanged(this, new EventArgs());
                this.comboHDDPluggedIn_SelectedIndexChanged(this, new EventArgs());
                this.comboStandbyPluggedIn_SelectedIndexChanged(this, new EventArgs());
                this.comboHibernatePluggedIn_SelectedIndexChanged(this, new EventArgs());

                this.comboMonitorBatteries_SelectedIndexChanged(this, new EventArgs());
                this.comboHDDBatteries_SelectedIndexChanged(this, new EventArgs());
                this.comboStandbyBatteries_SelectedIndexChanged(this, new EventArgs());
                this.comboHibernateBatteries_SelectedIndexChanged(this, new EventArgs());
            }
        }

        private void checkBoxEnableLaptop_CheckedChanged(object sender, EventArgs e)
        {
            // The battery panel sits at x=229; narrowing the plugged-in panel (x=108) to 116 ends
            // it at 224, so the two panels sit side by side without overlapping.
            if (checkBoxEnableLaptop.Checked)
            {
                panelPluggedIn.Width = 116;
                panelBatteries.Visible = true;
            }
            else
            {
                panelBatteries.Visible = false;
                // Widening back to 238 lets the anchored plugged-in combos stretch over the space
                // the hidden battery panel used.
                panelPluggedIn.Width = 238;
            }
        }

        private void comboMonitorPluggedIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Values are minutes matching the 16 designer labels, so 0 means never and index 11
            // ("after 1 hour") gives 60.
            int[] values = new int[] { 0, 1, 2, 3, 5, 10, 15, 20, 25, 30, 45, 60, 120, 180, 240, 300 };
            this.scheme.monitor = values[comboMonitorPluggedIn.SelectedIndex].ToString();
        }

        private void comboMonitorBatteries_SelectedIndexChanged(object sender, EventArgs e)
        {
            int[] values = new int[] { 0, 1, 2, 3, 5, 10, 15, 20, 25, 30, 45, 60, 120, 180, 240, 300 };
            this.scheme.monitorNB = values[comboMonitorBatteries.SelectedIndex].ToString();
        }

        private void comboHDDPluggedIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The hard-disk lists skip 1 and 2 minutes, so this table has 14 entries: index 1
            // gives 3 and index 13 gives 300.
            int[] values = new int[] { 0, 3, 5, 10, 15, 20, 25, 30, 45, 60, 120, 180, 240, 300 };
            this.scheme.hdd = values[comboHDDPluggedIn.SelectedIndex].ToString();
        }

        private void comboHDDBatteries_SelectedIndexChanged(object sender, EventArgs e)
        {
            int[] values = new int[] { 0, 3, 5, 10, 15, 20, 25, 30, 45, 60, 120, 180, 240, 300 };
            this.scheme.hddNB = values[comboHDDBatteries.SelectedIndex].ToString();
        }

        private void comboStandbyPluggedIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same 16-entry minute table as the monitor combos; index 2 gives "2".
            int[] values = new int[] { 0, 1, 2, 3, 5, 10, 15, 20, 25, 30, 45, 60, 120, 180, 240, 300 };
            this.scheme.standby = values[comboStandbyPluggedIn.SelectedIndex].ToString();
        }

        private void comboStandbyBatteries_SelectedIndexChanged(object sender, EventArgs e)
        {
            int[] values = new int[] { 0, 1, 2, 3, 5, 10, 15, 20, 25, 30, 45, 60, 120, 180, 240, 300 };
            this.scheme.standbyNB = values[comboStandbyBatteries.SelectedIndex].ToString();
        }

        private void comboHibernatePluggedIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Strings rather than ints; values matches the 14-item ppItems list and valuesMax the
            // 6-item ppMaxItems list.
            string[] values = new string[] { "0", "1", "2", "3", "5", "10", "15", "20", "25", "30", "45", "60", "120", "180" };
            string[] valuesMax = new string[] { "25", "30", "45", "60", "120", "180" };

            // This must test the same scheme index as the list-filling code, or an index would be
            // read from the wrong table.
            if (comboBoxSchemes.SelectedIndex == 1)
            {
                this.scheme.hibernate = valuesMax[comboHibernatePluggedIn.SelectedIndex];
            }
            else
            {
                this.scheme.hibernate = values[comboHibernatePluggedIn.SelectedIndex];
            }
        }

        private void comboHibernateBatteries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same two tables as the plugged-in handler; for example, index 3 under scheme 1 gives
            // "60".
            string[] values = new string[] { "0", "1", "2", "3", "5", "10", "15", "20", "25", "30", "45", "60", "120", "180" };
            string[] valuesMax = new string[] { "25", "30", "45", "60", "120", "180" };

            if (comboBoxSchemes.SelectedIndex == 1)
            {
                this.scheme.hibernateNB = valuesMax[comboHibernateBatteries.SelectedIndex];
            }
            else
            {
                this.scheme.hibernateNB = values[comboHibernateBatteries.SelectedIndex];
            }
        }

        private void SubModulePower_Load(object sender, EventArgs e)
        {
            // Marks the control loaded on its first Load unless InitializeModule has already done
            // so.
            if (!loaded)
            {
                loaded = true;
            }
        }

        private void checkBoxEnableHibernation_CheckedChanged(object sender, EventArgs e)
        {
            // Both hibernate timeout combos are enabled only while hibernation is checked,
            // matching their disabled state from the designer.
            comboHibernatePluggedIn.Enabled = checkBoxEnableHibernation.Checked;
            comboHibernateBatteries.Enabled = checkBoxEnableHibernation.Checked;
            project.powerSettings.enableHibernation = checkBoxEnableHibernation.Checked;
        }

        private void checkBoxShowInTray_CheckedChanged(object sender, EventArgs e)
        {
            // Stored on the project's power settings, which are not per scheme, so the flag does
            // not change when another scheme is selected.
            project.powerSettings.enableBatteryIcon = checkBoxShowInTray.Checked;
        }

        private void checkBoxPromtForPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Also a project-wide flag, written on every check change with no further processing.
            project.powerSettings.enableResumePassword = checkBoxPromtForPassword.Checked;
        }
    }
}
