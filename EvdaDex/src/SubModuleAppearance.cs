/*
 * A Windows Forms user control that shows five tabs of appearance options and keeps a preview
 * picture in step with each one. Every option control carries a Tag code. Its change handler loads
 * a preview image by key from this control's resources and then forwards the event to the owning
 * winconfig_module. Toolbar changes also look up a registry entry by a derived ID and hand it to
 * the project's registry file. ModuleWinConfig must be set before any option changes, because the
 * handlers use it. The Load handler sets the starting previews once.
 */
namespace EvdaDex {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using project_class;
    using Database;
    using SettingsClass;
    using PritaTia.UIlibrary;

    public class SubModuleAppearance : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPageToolbars;
        private GroupBox groupToolbars;
        private Label labelInfo1;
        private PictureBox pictureToolbars;
        private CheckBox checkLock;
        private CheckBox checkStandardButtons;
        private CheckBox checkLinks;
        private CheckBox checkAddressBar;
        private TabPage tabPageFilesFolders;
        private GroupBox groupView;
        private Label labelInfo2;
        private PictureBox pictureView;
        private RadioButton radioDetails;
        private RadioButton radioIcons;
        private RadioButton radioThumbnails;
        private RadioButton radioList;
        private RadioButton radioTiles;
        private TabPage tabPageViewBarricade;
        private GroupBox groupProtection;
        private RadioButton radioRootOff;
        private RadioButton radioRootOn;
        private RadioButton radioSys32Off;
        private RadioButton radioSys32On;
        private RadioButton radioPFOff;
        private RadioButton radioPFOn;
        private Label labelSpec4;
        private Label labelSpec3;
        private Label labelSpec2;
        private Label labelSpec1;
        private RadioButton radioWinOff;
        private RadioButton radioWinOn;
        private Label labelInfo7;
        private PictureBox pictureProtection;
        private TabPage tabPageControlPanel;
        private GroupBox groupControlPanel;
        private Label labelInfo6;
        private RadioButton radioClassicView;
        private RadioButton radioXPView;
        private PictureBox pictureControlPanel;
        private TabPage tabPageDesktop;
        private GroupBox groupCleanup;
        private CheckBox checkRunWizard;
        private Label labelInfo5;
        private GroupBox groupMainIcons;
        private CheckBox checkMyInternetExplorer;
        private CheckBox checkMyNetworkPlaces;
        private CheckBox checkMyDocuments;
        private CheckBox checkMyComputer;
        private Label labelInfo4;
        private GroupBox groupDesktop;
        private RadioButton radioHide;
        private RadioButton radioDoNotHide;
        private Label labelInfo3;
        private PictureBox pictureDesktop;
        private IconPictureBox iconPictureIE;
        private IconPictureBox iconPictureNetworkPlaces;
        private IconPictureBox iconPictureDocuments;
        private IconPictureBox iconPictureComputer;
        private IconPictureBox iconPictureDCW;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;

        /// <summary>
        /// These are copied from moduleWinConfig by the ModuleWinConfig setter and stay null until
        /// it runs.
        /// </summary>
        private project_class.Project project;
		private t_database database;
		private SettingsClass.Settings settings;
        private winconfig_module moduleWinConfig;

		/// <summary>
		/// Keeps the Load handler's preview setup to a single run, even if Load fires again.
		/// </summary>
		private bool loaded = false;

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleAppearance));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageToolbars = new System.Windows.Forms.TabPage();
            this.groupToolbars = new System.Windows.Forms.GroupBox();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.pictureToolbars = new System.Windows.Forms.PictureBox();
            this.checkLock = new System.Windows.Forms.CheckBox();
            this.checkStandardButtons = new System.Windows.Forms.CheckBox();
            this.checkLinks = new System.Windows.Forms.CheckBox();
            this.checkAddressBar = new System.Windows.Forms.CheckBox();
            this.tabPageFilesFolders = new System.Windows.Forms.TabPage();
            this.groupView = new System.Windows.Forms.GroupBox();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.pictureView = new System.Windows.Forms.PictureBox();
            this.radioDetails = new System.Windows.Forms.RadioButton();
            this.radioIcons = new System.Windows.Forms.RadioButton();
            this.radioThumbnails = new System.Windows.Forms.RadioButton();
            this.radioList = new System.Windows.Forms.RadioButton();
            this.radioTiles = new System.Windows.Forms.RadioButton();
            this.tabPageViewBarricade = new System.Windows.Forms.TabPage();
            this.groupProtection = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioRootOff = new System.Windows.Forms.RadioButton();
            this.radioRootOn = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioSys32On = new System.Windows.Forms.RadioButton();
            this.radioSys32Off = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioPFOn = new System.Windows.Forms.RadioButton();
            this.radioPFOff = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioWinOn = new System.Windows.Forms.RadioButton();
            this.radioWinOff = new System.Windows.Forms.RadioButton();
            this.labelSpec4 = new System.Windows.Forms.Label();
            this.labelSpec3 = new System.Windows.Forms.Label();
            this.labelSpec2 = new System.Windows.Forms.Label();
            this.labelSpec1 = new System.Windows.Forms.Label();
            this.labelInfo7 = new System.Windows.Forms.Label();
            this.pictureProtection = new System.Windows.Forms.PictureBox();
            this.tabPageControlPanel = new System.Windows.Forms.TabPage();
            this.groupControlPanel = new System.Windows.Forms.GroupBox();
            this.labelInfo6 = new System.Windows.Forms.Label();
            this.radioClassicView = new System.Windows.Forms.RadioButton();
            this.radioXPView = new System.Windows.Forms.RadioButton();
            this.pictureControlPanel = new System.Windows.Forms.PictureBox();
            this.tabPageDesktop = new System.Windows.Forms.TabPage();
            this.groupCleanup = new System.Windows.Forms.GroupBox();
            this.iconPictureDCW = new IconPictureBox();
            this.checkRunWizard = new System.Windows.Forms.CheckBox();
            this.labelInfo5 = new System.Windows.Forms.Label();
            this.groupMainIcons = new System.Windows.Forms.GroupBox();
            this.iconPictureComputer = new IconPictureBox();
            this.iconPictureDocuments = new IconPictureBox();
            this.iconPictureIE = new IconPictureBox();
            this.iconPictureNetworkPlaces = new IconPictureBox();
            this.checkMyInternetExplorer = new System.Windows.Forms.CheckBox();
            this.checkMyNetworkPlaces = new System.Windows.Forms.CheckBox();
            this.checkMyDocuments = new System.Windows.Forms.CheckBox();
            this.checkMyComputer = new System.Windows.Forms.CheckBox();
            this.labelInfo4 = new System.Windows.Forms.Label();
            this.groupDesktop = new System.Windows.Forms.GroupBox();
            this.radioHide = new System.Windows.Forms.RadioButton();
            this.radioDoNotHide = new System.Windows.Forms.RadioButton();
            this.labelInfo3 = new System.Windows.Forms.Label();
            this.pictureDesktop = new System.Windows.Forms.PictureBox();
            this.tabControl.SuspendLayout();
            this.tabPageToolbars.SuspendLayout();
            this.groupToolbars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureToolbars)).BeginInit();
            this.tabPageFilesFolders.SuspendLayout();
            this.groupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureView)).BeginInit();
            this.tabPageViewBarricade.SuspendLayout();
            this.groupProtection.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureProtection)).BeginInit();
            this.tabPageControlPanel.SuspendLayout();
            this.groupControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureControlPanel)).BeginInit();
            this.tabPageDesktop.SuspendLayout();
            this.groupCleanup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureDCW)).BeginInit();
            this.groupMainIcons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureIE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureNetworkPlaces)).BeginInit();
            this.groupDesktop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDesktop)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageToolbars);
            this.tabControl.Controls.Add(this.tabPageFilesFolders);
            this.tabControl.Controls.Add(this.tabPageViewBarricade);
            this.tabControl.Controls.Add(this.tabPageControlPanel);
            this.tabControl.Controls.Add(this.tabPageDesktop);
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 539);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 1;
            // 
            // tabPageToolbars
            // 
            this.tabPageToolbars.Controls.Add(this.groupToolbars);
            this.tabPageToolbars.Location = new System.Drawing.Point(4, 40);
            this.tabPageToolbars.Name = "tabPageToolbars";
            this.tabPageToolbars.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageToolbars.Size = new System.Drawing.Size(370, 495);
            this.tabPageToolbars.TabIndex = 0;
            this.tabPageToolbars.Text = "Toolbars View";
            this.tabPageToolbars.UseVisualStyleBackColor = true;
            // 
            // groupToolbars
            // 
            this.groupToolbars.Controls.Add(this.labelInfo1);
            this.groupToolbars.Controls.Add(this.pictureToolbars);
            this.groupToolbars.Controls.Add(this.checkLock);
            this.groupToolbars.Controls.Add(this.checkStandardButtons);
            this.groupToolbars.Controls.Add(this.checkLinks);
            this.groupToolbars.Controls.Add(this.checkAddressBar);
            this.groupToolbars.Location = new System.Drawing.Point(2, 6);
            this.groupToolbars.Name = "groupToolbars";
            this.groupToolbars.Size = new System.Drawing.Size(365, 327);
            this.groupToolbars.TabIndex = 0;
            this.groupToolbars.TabStop = false;
            this.groupToolbars.Text = "Toolbars";
            // 
            // labelInfo1
            // 
            this.labelInfo1.Location = new System.Drawing.Point(8, 184);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(341, 33);
            this.labelInfo1.TabIndex = 0;
            this.labelInfo1.Text = "You can customize the toolbars that are shown up in Windows. Deselect the toolbar " +
                "you do not want to show up by default here.";
            // 
            // pictureToolbars
            // 
            this.pictureToolbars.Location = new System.Drawing.Point(11, 20);
            this.pictureToolbars.Name = "pictureToolbars";
            this.pictureToolbars.Size = new System.Drawing.Size(338, 150);
            this.pictureToolbars.TabIndex = 7;
            this.pictureToolbars.TabStop = false;
            // 
            // checkLock
            // 
            this.checkLock.AutoSize = true;
            this.checkLock.Checked = true;
            this.checkLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLock.Location = new System.Drawing.Point(27, 300);
            this.checkLock.Name = "checkLock";
            this.checkLock.Size = new System.Drawing.Size(110, 17);
            this.checkLock.TabIndex = 4;
            this.checkLock.Tag = "48";
            this.checkLock.Text = "Lock the Toolbars";
            this.checkLock.CheckedChanged += new System.EventHandler(this.UpdateToolbars);
            // 
            // checkStandardButtons
            // 
            this.checkStandardButtons.AutoSize = true;
            this.checkStandardButtons.Checked = true;
            this.checkStandardButtons.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkStandardButtons.Location = new System.Drawing.Point(27, 220);
            this.checkStandardButtons.Name = "checkStandardButtons";
            this.checkStandardButtons.Size = new System.Drawing.Size(113, 17);
            this.checkStandardButtons.TabIndex = 1;
            this.checkStandardButtons.Tag = "S1";
            this.checkStandardButtons.Text = "Standard buttons ";
            this.checkStandardButtons.CheckedChanged += new System.EventHandler(this.UpdateToolbars);
            // 
            // checkLinks
            // 
            this.checkLinks.AutoSize = true;
            this.checkLinks.Location = new System.Drawing.Point(27, 266);
            this.checkLinks.Name = "checkLinks";
            this.checkLinks.Size = new System.Drawing.Size(49, 17);
            this.checkLinks.TabIndex = 3;
            this.checkLinks.Tag = "S3";
            this.checkLinks.Text = "Links";
            this.checkLinks.CheckedChanged += new System.EventHandler(this.UpdateToolbars);
            // 
            // checkAddressBar
            // 
            this.checkAddressBar.AutoSize = true;
            this.checkAddressBar.Checked = true;
            this.checkAddressBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAddressBar.Location = new System.Drawing.Point(27, 243);
            this.checkAddressBar.Name = "checkAddressBar";
            this.checkAddressBar.Size = new System.Drawing.Size(84, 17);
            this.checkAddressBar.TabIndex = 2;
            this.checkAddressBar.Tag = "S2";
            this.checkAddressBar.Text = "Address Bar";
            this.checkAddressBar.CheckedChanged += new System.EventHandler(this.UpdateToolbars);
            // 
            // tabPageFilesFolders
            // 
            this.tabPageFilesFolders.Controls.Add(this.groupView);
            this.tabPageFilesFolders.Location = new System.Drawing.Point(4, 40);
            this.tabPageFilesFolders.Name = "tabPageFilesFolders";
            this.tabPageFilesFolders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilesFolders.Size = new System.Drawing.Size(370, 495);
            this.tabPageFilesFolders.TabIndex = 1;
            this.tabPageFilesFolders.Text = "Folders and Files View";
            this.tabPageFilesFolders.UseVisualStyleBackColor = true;
            // 
            // groupView
            // 
            this.groupView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupView.Controls.Add(this.labelInfo2);
            this.groupView.Controls.Add(this.pictureView);
            this.groupView.Controls.Add(this.radioDetails);
            this.groupView.Controls.Add(this.radioIcons);
            this.groupView.Controls.Add(this.radioThumbnails);
            this.groupView.Controls.Add(this.radioList);
            this.groupView.Controls.Add(this.radioTiles);
            this.groupView.Location = new System.Drawing.Point(2, 6);
            this.groupView.Name = "groupView";
            this.groupView.Size = new System.Drawing.Size(365, 486);
            this.groupView.TabIndex = 0;
            this.groupView.TabStop = false;
            this.groupView.Text = "View";
            // 
            // labelInfo2
            // 
            this.labelInfo2.Location = new System.Drawing.Point(8, 184);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(351, 45);
            this.labelInfo2.TabIndex = 0;
            this.labelInfo2.Text = "You can change the way Windows shows files and folders by selecting your preferr" +
                "ed option. This will be the default view style for all folders.";
            // 
            // pictureView
            // 
            this.pictureView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureView.Location = new System.Drawing.Point(11, 20);
            this.pictureView.Name = "pictureView";
            this.pictureView.Size = new System.Drawing.Size(338, 150);
            this.pictureView.TabIndex = 8;
            this.pictureView.TabStop = false;
            // 
            // radioDetails
            // 
            this.radioDetails.AutoSize = true;
            this.radioDetails.Location = new System.Drawing.Point(27, 312);
            this.radioDetails.Name = "radioDetails";
            this.radioDetails.Size = new System.Drawing.Size(57, 17);
            this.radioDetails.TabIndex = 5;
            this.radioDetails.Tag = "50e";
            this.radioDetails.Text = "Details";
            this.radioDetails.CheckedChanged += new System.EventHandler(this.UpdateFolderView);
            // 
            // radioIcons
            // 
            this.radioIcons.AutoSize = true;
            this.radioIcons.Location = new System.Drawing.Point(27, 272);
            this.radioIcons.Name = "radioIcons";
            this.radioIcons.Size = new System.Drawing.Size(51, 17);
            this.radioIcons.TabIndex = 3;
            this.radioIcons.Tag = "50c";
            this.radioIcons.Text = "Icons";
            this.radioIcons.CheckedChanged += new System.EventHandler(this.UpdateFolderView);
            // 
            // radioThumbnails
            // 
            this.radioThumbnails.AutoSize = true;
            this.radioThumbnails.Location = new System.Drawing.Point(27, 232);
            this.radioThumbnails.Name = "radioThumbnails";
            this.radioThumbnails.Size = new System.Drawing.Size(78, 17);
            this.radioThumbnails.TabIndex = 1;
            this.radioThumbnails.Tag = "50a";
            this.radioThumbnails.Text = "Thumbnails";
            this.radioThumbnails.CheckedChanged += new System.EventHandler(this.UpdateFolderView);
            // 
            // radioList
            // 
            this.radioList.AutoSize = true;
            this.radioList.Location = new System.Drawing.Point(27, 292);
            this.radioList.Name = "radioList";
            this.radioList.Size = new System.Drawing.Size(41, 17);
            this.radioList.TabIndex = 4;
            this.radioList.Tag = "50d";
            this.radioList.Text = "List";
            this.radioList.CheckedChanged += new System.EventHandler(this.UpdateFolderView);
            // 
            // radioTiles
            // 
            this.radioTiles.AutoSize = true;
            this.radioTiles.Checked = true;
            this.radioTiles.Location = new System.Drawing.Point(27, 252);
            this.radioTiles.Name = "radioTiles";
            this.radioTiles.Size = new System.Drawing.Size(46, 17);
            this.radioTiles.TabIndex = 2;
            this.radioTiles.TabStop = true;
            this.radioTiles.Tag = "50b";
            this.radioTiles.Text = "Tiles";
            this.radioTiles.CheckedChanged += new System.EventHandler(this.UpdateFolderView);
            // 
            // tabPageViewBarricade
            // 
            this.tabPageViewBarricade.Controls.Add(this.groupProtection);
            this.tabPageViewBarricade.Location = new System.Drawing.Point(4, 40);
            this.tabPageViewBarricade.Name = "tabPageViewBarricade";
            this.tabPageViewBarricade.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageViewBarricade.Size = new System.Drawing.Size(370, 495);
            this.tabPageViewBarricade.TabIndex = 2;
            this.tabPageViewBarricade.Text = "View Barricade";
            this.tabPageViewBarricade.UseVisualStyleBackColor = true;
            // 
            // groupProtection
            // 
            this.groupProtection.Controls.Add(this.panel4);
            this.groupProtection.Controls.Add(this.panel3);
            this.groupProtection.Controls.Add(this.panel2);
            this.groupProtection.Controls.Add(this.panel1);
            this.groupProtection.Controls.Add(this.labelSpec4);
            this.groupProtection.Controls.Add(this.labelSpec3);
            this.groupProtection.Controls.Add(this.labelSpec2);
            this.groupProtection.Controls.Add(this.labelSpec1);
            this.groupProtection.Controls.Add(this.labelInfo7);
            this.groupProtection.Controls.Add(this.pictureProtection);
            this.groupProtection.Location = new System.Drawing.Point(2, 6);
            this.groupProtection.Name = "groupProtection";
            this.groupProtection.Size = new System.Drawing.Size(365, 294);
            this.groupProtection.TabIndex = 0;
            this.groupProtection.TabStop = false;
            this.groupProtection.Text = "System Folders Protection ";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioRootOff);
            this.panel4.Controls.Add(this.radioRootOn);
            this.panel4.Location = new System.Drawing.Point(272, 238);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(38, 43);
            this.panel4.TabIndex = 42;
            // 
            // radioRootOff
            // 
            this.radioRootOff.AutoSize = true;
            this.radioRootOff.Location = new System.Drawing.Point(0, 18);
            this.radioRootOff.Name = "radioRootOff";
            this.radioRootOff.Size = new System.Drawing.Size(41, 17);
            this.radioRootOff.TabIndex = 1;
            this.radioRootOff.Tag = "63Db";
            this.radioRootOff.Text = "Off";
            this.radioRootOff.CheckedChanged += new System.EventHandler(this.UpdateBarricade);
            // 
            // radioRootOn
            // 
            this.radioRootOn.AutoSize = true;
            this.radioRootOn.Checked = true;
            this.radioRootOn.Location = new System.Drawing.Point(0, 0);
            this.radioRootOn.Name = "radioRootOn";
            this.radioRootOn.Size = new System.Drawing.Size(39, 17);
            this.radioRootOn.TabIndex = 0;
            this.radioRootOn.TabStop = true;
            this.radioRootOn.Tag = "63Da";
            this.radioRootOn.Text = "On";
            this.radioRootOn.CheckedChanged += new System.EventHandler(this.UpdateBarricade);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioSys32On);
            this.panel3.Controls.Add(this.radioSys32Off);
            this.panel3.Location = new System.Drawing.Point(185, 238);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(38, 43);
            this.panel3.TabIndex = 41;
            // 
            // radioSys32On
            // 
            this.radioSys32On.AutoSize = true;
            this.radioSys32On.Checked = true;
            this.radioSys32On.Location = new System.Drawing.Point(0, 0);
            this.radioSys32On.Name = "radioSys32On";
            this.radioSys32On.Size = new System.Drawing.Size(39, 17);
            this.radioSys32On.TabIndex = 0;
            this.radioSys32On.TabStop = true;
            this.radioSys32On.Tag = "63Ca";
            this.radioSys32On.Text = "On";
            this.radioSys32On.CheckedChanged += new System.EventHandler(this.UpdateBarricade);
            // 
            // radioSys32Off
            // 
            this.radioSys32Off.AutoSize = true;
            this.radioSys32Off.Location = new System.Drawing.Point(0, 17);
            this.radioSys32Off.Name = "radioSys32Off";
            this.radioSys32Off.Size = new System.Drawing.Size(41, 17);
            this.radioSys32Off.TabIndex = 1;
            this.radioSys32Off.Tag = "63Cb";
            this.radioSys32Off.Text = "Off";
            this.radioSys32Off.CheckedChanged += new System.EventHandler(this.UpdateBarricade);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioPFOn);
            this.panel2.Controls.Add(this.radioPFOff);
            this.panel2.Location = new System.Drawing.Point(88, 238);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(38, 43);
            this.panel2.TabIndex = 40;
            // 
            // radioPFOn
            // 
            this.radioPFOn.AutoSize = true;
            this.radioPFOn.Checked = true;
            this.radioPFOn.Location = new System.Drawing.Point(0, 0);
            this.radioPFOn.Name = "radioPFOn";
            this.radioPFOn.Size = new System.Drawing.Size(39, 17);
            this.radioPFOn.TabIndex = 0;
            this.radioPFOn.TabStop = true;
            this.radioPFOn.Tag = "63Ba";
            this.radioPFOn.Text = "On";
            this.radioPFOn.CheckedChanged += new System.EventHandler(this.UpdateBarricade);
            // 
            // radioPFOff
            // 
            this.radioPFOff.AutoSize = true;
            this.radioPFOff.Location = new System.Drawing.Point(0, 17);
            this.radioPFOff.Name = "radioPFOff";
            this.radioPFOff.Size = new System.Drawing.Size(41, 17);
            this.radioPFOff.TabIndex = 1;
            this.radioPFOff.Tag = "63Bb";
            this.radioPFOff.Text = "Off";
            this.radioPFOff.CheckedChanged += new System.EventHandler(this.UpdateBarricade);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioWinOn);
            this.panel1.Controls.Add(this.radioWinOff);
            this.panel1.Location = new System.Drawing.Point(11, 238);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(38, 43);
            this.panel1.TabIndex = 39;
            // 
            // radioWinOn
            // 
            this.radioWinOn.AutoSize = true;
            this.radioWinOn.Checked = true;
            this.radioWinOn.Location = new System.Drawing.Point(0, 0);
            this.radioWinOn.Name = "radioWinOn";
            this.radioWinOn.Size = new System.Drawing.Size(39, 17);
            this.radioWinOn.TabIndex = 0;
            this.radioWinOn.TabStop = true;
            this.radioWinOn.Tag = "63Aa";
            this.radioWinOn.Text = "On";
            this.radioWinOn.CheckedChanged += new System.EventHandler(this.UpdateBarricade);
            // 
            // radioWinOff
            // 
            this.radioWinOff.AutoSize = true;
            this.radioWinOff.Location = new System.Drawing.Point(0, 17);
            this.radioWinOff.Name = "radioWinOff";
            this.radioWinOff.Size = new System.Drawing.Size(41, 17);
            this.radioWinOff.TabIndex = 1;
            this.radioWinOff.Tag = "63Ab";
            this.radioWinOff.Text = "Off";
            this.radioWinOff.CheckedChanged += new System.EventHandler(this.UpdateBarricade);
            // 
            // labelSpec4
            // 
            this.labelSpec4.AutoSize = true;
            this.labelSpec4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSpec4.Location = new System.Drawing.Point(269, 223);
            this.labelSpec4.Name = "labelSpec4";
            this.labelSpec4.Size = new System.Drawing.Size(83, 13);
            this.labelSpec4.TabIndex = 4;
            this.labelSpec4.Text = "System Root ";
            // 
            // labelSpec3
            // 
            this.labelSpec3.AutoSize = true;
            this.labelSpec3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSpec3.Location = new System.Drawing.Point(182, 224);
            this.labelSpec3.Name = "labelSpec3";
            this.labelSpec3.Size = new System.Drawing.Size(67, 13);
            this.labelSpec3.TabIndex = 3;
            this.labelSpec3.Text = "System 32";
            // 
            // labelSpec2
            // 
            this.labelSpec2.AutoSize = true;
            this.labelSpec2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSpec2.Location = new System.Drawing.Point(85, 224);
            this.labelSpec2.Name = "labelSpec2";
            this.labelSpec2.Size = new System.Drawing.Size(84, 13);
            this.labelSpec2.TabIndex = 2;
            this.labelSpec2.Text = "Program Files";
            // 
            // labelSpec1
            // 
            this.labelSpec1.AutoSize = true;
            this.labelSpec1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSpec1.Location = new System.Drawing.Point(8, 223);
            this.labelSpec1.Name = "labelSpec1";
            this.labelSpec1.Size = new System.Drawing.Size(60, 13);
            this.labelSpec1.TabIndex = 1;
            this.labelSpec1.Tag = "";
            this.labelSpec1.Text = "Windows ";
            // 
            // labelInfo7
            // 
            this.labelInfo7.Location = new System.Drawing.Point(9, 173);
            this.labelInfo7.Name = "labelInfo7";
            this.labelInfo7.Size = new System.Drawing.Size(337, 42);
            this.labelInfo7.TabIndex = 0;
            this.labelInfo7.Text = "Windows protects important system folders from harmful access of inexperienced us" +
                "ers by using a warning. You can turn this protection off and set it as default h" +
                "ere.  ";
            // 
            // pictureProtection
            // 
            this.pictureProtection.Location = new System.Drawing.Point(12, 20);
            this.pictureProtection.Name = "pictureProtection";
            this.pictureProtection.Size = new System.Drawing.Size(334, 150);
            this.pictureProtection.TabIndex = 8;
            this.pictureProtection.TabStop = false;
            // 
            // tabPageControlPanel
            // 
            this.tabPageControlPanel.Controls.Add(this.groupControlPanel);
            this.tabPageControlPanel.Location = new System.Drawing.Point(4, 40);
            this.tabPageControlPanel.Name = "tabPageControlPanel";
            this.tabPageControlPanel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageControlPanel.Size = new System.Drawing.Size(370, 495);
            this.tabPageControlPanel.TabIndex = 3;
            this.tabPageControlPanel.Text = "Control Panel";
            this.tabPageControlPanel.UseVisualStyleBackColor = true;
            // 
            // groupControlPanel
            // 
            this.groupControlPanel.Controls.Add(this.labelInfo6);
            this.groupControlPanel.Controls.Add(this.radioClassicView);
            this.groupControlPanel.Controls.Add(this.radioXPView);
            this.groupControlPanel.Controls.Add(this.pictureControlPanel);
            this.groupControlPanel.Location = new System.Drawing.Point(2, 6);
            this.groupControlPanel.Name = "groupControlPanel";
            this.groupControlPanel.Size = new System.Drawing.Size(365, 281);
            this.groupControlPanel.TabIndex = 0;
            this.groupControlPanel.TabStop = false;
            this.groupControlPanel.Text = "Control Panel View";
            // 
            // labelInfo6
            // 
            this.labelInfo6.Location = new System.Drawing.Point(9, 184);
            this.labelInfo6.Name = "labelInfo6";
            this.labelInfo6.Size = new System.Drawing.Size(345, 44);
            this.labelInfo6.TabIndex = 0;
            this.labelInfo6.Text = "Windows organizes control panel items into a group of similar items. You can turn" +
                " this behaviour off and turn on Classic view from earlier Windows versions.";
            // 
            // radioClassicView
            // 
            this.radioClassicView.AutoSize = true;
            this.radioClassicView.Location = new System.Drawing.Point(25, 251);
            this.radioClassicView.Name = "radioClassicView";
            this.radioClassicView.Size = new System.Drawing.Size(82, 17);
            this.radioClassicView.TabIndex = 2;
            this.radioClassicView.Tag = "64b";
            this.radioClassicView.Text = "Classic View";
            this.radioClassicView.CheckedChanged += new System.EventHandler(this.UpdateCP);
            // 
            // radioXPView
            // 
            this.radioXPView.AutoSize = true;
            this.radioXPView.Checked = true;
            this.radioXPView.Location = new System.Drawing.Point(25, 231);
            this.radioXPView.Name = "radioXPView";
            this.radioXPView.Size = new System.Drawing.Size(95, 17);
            this.radioXPView.TabIndex = 1;
            this.radioXPView.TabStop = true;
            this.radioXPView.Tag = "64a";
            this.radioXPView.Text = "Category View";
            this.radioXPView.CheckedChanged += new System.EventHandler(this.UpdateCP);
            // 
            // pictureControlPanel
            // 
            this.pictureControlPanel.Location = new System.Drawing.Point(12, 20);
            this.pictureControlPanel.Name = "pictureControlPanel";
            this.pictureControlPanel.Size = new System.Drawing.Size(342, 161);
            this.pictureControlPanel.TabIndex = 4;
            this.pictureControlPanel.TabStop = false;
            // 
            // tabPageDesktop
            // 
            this.tabPageDesktop.Controls.Add(this.groupCleanup);
            this.tabPageDesktop.Controls.Add(this.groupMainIcons);
            this.tabPageDesktop.Controls.Add(this.groupDesktop);
            this.tabPageDesktop.Location = new System.Drawing.Point(4, 40);
            this.tabPageDesktop.Name = "tabPageDesktop";
            this.tabPageDesktop.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDesktop.Size = new System.Drawing.Size(370, 495);
            this.tabPageDesktop.TabIndex = 4;
            this.tabPageDesktop.Text = "Desktop";
            this.tabPageDesktop.UseVisualStyleBackColor = true;
            // 
            // groupCleanup
            // 
            this.groupCleanup.Controls.Add(this.iconPictureDCW);
            this.groupCleanup.Controls.Add(this.checkRunWizard);
            this.groupCleanup.Controls.Add(this.labelInfo5);
            this.groupCleanup.Location = new System.Drawing.Point(2, 408);
            this.groupCleanup.Name = "groupCleanup";
            this.groupCleanup.Size = new System.Drawing.Size(365, 84);
            this.groupCleanup.TabIndex = 2;
            this.groupCleanup.TabStop = false;
            this.groupCleanup.Text = "Desktop Cleanup Wizard";
            // 
            // iconPictureDCW
            // 
            this.iconPictureDCW.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureDCW.Image")));
            this.iconPictureDCW.Index = 42;
            this.iconPictureDCW.LargeIcon = true;
            this.iconPictureDCW.Location = new System.Drawing.Point(17, 17);
            this.iconPictureDCW.Name = "iconPictureDCW";
            this.iconPictureDCW.Size = new System.Drawing.Size(35, 33);
            this.iconPictureDCW.TabIndex = 17;
            this.iconPictureDCW.TabStop = false;
            // 
            // checkRunWizard
            // 
            this.checkRunWizard.AutoSize = true;
            this.checkRunWizard.Checked = true;
            this.checkRunWizard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRunWizard.Location = new System.Drawing.Point(58, 25);
            this.checkRunWizard.Name = "checkRunWizard";
            this.checkRunWizard.Size = new System.Drawing.Size(241, 17);
            this.checkRunWizard.TabIndex = 0;
            this.checkRunWizard.Tag = "82";
            this.checkRunWizard.Text = "Run Desktop Cleanup Wizard every 60 days.";
            this.checkRunWizard.UseVisualStyleBackColor = true;
            this.checkRunWizard.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelInfo5
            // 
            this.labelInfo5.Location = new System.Drawing.Point(14, 53);
            this.labelInfo5.Name = "labelInfo5";
            this.labelInfo5.Size = new System.Drawing.Size(345, 28);
            this.labelInfo5.TabIndex = 1;
            this.labelInfo5.Text = "Desktop Cleanup Wizard moves unused desktop items to a folder.";
            // 
            // groupMainIcons
            // 
            this.groupMainIcons.Controls.Add(this.iconPictureComputer);
            this.groupMainIcons.Controls.Add(this.iconPictureDocuments);
            this.groupMainIcons.Controls.Add(this.iconPictureIE);
            this.groupMainIcons.Controls.Add(this.iconPictureNetworkPlaces);
            this.groupMainIcons.Controls.Add(this.checkMyInternetExplorer);
            this.groupMainIcons.Controls.Add(this.checkMyNetworkPlaces);
            this.groupMainIcons.Controls.Add(this.checkMyDocuments);
            this.groupMainIcons.Controls.Add(this.checkMyComputer);
            this.groupMainIcons.Controls.Add(this.labelInfo4);
            this.groupMainIcons.Location = new System.Drawing.Point(2, 274);
            this.groupMainIcons.Name = "groupMainIcons";
            this.groupMainIcons.Size = new System.Drawing.Size(365, 128);
            this.groupMainIcons.TabIndex = 1;
            this.groupMainIcons.TabStop = false;
            this.groupMainIcons.Text = "Main Icons";
            // 
            // iconPictureComputer
            // 
            this.iconPictureComputer.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureComputer.Image")));
            this.iconPictureComputer.Index = 0;
            this.iconPictureComputer.LargeIcon = true;
            this.iconPictureComputer.Location = new System.Drawing.Point(17, 48);
            this.iconPictureComputer.Name = "iconPictureComputer";
            this.iconPictureComputer.Size = new System.Drawing.Size(35, 33);
            this.iconPictureComputer.TabIndex = 17;
            this.iconPictureComputer.TabStop = false;
            // 
            // iconPictureDocuments
            // 
            this.iconPictureDocuments.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureDocuments.Image")));
            this.iconPictureDocuments.Index = 100;
            this.iconPictureDocuments.LargeIcon = true;
            this.iconPictureDocuments.Location = new System.Drawing.Point(17, 87);
            this.iconPictureDocuments.Name = "iconPictureDocuments";
            this.iconPictureDocuments.Size = new System.Drawing.Size(35, 33);
            this.iconPictureDocuments.TabIndex = 16;
            this.iconPictureDocuments.TabStop = false;
            // 
            // iconPictureIE
            // 
            this.iconPictureIE.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureIE.Image")));
            this.iconPictureIE.Index = 2;
            this.iconPictureIE.LargeIcon = true;
            this.iconPictureIE.Location = new System.Drawing.Point(173, 87);
            this.iconPictureIE.Name = "iconPictureIE";
            this.iconPictureIE.Size = new System.Drawing.Size(35, 33);
            this.iconPictureIE.TabIndex = 15;
            this.iconPictureIE.TabStop = false;
            // 
            // iconPictureNetworkPlaces
            // 
            this.iconPictureNetworkPlaces.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureNetworkPlaces.Image")));
            this.iconPictureNetworkPlaces.Index = 31;
            this.iconPictureNetworkPlaces.LargeIcon = true;
            this.iconPictureNetworkPlaces.Location = new System.Drawing.Point(173, 48);
            this.iconPictureNetworkPlaces.Name = "iconPictureNetworkPlaces";
            this.iconPictureNetworkPlaces.Size = new System.Drawing.Size(35, 33);
            this.iconPictureNetworkPlaces.TabIndex = 5;
            this.iconPictureNetworkPlaces.TabStop = false;
            // 
            // checkMyInternetExplorer
            // 
            this.checkMyInternetExplorer.AutoSize = true;
            this.checkMyInternetExplorer.Location = new System.Drawing.Point(214, 95);
            this.checkMyInternetExplorer.Name = "checkMyInternetExplorer";
            this.checkMyInternetExplorer.Size = new System.Drawing.Size(109, 17);
            this.checkMyInternetExplorer.TabIndex = 4;
            this.checkMyInternetExplorer.Tag = "81";
            this.checkMyInternetExplorer.Text = "Internet Explorer";
            this.checkMyInternetExplorer.UseVisualStyleBackColor = true;
            this.checkMyInternetExplorer.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkMyNetworkPlaces
            // 
            this.checkMyNetworkPlaces.AutoSize = true;
            this.checkMyNetworkPlaces.Location = new System.Drawing.Point(214, 56);
            this.checkMyNetworkPlaces.Name = "checkMyNetworkPlaces";
            this.checkMyNetworkPlaces.Size = new System.Drawing.Size(116, 17);
            this.checkMyNetworkPlaces.TabIndex = 2;
            this.checkMyNetworkPlaces.Tag = "80";
            this.checkMyNetworkPlaces.Text = "My Network Places";
            this.checkMyNetworkPlaces.UseVisualStyleBackColor = true;
            this.checkMyNetworkPlaces.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkMyDocuments
            // 
            this.checkMyDocuments.AutoSize = true;
            this.checkMyDocuments.Location = new System.Drawing.Point(58, 95);
            this.checkMyDocuments.Name = "checkMyDocuments";
            this.checkMyDocuments.Size = new System.Drawing.Size(96, 17);
            this.checkMyDocuments.TabIndex = 3;
            this.checkMyDocuments.Tag = "78";
            this.checkMyDocuments.Text = "My Documents";
            this.checkMyDocuments.UseVisualStyleBackColor = true;
            this.checkMyDocuments.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkMyComputer
            // 
            this.checkMyComputer.AutoSize = true;
            this.checkMyComputer.Location = new System.Drawing.Point(58, 56);
            this.checkMyComputer.Name = "checkMyComputer";
            this.checkMyComputer.Size = new System.Drawing.Size(90, 17);
            this.checkMyComputer.TabIndex = 1;
            this.checkMyComputer.Tag = "79";
            this.checkMyComputer.Text = "My Computer";
            this.checkMyComputer.UseVisualStyleBackColor = true;
            this.checkMyComputer.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelInfo4
            // 
            this.labelInfo4.Location = new System.Drawing.Point(8, 17);
            this.labelInfo4.Name = "labelInfo4";
            this.labelInfo4.Size = new System.Drawing.Size(343, 28);
            this.labelInfo4.TabIndex = 0;
            this.labelInfo4.Text = "Select main desktop icons to show up on desktop when XP start menu is active.";
            // 
            // groupDesktop
            // 
            this.groupDesktop.Controls.Add(this.radioHide);
            this.groupDesktop.Controls.Add(this.radioDoNotHide);
            this.groupDesktop.Controls.Add(this.labelInfo3);
            this.groupDesktop.Controls.Add(this.pictureDesktop);
            this.groupDesktop.Location = new System.Drawing.Point(2, 6);
            this.groupDesktop.Name = "groupDesktop";
            this.groupDesktop.Size = new System.Drawing.Size(365, 262);
            this.groupDesktop.TabIndex = 0;
            this.groupDesktop.TabStop = false;
            this.groupDesktop.Text = "Desktop Icons";
            // 
            // radioHide
            // 
            this.radioHide.AutoSize = true;
            this.radioHide.Location = new System.Drawing.Point(22, 234);
            this.radioHide.Name = "radioHide";
            this.radioHide.Size = new System.Drawing.Size(148, 17);
            this.radioHide.TabIndex = 2;
            this.radioHide.Tag = "71b";
            this.radioHide.Text = "Hide icons on the desktop";
            this.radioHide.CheckedChanged += new System.EventHandler(this.UpdateIcons);
            // 
            // radioDoNotHide
            // 
            this.radioDoNotHide.AutoSize = true;
            this.radioDoNotHide.Checked = true;
            this.radioDoNotHide.Location = new System.Drawing.Point(22, 215);
            this.radioDoNotHide.Name = "radioDoNotHide";
            this.radioDoNotHide.Size = new System.Drawing.Size(182, 17);
            this.radioDoNotHide.TabIndex = 1;
            this.radioDoNotHide.TabStop = true;
            this.radioDoNotHide.Tag = "71a";
            this.radioDoNotHide.Text = "Do not hide icons on the desktop";
            this.radioDoNotHide.CheckedChanged += new System.EventHandler(this.UpdateIcons);
            // 
            // labelInfo3
            // 
            this.labelInfo3.Location = new System.Drawing.Point(10, 180);
            this.labelInfo3.Name = "labelInfo3";
            this.labelInfo3.Size = new System.Drawing.Size(344, 32);
            this.labelInfo3.TabIndex = 0;
            this.labelInfo3.Text = "There are special situations when you need to hide all the icons on the desktop b" +
                "y default. You can set this behaviour here.";
            // 
            // pictureDesktop
            // 
            this.pictureDesktop.Location = new System.Drawing.Point(12, 20);
            this.pictureDesktop.Name = "pictureDesktop";
            this.pictureDesktop.Size = new System.Drawing.Size(340, 157);
            this.pictureDesktop.TabIndex = 4;
            this.pictureDesktop.TabStop = false;
            // 
            // SubModuleAppearance
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Name = "SubModuleAppearance";
            this.Size = new System.Drawing.Size(385, 545);
            this.Tag = "545";
            this.Load += new System.EventHandler(this.SubModuleAppearance_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageToolbars.ResumeLayout(false);
            this.groupToolbars.ResumeLayout(false);
            this.groupToolbars.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureToolbars)).EndInit();
            this.tabPageFilesFolders.ResumeLayout(false);
            this.groupView.ResumeLayout(false);
            this.groupView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureView)).EndInit();
            this.tabPageViewBarricade.ResumeLayout(false);
            this.groupProtection.ResumeLayout(false);
            this.groupProtection.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureProtection)).EndInit();
            this.tabPageControlPanel.ResumeLayout(false);
            this.groupControlPanel.ResumeLayout(false);
            this.groupControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureControlPanel)).EndInit();
            this.tabPageDesktop.ResumeLayout(false);
            this.groupCleanup.ResumeLayout(false);
            this.groupCleanup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureDCW)).EndInit();
            this.groupMainIcons.ResumeLayout(false);
            this.groupMainIcons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureIE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureNetworkPlaces)).EndInit();
            this.groupDesktop.ResumeLayout(false);
            this.groupDesktop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDesktop)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// The setter copies the project, database and settings references from the module, so a
        /// null value throws at the Project access.
        /// </summary>
        public winconfig_module ModuleWinConfig {
            get { return moduleWinConfig; }
            set {
                moduleWinConfig = value;
                project = moduleWinConfig.Project;
                database = moduleWinConfig.database;
                settings = moduleWinConfig.settings; 
            }
        }

        /// <summary>
        /// Forwards to the module. Each option handler except UpdateToolbars ends here;
        /// UpdateToolbars comes here only for the lock box.
        /// </summary>
        void Check(object sender, EventArgs e) {
            moduleWinConfig.Check(sender, e);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this manager exists before any
        /// handler uses it to fetch preview images by key.
        /// </summary>
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleAppearance));

        public SubModuleAppearance() {
            InitializeComponent();
        }

        /// <summary>
        /// Changing the value raises CheckedChanged, which runs UpdateToolbars and so needs
        /// ModuleWinConfig already set.
        /// </summary>
        public void SetAddressBarChecked(bool state) {
            checkAddressBar.Checked = state;
        }

        private void UpdateToolbars(object sender, EventArgs e) {
            // Treats the three boxes as bits (standard 4, address 2, links 1) added to 97 ('a'),
            // giving 'a' to 'h'. For example, standard and address checked with links unchecked
            // gives 4+2+0+97 = 103, which is 'g'.
            string changeID = ((char)(Convert.ToInt32(checkStandardButtons.Checked) * 4 + Convert.ToInt32(checkAddressBar.Checked) * 2 + Convert.ToInt32(checkLinks.Checked) + 97)).ToString();
            // With 'g' this looks up "45g", and that entry's TrueReg is processed under the key
            // "45".
            Database.Registry registry = database.configRegistry.FindByID("45"+changeID);
            project.configRegistryFile.ProcessRegular("45", registry.TrueReg);
            
            // Appends the lock state as a digit, so the example becomes the resource key "g1" for
            // the preview image.
            changeID += Convert.ToInt32(checkLock.Checked).ToString();
            pictureToolbars.Image = (System.Drawing.Image)resources.GetObject(changeID);
            
            // Only the lock box, with Tag "48", is forwarded to Check. The cast assumes the sender
            // is a CheckBox.
            if ((string)((CheckBox)sender).Tag == "48") {
                this.Check(sender, e);
            }
        }

        private void UpdateFolderView(object sender, EventArgs e) {
            // Takes the third character of the Tag: "50e" gives 'e', which loads "FoldersView -
            // e". These letters match the mapping used in the Load handler.
            pictureView.Image = (System.Drawing.Image)resources.GetObject("FoldersView - " + (((RadioButton)sender).Tag.ToString())[2]);
            this.Check(sender, e);
        }

        private void UpdateIconsImage() {
            if (radioDoNotHide.Checked) {
                pictureDesktop.Image = (System.Drawing.Image)resources.GetObject("showicons");
            } else {
                pictureDesktop.Image = (System.Drawing.Image)resources.GetObject("dontshowicons");
            }
        }
        private void UpdateIcons(object sender, EventArgs e) {
            UpdateIconsImage();
            this.Check(sender, e);
        }

        private void SubModuleAppearance_Load(object sender, EventArgs e) {
            // Skipped in the designer, where the module and resources are not wired up.
            if (!this.DesignMode && !loaded) {
                loaded = true;

                UpdateIconsImage();

                // Falls back to 'b', the Tiles image, when none of the view radios is checked.
                char changeID = 'b';
                if (radioThumbnails.Checked) {
                    changeID = 'a';
                } else if (radioTiles.Checked) {
                    changeID = 'b';
                } else if (radioIcons.Checked) {
                    changeID = 'c';
                } else if (radioList.Checked) {
                    changeID = 'd';
                } else if (radioDetails.Checked) {
                    changeID = 'e';
                }
                pictureView.Image = (System.Drawing.Image)resources.GetObject("FoldersView - " + changeID);

                // Same encoding as UpdateToolbars, but it only sets the preview: there is no
                // registry processing and no Check call on load.
                string ID = ((char)(Convert.ToInt32(checkStandardButtons.Checked) * 4 + Convert.ToInt32(checkAddressBar.Checked) * 2 + Convert.ToInt32(checkLinks.Checked) + 97)).ToString();

                ID += Convert.ToInt32(checkLock.Checked).ToString();
                pictureToolbars.Image = (System.Drawing.Image)resources.GetObject(ID);

                UpdateCPImage();

                // Passes radioWinOn as the sender, so the starting barricade image follows only
                // the Windows pair. If radioWinOn is unchecked, the picture is left unchanged.
                UpdateBarricadeImage(radioWinOn, new EventArgs());
            }
        }

        /// <summary>
        /// Both buttons of a pair raise CheckedChanged, so the unchecked one is ignored. The image
        /// is picked by comparing the checked button's Text with the localized "smApp_On" string.
        /// </summary>
        private void UpdateBarricadeImage(object sender, EventArgs e) {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked) {
                if (radio.Text == LocalizationManager.GetString("smApp_On")) {
                    pictureProtection.Image = (System.Drawing.Image)resources.GetObject("barricadeON");
                } else {
                    pictureProtection.Image = (System.Drawing.Image)resources.GetObject("barricadeOFF");
                }
            }
        }

        private void UpdateBarricade(object sender, EventArgs e) {
            UpdateBarricadeImage(sender, e);
            this.Check(sender, e);
        }

        private void UpdateCPImage() {
            if (radioXPView.Checked) {
                pictureControlPanel.Image = (System.Drawing.Image)resources.GetObject("BlueCP");
            } else {
                pictureControlPanel.Image = (System.Drawing.Image)resources.GetObject("WhiteCP");
            }
        }

        private void UpdateCP(object sender, EventArgs e) {
            UpdateCPImage();
            this.Check(sender, e);
        }

        /// <summary>
        /// Hands this whole control to the module to save its state, and button2_Click below hands
        /// it over to load state.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            moduleWinConfig.SaveControl(this);
        }

        private void button2_Click(object sender, EventArgs e) {
            moduleWinConfig.LoadControl(this);
        }
    }
}
