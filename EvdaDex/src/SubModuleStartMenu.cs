/*
 * Provides a four-tab settings control for the taskbar, the start menu style, start menu
 * customization and advanced start menu items. Most inputs carry a Tag string and route their
 * change events through Check, which forwards to the winconfig module. UpdateAndCheck sits in
 * front of Check for some inputs: it swaps between the XP and Classic option sets and refreshes
 * the preview pictures. The Internet/E-mail and clock handlers bypass Check and instead write a
 * registry entry from the database straight through the project's registry file. Check and every
 * handler that uses project or database dereference fields that are filled only when
 * ModuleWinConfig is assigned, so that property must be set before any change event can reach
 * them.
 */
namespace EvdaDex
{
	#region Using Directives	
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	#endregion

	/// <summary>
	/// Submodule StartMenu
	/// </summary>
	public class SubModuleStartMenu : System.Windows.Forms.UserControl
	{
		#region Designer Code
		/// <summary>
		/// Released by Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		// ---------------------------- TabControl
		private System.Windows.Forms.TabControl tabControl;
		// ---------------------------- TabPage Taskbar
		private System.Windows.Forms.TabPage tabPageTaskbar;
		// ------- Notification Area
		private System.Windows.Forms.GroupBox groupNotificationArea;
		private System.Windows.Forms.CheckBox checkHideInactive;
		private System.Windows.Forms.Label labelInfo1;
		/// <summary>
		/// Shows one of the resources tray0 to tray3, which UpdateInterface picks from the clock
		/// and hide-inactive check boxes.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureNotificationArea;
		private System.Windows.Forms.CheckBox checkShowClock;
		// ------- Appearance
		private System.Windows.Forms.GroupBox groupAppearance;
		/// <summary>
		/// Shows one of the resources taskbar0 to taskbar8, which UpdateInterface picks from the
		/// four Appearance check boxes.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureTaskbar;
		private System.Windows.Forms.CheckBox checkShowQuicklaunch;
		private System.Windows.Forms.CheckBox checkGroupTaskbarButtons;
		private System.Windows.Forms.CheckBox checkOnTopTaskbar;
		private System.Windows.Forms.CheckBox checkAutohideTaskbar;
		private System.Windows.Forms.CheckBox checkLockTaskbar;
		// ---------------------------- TabPage StartMenu
		private System.Windows.Forms.TabPage tabPageStartMenu;
		// ------- StartMenu
		private System.Windows.Forms.GroupBox groupStartMenu;
		private System.Windows.Forms.Label labelInfo3;
		private System.Windows.Forms.Label labelInfo2;
		private System.Windows.Forms.RadioButton radioClassicStartMenu;
		private System.Windows.Forms.RadioButton radioXPStartMenu;
		/// <summary>
		/// Shows one of the resources startmenu0 to startmenu3, which UpdateInterface picks from
		/// the menu style and icon size.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureStartMenu;
		// ---------------------------- TabPage Customize
		private System.Windows.Forms.TabPage tabPageCustomize;
		// ------- Recent Documents
		private System.Windows.Forms.GroupBox groupRecentDocs;
		private System.Windows.Forms.CheckBox checkListRecentDocuments;
		private System.Windows.Forms.Label labelInfo7;
		// ------- Programs
		private System.Windows.Forms.GroupBox groupPrograms;
		private System.Windows.Forms.Label labelSpec2;
		private System.Windows.Forms.Label labelSpec1;
		/// <summary>
		/// Accepts 0 to 30, because Minimum is left at its default of 0 and Maximum is 30. It
		/// starts at 6 and reports every change through Check with Tag "10".
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown;
		private System.Windows.Forms.Label labelInfo6;
		// ------- Internet and E-mail
		private System.Windows.Forms.GroupBox groupInternetEmailIcons;
		private System.Windows.Forms.Label labelInfo5;
		private System.Windows.Forms.CheckBox checkInternet;
		private System.Windows.Forms.CheckBox checkEmail;		
		// ------- Submenus and New Programs
		private System.Windows.Forms.GroupBox groupSubmenusNewPrograms;
		private System.Windows.Forms.CheckBox checkHighlight;
		private System.Windows.Forms.CheckBox checkSubmenus;
		// ------- Icon Settings
		private System.Windows.Forms.GroupBox groupIconSettings;
		private System.Windows.Forms.Label labelInfo4;
		private System.Windows.Forms.RadioButton radioSmallIcons;
		private System.Windows.Forms.RadioButton radioLargeIcons;
		// ---------------------------- TabPage Advanced
		private System.Windows.Forms.TabPage tabPageAdvanced;
		/// <summary>
		/// Shown and enabled only while the Classic start menu is selected; UpdateAndCheck toggles
		/// it opposite panelXP.
		/// </summary>
		private System.Windows.Forms.Panel panelClassic;
		private System.Windows.Forms.CheckBox checkDisplayAdminTools;
		private System.Windows.Forms.CheckBox checkUsePersonalizedMenu;
		private System.Windows.Forms.CheckBox checkDisplayFavorites;
		private System.Windows.Forms.CheckBox checkScrollPrograms;
		private System.Windows.Forms.CheckBox checkDisplayRun;
		private System.Windows.Forms.CheckBox checkExpandPrinters;
		private System.Windows.Forms.CheckBox checkEnableDragDrop;
		private System.Windows.Forms.CheckBox checkExpandConnections;
		private System.Windows.Forms.CheckBox checkExpandControlPanel;
		private System.Windows.Forms.CheckBox checkExpandPictures;
		private System.Windows.Forms.CheckBox checkExpandDocuments;
		private IconPictureBox iconPictureLargeIcons;
		private IconPictureBox iconPictureSmallIcon;
		private IconPictureBox iconPictureEmail;
		private IconPictureBox iconPictureInternet;
		/// <summary>
		/// Sits at the same location as panelClassic; UpdateAndCheck makes exactly one of the two
		/// visible and enabled.
		/// </summary>
		private System.Windows.Forms.Panel panelXP;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.RadioButton radioButton7;
		private System.Windows.Forms.RadioButton radioButton8;
		private System.Windows.Forms.RadioButton radioButton9;
		private System.Windows.Forms.CheckBox checkBox11;
		private System.Windows.Forms.RadioButton radioButton10;
		private System.Windows.Forms.RadioButton radioButton11;
		private System.Windows.Forms.RadioButton radioButton12;
		private System.Windows.Forms.CheckBox checkBox15;
		private System.Windows.Forms.RadioButton radioButton13;
		private System.Windows.Forms.RadioButton radioButton14;
		private System.Windows.Forms.CheckBox checkBox19;
		private System.Windows.Forms.RadioButton radioButton15;
		private System.Windows.Forms.RadioButton radioButton16;
		private System.Windows.Forms.RadioButton radioButton17;
		private System.Windows.Forms.RadioButton radioButton18;
		private System.Windows.Forms.CheckBox checkBox21;
		private System.Windows.Forms.RadioButton radioButton19;
		private System.Windows.Forms.RadioButton radioButton20;
		private System.Windows.Forms.RadioButton radioButton21;
		private System.Windows.Forms.CheckBox checkBox17;
		private System.Windows.Forms.CheckBox checkBox13;
		private System.Windows.Forms.RadioButton radioNetLinkTo;
		private System.Windows.Forms.RadioButton radioCPLink;
		private System.Windows.Forms.RadioButton radioNetDont;
		private System.Windows.Forms.RadioButton radioCPMenu;
		private System.Windows.Forms.CheckBox checkDragDrop;
		private System.Windows.Forms.RadioButton radioCPDont;
		private System.Windows.Forms.CheckBox checkSetProgramAccess;
		private System.Windows.Forms.CheckBox checkMyNetworkPlaces;
		private System.Windows.Forms.CheckBox checkSearch;
		private System.Windows.Forms.RadioButton radioPCLink;
		private System.Windows.Forms.CheckBox checkScrollProgs;
		private System.Windows.Forms.RadioButton radioPCMenu;
		private System.Windows.Forms.RadioButton radioNetConnectTo;
		private System.Windows.Forms.RadioButton radioPCDont;
		private System.Windows.Forms.CheckBox checkRun;
		private System.Windows.Forms.CheckBox checkBox18;
		private System.Windows.Forms.CheckBox checkBox28;
		private System.Windows.Forms.RadioButton radioDocsLink;
		private System.Windows.Forms.RadioButton radioAdminDont;
		private System.Windows.Forms.RadioButton radioDocsMenu;
		private System.Windows.Forms.CheckBox checkFavoritesMenu;
		private System.Windows.Forms.RadioButton radioDocsDont;
		private System.Windows.Forms.RadioButton radioAdminAPStartMenu;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkPrintersFaxes;
		private System.Windows.Forms.RadioButton radioMusicLink;
		private System.Windows.Forms.RadioButton radioAdminAPMenu;
		private System.Windows.Forms.RadioButton radioMusicMenu;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.RadioButton radioMusicDont;
		private System.Windows.Forms.CheckBox checkHelpSupport;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.RadioButton radioPicsDont;
		private System.Windows.Forms.RadioButton radioPicsLink;
		private System.Windows.Forms.RadioButton radioPicsMenu;
		private IconPictureBox iconPictureBox1;
		private System.Windows.Forms.Label label3;
		private IconPictureBox iconPictureBox3;
		private System.Windows.Forms.Label label2;
		private IconPictureBox iconPictureBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private IconPictureBox iconPictureBox4;
		private System.Windows.Forms.Label label7;
		private IconPictureBox iconPictureBox7;
		private System.Windows.Forms.Label label6;
		private IconPictureBox iconPictureBox6;
		private System.Windows.Forms.Label label5;
		private IconPictureBox iconPictureBox5;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Lives in panel8 at the same spot as radioLargeIcons, so it forms its own radio group.
		/// UpdateAndCheck shows this pair in place of the XP icon pair when the Classic menu is
		/// selected.
		/// </summary>
		private System.Windows.Forms.RadioButton radioClassicLargeIcons;
		private System.Windows.Forms.RadioButton radioClassicSmallIcons;
		private System.Windows.Forms.Panel panel8;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed dispose path releases components; the finalizer path goes straight
			// to the base class.
			if( disposing )
				if (components != null) 
					components.Dispose();
			base.Dispose( disposing );
		}			
		
		/// <summary>
		/// Each default Checked or Value is assigned before that control's own change handler is
		/// attached, so building the control does not fire that control's handler. Tags such as "6"
		/// or "S50" are stored for later lookups; checkShowClock_CheckedChanged reads its Tag as a
		/// registry ID.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleStartMenu));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageTaskbar = new System.Windows.Forms.TabPage();
			this.groupNotificationArea = new System.Windows.Forms.GroupBox();
			this.checkHideInactive = new System.Windows.Forms.CheckBox();
			this.labelInfo1 = new System.Windows.Forms.Label();
			this.pictureNotificationArea = new System.Windows.Forms.PictureBox();
			this.checkShowClock = new System.Windows.Forms.CheckBox();
			this.groupAppearance = new System.Windows.Forms.GroupBox();
			this.pictureTaskbar = new System.Windows.Forms.PictureBox();
			this.checkShowQuicklaunch = new System.Windows.Forms.CheckBox();
			this.checkGroupTaskbarButtons = new System.Windows.Forms.CheckBox();
			this.checkOnTopTaskbar = new System.Windows.Forms.CheckBox();
			this.checkAutohideTaskbar = new System.Windows.Forms.CheckBox();
			this.checkLockTaskbar = new System.Windows.Forms.CheckBox();
			this.tabPageStartMenu = new System.Windows.Forms.TabPage();
			this.groupStartMenu = new System.Windows.Forms.GroupBox();
			this.labelInfo3 = new System.Windows.Forms.Label();
			this.labelInfo2 = new System.Windows.Forms.Label();
			this.radioClassicStartMenu = new System.Windows.Forms.RadioButton();
			this.radioXPStartMenu = new System.Windows.Forms.RadioButton();
			this.pictureStartMenu = new System.Windows.Forms.PictureBox();
			this.tabPageCustomize = new System.Windows.Forms.TabPage();
			this.groupRecentDocs = new System.Windows.Forms.GroupBox();
			this.checkListRecentDocuments = new System.Windows.Forms.CheckBox();
			this.labelInfo7 = new System.Windows.Forms.Label();
			this.groupPrograms = new System.Windows.Forms.GroupBox();
			this.labelSpec2 = new System.Windows.Forms.Label();
			this.labelSpec1 = new System.Windows.Forms.Label();
			this.numericUpDown = new System.Windows.Forms.NumericUpDown();
			this.labelInfo6 = new System.Windows.Forms.Label();
			this.groupInternetEmailIcons = new System.Windows.Forms.GroupBox();
			this.iconPictureEmail = new EvdaDex.IconPictureBox();
			this.iconPictureInternet = new EvdaDex.IconPictureBox();
			this.labelInfo5 = new System.Windows.Forms.Label();
			this.checkInternet = new System.Windows.Forms.CheckBox();
			this.checkEmail = new System.Windows.Forms.CheckBox();
			this.groupSubmenusNewPrograms = new System.Windows.Forms.GroupBox();
			this.checkHighlight = new System.Windows.Forms.CheckBox();
			this.checkSubmenus = new System.Windows.Forms.CheckBox();
			this.groupIconSettings = new System.Windows.Forms.GroupBox();
			this.iconPictureSmallIcon = new EvdaDex.IconPictureBox();
			this.iconPictureLargeIcons = new EvdaDex.IconPictureBox();
			this.labelInfo4 = new System.Windows.Forms.Label();
			this.radioSmallIcons = new System.Windows.Forms.RadioButton();
			this.radioLargeIcons = new System.Windows.Forms.RadioButton();
			this.panel8 = new System.Windows.Forms.Panel();
			this.radioClassicSmallIcons = new System.Windows.Forms.RadioButton();
			this.radioClassicLargeIcons = new System.Windows.Forms.RadioButton();
			this.tabPageAdvanced = new System.Windows.Forms.TabPage();
			this.panelXP = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton8 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioButton16 = new System.Windows.Forms.RadioButton();
			this.radioButton14 = new System.Windows.Forms.RadioButton();
			this.radioButton11 = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radioButton20 = new System.Windows.Forms.RadioButton();
			this.radioButton21 = new System.Windows.Forms.RadioButton();
			this.radioButton19 = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioButton15 = new System.Windows.Forms.RadioButton();
			this.radioButton18 = new System.Windows.Forms.RadioButton();
			this.radioButton17 = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioButton10 = new System.Windows.Forms.RadioButton();
			this.radioButton13 = new System.Windows.Forms.RadioButton();
			this.radioButton12 = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton9 = new System.Windows.Forms.RadioButton();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.iconPictureBox7 = new EvdaDex.IconPictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.iconPictureBox6 = new EvdaDex.IconPictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.iconPictureBox5 = new EvdaDex.IconPictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.iconPictureBox4 = new EvdaDex.IconPictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.iconPictureBox3 = new EvdaDex.IconPictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.iconPictureBox2 = new EvdaDex.IconPictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.iconPictureBox1 = new EvdaDex.IconPictureBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.checkBox11 = new System.Windows.Forms.CheckBox();
			this.checkBox15 = new System.Windows.Forms.CheckBox();
			this.checkBox19 = new System.Windows.Forms.CheckBox();
			this.checkBox21 = new System.Windows.Forms.CheckBox();
			this.panelClassic = new System.Windows.Forms.Panel();
			this.checkDisplayAdminTools = new System.Windows.Forms.CheckBox();
			this.checkUsePersonalizedMenu = new System.Windows.Forms.CheckBox();
			this.checkDisplayFavorites = new System.Windows.Forms.CheckBox();
			this.checkScrollPrograms = new System.Windows.Forms.CheckBox();
			this.checkDisplayRun = new System.Windows.Forms.CheckBox();
			this.checkExpandPrinters = new System.Windows.Forms.CheckBox();
			this.checkEnableDragDrop = new System.Windows.Forms.CheckBox();
			this.checkExpandConnections = new System.Windows.Forms.CheckBox();
			this.checkExpandControlPanel = new System.Windows.Forms.CheckBox();
			this.checkExpandPictures = new System.Windows.Forms.CheckBox();
			this.checkExpandDocuments = new System.Windows.Forms.CheckBox();
			this.checkBox17 = new System.Windows.Forms.CheckBox();
			this.checkBox13 = new System.Windows.Forms.CheckBox();
			this.radioNetLinkTo = new System.Windows.Forms.RadioButton();
			this.radioCPLink = new System.Windows.Forms.RadioButton();
			this.radioNetDont = new System.Windows.Forms.RadioButton();
			this.radioCPMenu = new System.Windows.Forms.RadioButton();
			this.checkDragDrop = new System.Windows.Forms.CheckBox();
			this.radioCPDont = new System.Windows.Forms.RadioButton();
			this.checkSetProgramAccess = new System.Windows.Forms.CheckBox();
			this.checkMyNetworkPlaces = new System.Windows.Forms.CheckBox();
			this.checkSearch = new System.Windows.Forms.CheckBox();
			this.radioPCLink = new System.Windows.Forms.RadioButton();
			this.checkScrollProgs = new System.Windows.Forms.CheckBox();
			this.radioPCMenu = new System.Windows.Forms.RadioButton();
			this.radioNetConnectTo = new System.Windows.Forms.RadioButton();
			this.radioPCDont = new System.Windows.Forms.RadioButton();
			this.checkRun = new System.Windows.Forms.CheckBox();
			this.checkBox18 = new System.Windows.Forms.CheckBox();
			this.checkBox28 = new System.Windows.Forms.CheckBox();
			this.radioDocsLink = new System.Windows.Forms.RadioButton();
			this.radioAdminDont = new System.Windows.Forms.RadioButton();
			this.radioDocsMenu = new System.Windows.Forms.RadioButton();
			this.checkFavoritesMenu = new System.Windows.Forms.CheckBox();
			this.radioDocsDont = new System.Windows.Forms.RadioButton();
			this.radioAdminAPStartMenu = new System.Windows.Forms.RadioButton();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkPrintersFaxes = new System.Windows.Forms.CheckBox();
			this.radioMusicLink = new System.Windows.Forms.RadioButton();
			this.radioAdminAPMenu = new System.Windows.Forms.RadioButton();
			this.radioMusicMenu = new System.Windows.Forms.RadioButton();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.radioMusicDont = new System.Windows.Forms.RadioButton();
			this.checkHelpSupport = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.radioPicsDont = new System.Windows.Forms.RadioButton();
			this.radioPicsLink = new System.Windows.Forms.RadioButton();
			this.radioPicsMenu = new System.Windows.Forms.RadioButton();
			this.tabControl.SuspendLayout();
			this.tabPageTaskbar.SuspendLayout();
			this.groupNotificationArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureNotificationArea)).BeginInit();
			this.groupAppearance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureTaskbar)).BeginInit();
			this.tabPageStartMenu.SuspendLayout();
			this.groupStartMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureStartMenu)).BeginInit();
			this.tabPageCustomize.SuspendLayout();
			this.groupRecentDocs.SuspendLayout();
			this.groupPrograms.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			this.groupInternetEmailIcons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureInternet)).BeginInit();
			this.groupSubmenusNewPrograms.SuspendLayout();
			this.groupIconSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureSmallIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureLargeIcons)).BeginInit();
			this.panel8.SuspendLayout();
			this.tabPageAdvanced.SuspendLayout();
			this.panelXP.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).BeginInit();
			this.panelClassic.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabPageTaskbar);
			this.tabControl.Controls.Add(this.tabPageStartMenu);
			this.tabControl.Controls.Add(this.tabPageCustomize);
			this.tabControl.Controls.Add(this.tabPageAdvanced);
			this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(378, 488);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageTaskbar
			// 
			this.tabPageTaskbar.Controls.Add(this.groupNotificationArea);
			this.tabPageTaskbar.Controls.Add(this.groupAppearance);
			this.tabPageTaskbar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tabPageTaskbar.Location = new System.Drawing.Point(4, 22);
			this.tabPageTaskbar.Name = "tabPageTaskbar";
			this.tabPageTaskbar.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTaskbar.Size = new System.Drawing.Size(370, 462);
			this.tabPageTaskbar.TabIndex = 0;
			this.tabPageTaskbar.Text = "Taskbar";
			this.tabPageTaskbar.UseVisualStyleBackColor = true;
			// 
			// groupNotificationArea
			// 
			this.groupNotificationArea.Controls.Add(this.checkHideInactive);
			this.groupNotificationArea.Controls.Add(this.labelInfo1);
			this.groupNotificationArea.Controls.Add(this.pictureNotificationArea);
			this.groupNotificationArea.Controls.Add(this.checkShowClock);
			this.groupNotificationArea.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.groupNotificationArea.Location = new System.Drawing.Point(2, 193);
			this.groupNotificationArea.Name = "groupNotificationArea";
			this.groupNotificationArea.Size = new System.Drawing.Size(365, 164);
			this.groupNotificationArea.TabIndex = 1;
			this.groupNotificationArea.TabStop = false;
			this.groupNotificationArea.Text = "Notification Area";
			// 
			// checkHideInactive
			// 
			this.checkHideInactive.AutoSize = true;
			this.checkHideInactive.Checked = true;
			this.checkHideInactive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkHideInactive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.checkHideInactive.Location = new System.Drawing.Point(13, 62);
			this.checkHideInactive.Name = "checkHideInactive";
			this.checkHideInactive.Size = new System.Drawing.Size(118, 17);
			this.checkHideInactive.TabIndex = 0;
			this.checkHideInactive.Tag = "6";
			this.checkHideInactive.Text = "Hide Inactive Icons";
			this.checkHideInactive.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// labelInfo1
			// 
			this.labelInfo1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelInfo1.Location = new System.Drawing.Point(30, 82);
			this.labelInfo1.Name = "labelInfo1";
			this.labelInfo1.Size = new System.Drawing.Size(320, 30);
			this.labelInfo1.TabIndex = 1;
			this.labelInfo1.Text = "You can keep the notification area uncluttered by hiding icons that you have not c" +
				"licked recently.";
			// 
			// pictureNotificationArea
			// 
			this.pictureNotificationArea.Location = new System.Drawing.Point(13, 19);
			this.pictureNotificationArea.Name = "pictureNotificationArea";
			this.pictureNotificationArea.Size = new System.Drawing.Size(337, 37);
			this.pictureNotificationArea.TabIndex = 0;
			this.pictureNotificationArea.TabStop = false;
			this.pictureNotificationArea.Click += new System.EventHandler(this.pictureNotificationArea_Click);
			// 
			// checkShowClock
			// 
			this.checkShowClock.AutoSize = true;
			this.checkShowClock.Checked = true;
			this.checkShowClock.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkShowClock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.checkShowClock.Location = new System.Drawing.Point(13, 115);
			this.checkShowClock.Name = "checkShowClock";
			this.checkShowClock.Size = new System.Drawing.Size(99, 17);
			this.checkShowClock.TabIndex = 2;
			this.checkShowClock.Tag = "7";
			this.checkShowClock.Text = "Show the Clock";
			this.checkShowClock.CheckedChanged += new System.EventHandler(this.checkShowClock_CheckedChanged);
			// 
			// groupAppearance
			// 
			this.groupAppearance.Controls.Add(this.pictureTaskbar);
			this.groupAppearance.Controls.Add(this.checkShowQuicklaunch);
			this.groupAppearance.Controls.Add(this.checkGroupTaskbarButtons);
			this.groupAppearance.Controls.Add(this.checkOnTopTaskbar);
			this.groupAppearance.Controls.Add(this.checkAutohideTaskbar);
			this.groupAppearance.Controls.Add(this.checkLockTaskbar);
			this.groupAppearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.groupAppearance.Location = new System.Drawing.Point(2, 6);
			this.groupAppearance.Name = "groupAppearance";
			this.groupAppearance.Size = new System.Drawing.Size(365, 181);
			this.groupAppearance.TabIndex = 0;
			this.groupAppearance.TabStop = false;
			this.groupAppearance.Text = "Taskbar Appearance";
			// 
			// pictureTaskbar
			// 
			this.pictureTaskbar.Location = new System.Drawing.Point(13, 19);
			this.pictureTaskbar.Name = "pictureTaskbar";
			this.pictureTaskbar.Size = new System.Drawing.Size(337, 36);
			this.pictureTaskbar.TabIndex = 6;
			this.pictureTaskbar.TabStop = false;
			// 
			// checkShowQuicklaunch
			// 
			this.checkShowQuicklaunch.AutoSize = true;
			this.checkShowQuicklaunch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.checkShowQuicklaunch.Location = new System.Drawing.Point(13, 155);
			this.checkShowQuicklaunch.Name = "checkShowQuicklaunch";
			this.checkShowQuicklaunch.Size = new System.Drawing.Size(118, 17);
			this.checkShowQuicklaunch.TabIndex = 4;
			this.checkShowQuicklaunch.Tag = "5";
			this.checkShowQuicklaunch.Text = "Show Quick Launch";
			this.checkShowQuicklaunch.CheckedChanged += new System.EventHandler(this.checkShowQuicklaunch_CheckedChanged);
			// 
			// checkGroupTaskbarButtons
			// 
			this.checkGroupTaskbarButtons.AutoSize = true;
			this.checkGroupTaskbarButtons.Checked = true;
			this.checkGroupTaskbarButtons.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkGroupTaskbarButtons.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.checkGroupTaskbarButtons.Location = new System.Drawing.Point(13, 132);
			this.checkGroupTaskbarButtons.Name = "checkGroupTaskbarButtons";
			this.checkGroupTaskbarButtons.Size = new System.Drawing.Size(166, 17);
			this.checkGroupTaskbarButtons.TabIndex = 3;
			this.checkGroupTaskbarButtons.Tag = "4";
			this.checkGroupTaskbarButtons.Text = "Group similar taskbar buttons";
			this.checkGroupTaskbarButtons.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// checkOnTopTaskbar
			// 
			this.checkOnTopTaskbar.AutoSize = true;
			this.checkOnTopTaskbar.Checked = true;
			this.checkOnTopTaskbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkOnTopTaskbar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.checkOnTopTaskbar.Location = new System.Drawing.Point(13, 109);
			this.checkOnTopTaskbar.Name = "checkOnTopTaskbar";
			this.checkOnTopTaskbar.Size = new System.Drawing.Size(228, 17);
			this.checkOnTopTaskbar.TabIndex = 2;
			this.checkOnTopTaskbar.Tag = "3";
			this.checkOnTopTaskbar.Text = "Keep the taskbar on top of other windows";
			this.checkOnTopTaskbar.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkAutohideTaskbar
			// 
			this.checkAutohideTaskbar.AutoSize = true;
			this.checkAutohideTaskbar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.checkAutohideTaskbar.Location = new System.Drawing.Point(13, 86);
			this.checkAutohideTaskbar.Name = "checkAutohideTaskbar";
			this.checkAutohideTaskbar.Size = new System.Drawing.Size(131, 17);
			this.checkAutohideTaskbar.TabIndex = 1;
			this.checkAutohideTaskbar.Tag = "2";
			this.checkAutohideTaskbar.Text = "Auto-hide the taskbar";
			this.checkAutohideTaskbar.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// checkLockTaskbar
			// 
			this.checkLockTaskbar.AutoSize = true;
			this.checkLockTaskbar.Checked = true;
			this.checkLockTaskbar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkLockTaskbar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.checkLockTaskbar.Location = new System.Drawing.Point(13, 63);
			this.checkLockTaskbar.Name = "checkLockTaskbar";
			this.checkLockTaskbar.Size = new System.Drawing.Size(105, 17);
			this.checkLockTaskbar.TabIndex = 0;
			this.checkLockTaskbar.Tag = "1";
			this.checkLockTaskbar.Text = "Lock the taskbar";
			this.checkLockTaskbar.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// tabPageStartMenu
			// 
			this.tabPageStartMenu.Controls.Add(this.groupStartMenu);
			this.tabPageStartMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tabPageStartMenu.Location = new System.Drawing.Point(4, 22);
			this.tabPageStartMenu.Name = "tabPageStartMenu";
			this.tabPageStartMenu.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageStartMenu.Size = new System.Drawing.Size(370, 462);
			this.tabPageStartMenu.TabIndex = 1;
			this.tabPageStartMenu.Text = "Start Menu";
			this.tabPageStartMenu.UseVisualStyleBackColor = true;
			// 
			// groupStartMenu
			// 
			this.groupStartMenu.Controls.Add(this.labelInfo3);
			this.groupStartMenu.Controls.Add(this.labelInfo2);
			this.groupStartMenu.Controls.Add(this.radioClassicStartMenu);
			this.groupStartMenu.Controls.Add(this.radioXPStartMenu);
			this.groupStartMenu.Controls.Add(this.pictureStartMenu);
			this.groupStartMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.groupStartMenu.Location = new System.Drawing.Point(2, 6);
			this.groupStartMenu.Name = "groupStartMenu";
			this.groupStartMenu.Size = new System.Drawing.Size(365, 351);
			this.groupStartMenu.TabIndex = 0;
			this.groupStartMenu.TabStop = false;
			this.groupStartMenu.Text = "Start Menu";
			// 
			// labelInfo3
			// 
			this.labelInfo3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelInfo3.Location = new System.Drawing.Point(29, 311);
			this.labelInfo3.Name = "labelInfo3";
			this.labelInfo3.Size = new System.Drawing.Size(241, 31);
			this.labelInfo3.TabIndex = 3;
			this.labelInfo3.Text = "Select this option to use the menu style from earlier versions of Windows. ";
			// 
			// labelInfo2
			// 
			this.labelInfo2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelInfo2.Location = new System.Drawing.Point(29, 259);
			this.labelInfo2.Name = "labelInfo2";
			this.labelInfo2.Size = new System.Drawing.Size(241, 29);
			this.labelInfo2.TabIndex = 1;
			this.labelInfo2.Text = "Select this menu style for easy access to the Internet, E-mail, and your favorite" +
				" programs.";
			// 
			// radioClassicStartMenu
			// 
			this.radioClassicStartMenu.AutoSize = true;
			this.radioClassicStartMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.radioClassicStartMenu.Location = new System.Drawing.Point(14, 291);
			this.radioClassicStartMenu.Name = "radioClassicStartMenu";
			this.radioClassicStartMenu.Size = new System.Drawing.Size(113, 17);
			this.radioClassicStartMenu.TabIndex = 2;
			this.radioClassicStartMenu.Tag = "S50";
			this.radioClassicStartMenu.Text = "Classic Start Menu";
			this.radioClassicStartMenu.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// radioXPStartMenu
			// 
			this.radioXPStartMenu.AutoSize = true;
			this.radioXPStartMenu.Checked = true;
			this.radioXPStartMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.radioXPStartMenu.Location = new System.Drawing.Point(14, 239);
			this.radioXPStartMenu.Name = "radioXPStartMenu";
			this.radioXPStartMenu.Size = new System.Drawing.Size(93, 17);
			this.radioXPStartMenu.TabIndex = 0;
			this.radioXPStartMenu.TabStop = true;
			this.radioXPStartMenu.Tag = "8";
			this.radioXPStartMenu.Text = "XP Start Menu";
			this.radioXPStartMenu.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// pictureStartMenu
			// 
			this.pictureStartMenu.Location = new System.Drawing.Point(13, 19);
			this.pictureStartMenu.Name = "pictureStartMenu";
			this.pictureStartMenu.Size = new System.Drawing.Size(337, 202);
			this.pictureStartMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureStartMenu.TabIndex = 0;
			this.pictureStartMenu.TabStop = false;
			// 
			// tabPageCustomize
			// 
			this.tabPageCustomize.Controls.Add(this.groupRecentDocs);
			this.tabPageCustomize.Controls.Add(this.groupPrograms);
			this.tabPageCustomize.Controls.Add(this.groupInternetEmailIcons);
			this.tabPageCustomize.Controls.Add(this.groupSubmenusNewPrograms);
			this.tabPageCustomize.Controls.Add(this.groupIconSettings);
			this.tabPageCustomize.Location = new System.Drawing.Point(4, 22);
			this.tabPageCustomize.Name = "tabPageCustomize";
			this.tabPageCustomize.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCustomize.Size = new System.Drawing.Size(370, 462);
			this.tabPageCustomize.TabIndex = 2;
			this.tabPageCustomize.Text = "Customize";
			this.tabPageCustomize.UseVisualStyleBackColor = true;
			// 
			// groupRecentDocs
			// 
			this.groupRecentDocs.Controls.Add(this.checkListRecentDocuments);
			this.groupRecentDocs.Controls.Add(this.labelInfo7);
			this.groupRecentDocs.Location = new System.Drawing.Point(2, 366);
			this.groupRecentDocs.Name = "groupRecentDocs";
			this.groupRecentDocs.Size = new System.Drawing.Size(365, 93);
			this.groupRecentDocs.TabIndex = 4;
			this.groupRecentDocs.TabStop = false;
			this.groupRecentDocs.Text = "Recent Documents";
			// 
			// checkListRecentDocuments
			// 
			this.checkListRecentDocuments.AutoSize = true;
			this.checkListRecentDocuments.Checked = true;
			this.checkListRecentDocuments.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkListRecentDocuments.Location = new System.Drawing.Point(19, 54);
			this.checkListRecentDocuments.Name = "checkListRecentDocuments";
			this.checkListRecentDocuments.Size = new System.Drawing.Size(221, 17);
			this.checkListRecentDocuments.TabIndex = 1;
			this.checkListRecentDocuments.Tag = "32";
			this.checkListRecentDocuments.Text = "List my most recently opened documents";
			this.checkListRecentDocuments.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// labelInfo7
			// 
			this.labelInfo7.Location = new System.Drawing.Point(6, 18);
			this.labelInfo7.Name = "labelInfo7";
			this.labelInfo7.Size = new System.Drawing.Size(340, 33);
			this.labelInfo7.TabIndex = 0;
			this.labelInfo7.Text = "Select this option to provide quick access to documents you opened most recently." +
				"";
			// 
			// groupPrograms
			// 
			this.groupPrograms.Controls.Add(this.labelSpec2);
			this.groupPrograms.Controls.Add(this.labelSpec1);
			this.groupPrograms.Controls.Add(this.numericUpDown);
			this.groupPrograms.Controls.Add(this.labelInfo6);
			this.groupPrograms.Location = new System.Drawing.Point(2, 262);
			this.groupPrograms.Name = "groupPrograms";
			this.groupPrograms.Size = new System.Drawing.Size(365, 98);
			this.groupPrograms.TabIndex = 3;
			this.groupPrograms.TabStop = false;
			this.groupPrograms.Text = "Programs";
			// 
			// labelSpec2
			// 
			this.labelSpec2.AutoSize = true;
			this.labelSpec2.Location = new System.Drawing.Point(185, 62);
			this.labelSpec2.Name = "labelSpec2";
			this.labelSpec2.Size = new System.Drawing.Size(148, 13);
			this.labelSpec2.TabIndex = 3;
			this.labelSpec2.Text = "programs used in start menu.";
			// 
			// labelSpec1
			// 
			this.labelSpec1.AutoSize = true;
			this.labelSpec1.Location = new System.Drawing.Point(16, 62);
			this.labelSpec1.Name = "labelSpec1";
			this.labelSpec1.Size = new System.Drawing.Size(75, 13);
			this.labelSpec1.TabIndex = 1;
			this.labelSpec1.Text = "Show the last ";
			// 
			// numericUpDown
			// 
			this.numericUpDown.Location = new System.Drawing.Point(139, 60);
			this.numericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.numericUpDown.Name = "numericUpDown";
			this.numericUpDown.Size = new System.Drawing.Size(40, 21);
			this.numericUpDown.TabIndex = 2;
			this.numericUpDown.Tag = "10";
			this.numericUpDown.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.numericUpDown.ValueChanged += new System.EventHandler(this.Check);
			// 
			// labelInfo6
			// 
			this.labelInfo6.Location = new System.Drawing.Point(6, 17);
			this.labelInfo6.Name = "labelInfo6";
			this.labelInfo6.Size = new System.Drawing.Size(340, 41);
			this.labelInfo6.TabIndex = 0;
			this.labelInfo6.Text = "The startmenu contains shortcuts to the programs you use most often. Enter the num" +
				"ber of programs that should appear in the start menu.";
			// 
			// groupInternetEmailIcons
			// 
			this.groupInternetEmailIcons.Controls.Add(this.iconPictureEmail);
			this.groupInternetEmailIcons.Controls.Add(this.iconPictureInternet);
			this.groupInternetEmailIcons.Controls.Add(this.labelInfo5);
			this.groupInternetEmailIcons.Controls.Add(this.checkInternet);
			this.groupInternetEmailIcons.Controls.Add(this.checkEmail);
			this.groupInternetEmailIcons.Location = new System.Drawing.Point(2, 97);
			this.groupInternetEmailIcons.Name = "groupInternetEmailIcons";
			this.groupInternetEmailIcons.Size = new System.Drawing.Size(365, 81);
			this.groupInternetEmailIcons.TabIndex = 1;
			this.groupInternetEmailIcons.TabStop = false;
			this.groupInternetEmailIcons.Text = "Internet and Email Icons";
			// 
			// iconPictureEmail
			// 
			this.iconPictureEmail.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureEmail.Image")));
			this.iconPictureEmail.Index = 3;
			this.iconPictureEmail.LargeIcon = true;
			this.iconPictureEmail.Location = new System.Drawing.Point(193, 37);
			this.iconPictureEmail.Name = "iconPictureEmail";
			this.iconPictureEmail.Size = new System.Drawing.Size(32, 32);
			this.iconPictureEmail.TabIndex = 11;
			this.iconPictureEmail.TabStop = false;
			// 
			// iconPictureInternet
			// 
			this.iconPictureInternet.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureInternet.Image")));
			this.iconPictureInternet.Index = 2;
			this.iconPictureInternet.LargeIcon = true;
			this.iconPictureInternet.Location = new System.Drawing.Point(19, 37);
			this.iconPictureInternet.Name = "iconPictureInternet";
			this.iconPictureInternet.Size = new System.Drawing.Size(32, 32);
			this.iconPictureInternet.TabIndex = 10;
			this.iconPictureInternet.TabStop = false;
			// 
			// labelInfo5
			// 
			this.labelInfo5.Location = new System.Drawing.Point(8, 17);
			this.labelInfo5.Name = "labelInfo5";
			this.labelInfo5.Size = new System.Drawing.Size(338, 13);
			this.labelInfo5.TabIndex = 0;
			this.labelInfo5.Text = "Show or hide common Internet and Email icons in startmenu";
			// 
			// checkInternet
			// 
			this.checkInternet.AutoSize = true;
			this.checkInternet.Checked = true;
			this.checkInternet.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkInternet.Location = new System.Drawing.Point(62, 46);
			this.checkInternet.Name = "checkInternet";
			this.checkInternet.Size = new System.Drawing.Size(66, 17);
			this.checkInternet.TabIndex = 1;
			this.checkInternet.Tag = "S51";
			this.checkInternet.Text = "Internet";
			this.checkInternet.CheckedChanged += new System.EventHandler(this.UpdateInternetEmail);
			// 
			// checkEmail
			// 
			this.checkEmail.AutoSize = true;
			this.checkEmail.Checked = true;
			this.checkEmail.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkEmail.Location = new System.Drawing.Point(236, 46);
			this.checkEmail.Name = "checkEmail";
			this.checkEmail.Size = new System.Drawing.Size(54, 17);
			this.checkEmail.TabIndex = 2;
			this.checkEmail.Tag = "S52";
			this.checkEmail.Text = "E-mail";
			this.checkEmail.CheckedChanged += new System.EventHandler(this.UpdateInternetEmail);
			// 
			// groupSubmenusNewPrograms
			// 
			this.groupSubmenusNewPrograms.Controls.Add(this.checkHighlight);
			this.groupSubmenusNewPrograms.Controls.Add(this.checkSubmenus);
			this.groupSubmenusNewPrograms.Location = new System.Drawing.Point(2, 184);
			this.groupSubmenusNewPrograms.Name = "groupSubmenusNewPrograms";
			this.groupSubmenusNewPrograms.Size = new System.Drawing.Size(365, 72);
			this.groupSubmenusNewPrograms.TabIndex = 2;
			this.groupSubmenusNewPrograms.TabStop = false;
			this.groupSubmenusNewPrograms.Text = "Submenus and New Programs";
			// 
			// checkHighlight
			// 
			this.checkHighlight.AutoSize = true;
			this.checkHighlight.Checked = true;
			this.checkHighlight.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkHighlight.Location = new System.Drawing.Point(19, 43);
			this.checkHighlight.Name = "checkHighlight";
			this.checkHighlight.Size = new System.Drawing.Size(188, 17);
			this.checkHighlight.TabIndex = 1;
			this.checkHighlight.Tag = "16";
			this.checkHighlight.Text = "Highlight newly installed programs";
			this.checkHighlight.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkSubmenus
			// 
			this.checkSubmenus.AutoSize = true;
			this.checkSubmenus.Checked = true;
			this.checkSubmenus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkSubmenus.Location = new System.Drawing.Point(19, 20);
			this.checkSubmenus.Name = "checkSubmenus";
			this.checkSubmenus.Size = new System.Drawing.Size(287, 17);
			this.checkSubmenus.TabIndex = 0;
			this.checkSubmenus.Tag = "15";
			this.checkSubmenus.Text = "Open submenus when I pause on them with my mouse";
			this.checkSubmenus.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// groupIconSettings
			// 
			this.groupIconSettings.Controls.Add(this.iconPictureSmallIcon);
			this.groupIconSettings.Controls.Add(this.iconPictureLargeIcons);
			this.groupIconSettings.Controls.Add(this.labelInfo4);
			this.groupIconSettings.Controls.Add(this.radioSmallIcons);
			this.groupIconSettings.Controls.Add(this.radioLargeIcons);
			this.groupIconSettings.Controls.Add(this.panel8);
			this.groupIconSettings.Location = new System.Drawing.Point(2, 6);
			this.groupIconSettings.Name = "groupIconSettings";
			this.groupIconSettings.Size = new System.Drawing.Size(365, 85);
			this.groupIconSettings.TabIndex = 0;
			this.groupIconSettings.TabStop = false;
			this.groupIconSettings.Text = "Startmenu Icon Settings";
			// 
			// iconPictureSmallIcon
			// 
			this.iconPictureSmallIcon.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureSmallIcon.Image")));
			this.iconPictureSmallIcon.Index = 1;
			this.iconPictureSmallIcon.InitialImage = null;
			this.iconPictureSmallIcon.LargeIcon = false;
			this.iconPictureSmallIcon.Location = new System.Drawing.Point(214, 51);
			this.iconPictureSmallIcon.Name = "iconPictureSmallIcon";
			this.iconPictureSmallIcon.Size = new System.Drawing.Size(16, 16);
			this.iconPictureSmallIcon.TabIndex = 9;
			this.iconPictureSmallIcon.TabStop = false;
			// 
			// iconPictureLargeIcons
			// 
			this.iconPictureLargeIcons.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureLargeIcons.Image")));
			this.iconPictureLargeIcons.Index = 0;
			this.iconPictureLargeIcons.LargeIcon = true;
			this.iconPictureLargeIcons.Location = new System.Drawing.Point(19, 40);
			this.iconPictureLargeIcons.Name = "iconPictureLargeIcons";
			this.iconPictureLargeIcons.Size = new System.Drawing.Size(32, 34);
			this.iconPictureLargeIcons.TabIndex = 8;
			this.iconPictureLargeIcons.TabStop = false;
			// 
			// labelInfo4
			// 
			this.labelInfo4.Location = new System.Drawing.Point(8, 17);
			this.labelInfo4.Name = "labelInfo4";
			this.labelInfo4.Size = new System.Drawing.Size(340, 13);
			this.labelInfo4.TabIndex = 0;
			this.labelInfo4.Text = "Select an icon size for program icons in start menu.";
			// 
			// radioSmallIcons
			// 
			this.radioSmallIcons.AutoSize = true;
			this.radioSmallIcons.Location = new System.Drawing.Point(236, 50);
			this.radioSmallIcons.Name = "radioSmallIcons";
			this.radioSmallIcons.Size = new System.Drawing.Size(78, 17);
			this.radioSmallIcons.TabIndex = 2;
			this.radioSmallIcons.Tag = "9b";
			this.radioSmallIcons.Text = "Small Icons";
			this.radioSmallIcons.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// radioLargeIcons
			// 
			this.radioLargeIcons.AutoSize = true;
			this.radioLargeIcons.Checked = true;
			this.radioLargeIcons.Location = new System.Drawing.Point(62, 50);
			this.radioLargeIcons.Name = "radioLargeIcons";
			this.radioLargeIcons.Size = new System.Drawing.Size(81, 17);
			this.radioLargeIcons.TabIndex = 1;
			this.radioLargeIcons.TabStop = true;
			this.radioLargeIcons.Tag = "9a";
			this.radioLargeIcons.Text = "Large Icons";
			this.radioLargeIcons.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.radioClassicSmallIcons);
			this.panel8.Controls.Add(this.radioClassicLargeIcons);
			this.panel8.Location = new System.Drawing.Point(62, 50);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(297, 18);
			this.panel8.TabIndex = 2;
			// 
			// radioClassicSmallIcons
			// 
			this.radioClassicSmallIcons.AutoSize = true;
			this.radioClassicSmallIcons.Location = new System.Drawing.Point(174, 0);
			this.radioClassicSmallIcons.Name = "radioClassicSmallIcons";
			this.radioClassicSmallIcons.Size = new System.Drawing.Size(78, 17);
			this.radioClassicSmallIcons.TabIndex = 10;
			this.radioClassicSmallIcons.Tag = "43";
			this.radioClassicSmallIcons.Text = "Small Icons";
			this.radioClassicSmallIcons.UseVisualStyleBackColor = true;
			this.radioClassicSmallIcons.Visible = false;
			this.radioClassicSmallIcons.CheckedChanged += new System.EventHandler(this.UpdateAndCheck);
			// 
			// radioClassicLargeIcons
			// 
			this.radioClassicLargeIcons.AutoSize = true;
			this.radioClassicLargeIcons.Checked = true;
			this.radioClassicLargeIcons.Location = new System.Drawing.Point(0, 0);
			this.radioClassicLargeIcons.Name = "radioClassicLargeIcons";
			this.radioClassicLargeIcons.Size = new System.Drawing.Size(81, 17);
			this.radioClassicLargeIcons.TabIndex = 11;
			this.radioClassicLargeIcons.TabStop = true;
			this.radioClassicLargeIcons.Tag = "S72";
			this.radioClassicLargeIcons.Text = "Large Icons";
			this.radioClassicLargeIcons.UseVisualStyleBackColor = true;
			this.radioClassicLargeIcons.Visible = false;
			// 
			// tabPageAdvanced
			// 
			this.tabPageAdvanced.Controls.Add(this.panelXP);
			this.tabPageAdvanced.Controls.Add(this.panelClassic);
			this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
			this.tabPageAdvanced.Name = "tabPageAdvanced";
			this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAdvanced.Size = new System.Drawing.Size(370, 462);
			this.tabPageAdvanced.TabIndex = 3;
			this.tabPageAdvanced.Text = "Advanced";
			this.tabPageAdvanced.UseVisualStyleBackColor = true;
			// 
			// panelXP
			// 
			this.panelXP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panelXP.AutoScroll = true;
			this.panelXP.BackColor = System.Drawing.Color.White;
			this.panelXP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelXP.Controls.Add(this.panel7);
			this.panelXP.Controls.Add(this.panel6);
			this.panelXP.Controls.Add(this.panel5);
			this.panelXP.Controls.Add(this.panel4);
			this.panelXP.Controls.Add(this.panel3);
			this.panelXP.Controls.Add(this.panel2);
			this.panelXP.Controls.Add(this.panel1);
			this.panelXP.Controls.Add(this.label7);
			this.panelXP.Controls.Add(this.iconPictureBox7);
			this.panelXP.Controls.Add(this.label6);
			this.panelXP.Controls.Add(this.iconPictureBox6);
			this.panelXP.Controls.Add(this.label5);
			this.panelXP.Controls.Add(this.iconPictureBox5);
			this.panelXP.Controls.Add(this.label4);
			this.panelXP.Controls.Add(this.iconPictureBox4);
			this.panelXP.Controls.Add(this.label3);
			this.panelXP.Controls.Add(this.iconPictureBox3);
			this.panelXP.Controls.Add(this.label2);
			this.panelXP.Controls.Add(this.iconPictureBox2);
			this.panelXP.Controls.Add(this.label1);
			this.panelXP.Controls.Add(this.iconPictureBox1);
			this.panelXP.Controls.Add(this.checkBox6);
			this.panelXP.Controls.Add(this.checkBox7);
			this.panelXP.Controls.Add(this.checkBox8);
			this.panelXP.Controls.Add(this.checkBox9);
			this.panelXP.Controls.Add(this.checkBox10);
			this.panelXP.Controls.Add(this.checkBox11);
			this.panelXP.Controls.Add(this.checkBox15);
			this.panelXP.Controls.Add(this.checkBox19);
			this.panelXP.Controls.Add(this.checkBox21);
			this.panelXP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.panelXP.Location = new System.Drawing.Point(3, 3);
			this.panelXP.Name = "panelXP";
			this.panelXP.Size = new System.Drawing.Size(364, 456);
			this.panelXP.TabIndex = 0;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.radioButton1);
			this.panel7.Controls.Add(this.radioButton8);
			this.panel7.Controls.Add(this.radioButton3);
			this.panel7.Location = new System.Drawing.Point(38, 417);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(291, 52);
			this.panel7.TabIndex = 5;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(0, -3);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(200, 17);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Tag = "26a";
			this.radioButton1.Text = "Link to \"Network Connections\" folder";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton8
			// 
			this.radioButton8.AutoSize = true;
			this.radioButton8.Location = new System.Drawing.Point(0, 14);
			this.radioButton8.Name = "radioButton8";
			this.radioButton8.Size = new System.Drawing.Size(166, 17);
			this.radioButton8.TabIndex = 1;
			this.radioButton8.Tag = "26b";
			this.radioButton8.Text = "Display as \"Connect to\" menu";
			this.radioButton8.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Checked = true;
			this.radioButton3.Location = new System.Drawing.Point(0, 32);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(129, 17);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.TabStop = true;
			this.radioButton3.Tag = "26c";
			this.radioButton3.Text = "Don\'t display this item";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.radioButton2);
			this.panel6.Controls.Add(this.radioButton5);
			this.panel6.Controls.Add(this.radioButton4);
			this.panel6.Location = new System.Drawing.Point(38, 339);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(291, 52);
			this.panel6.TabIndex = 4;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Checked = true;
			this.radioButton2.Location = new System.Drawing.Point(0, 0);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(100, 17);
			this.radioButton2.TabIndex = 0;
			this.radioButton2.TabStop = true;
			this.radioButton2.Tag = "17a";
			this.radioButton2.Text = "Display as a link";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton5
			// 
			this.radioButton5.AutoSize = true;
			this.radioButton5.Location = new System.Drawing.Point(0, 34);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(129, 17);
			this.radioButton5.TabIndex = 2;
			this.radioButton5.Tag = "17c";
			this.radioButton5.Text = "Don\'t display this item";
			this.radioButton5.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton4
			// 
			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new System.Drawing.Point(0, 17);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(111, 17);
			this.radioButton4.TabIndex = 1;
			this.radioButton4.Tag = "17b";
			this.radioButton4.Text = "Display as a menu";
			this.radioButton4.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.radioButton16);
			this.panel5.Controls.Add(this.radioButton14);
			this.panel5.Controls.Add(this.radioButton11);
			this.panel5.Location = new System.Drawing.Point(39, 493);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(291, 61);
			this.panel5.TabIndex = 6;
			// 
			// radioButton16
			// 
			this.radioButton16.AutoSize = true;
			this.radioButton16.Location = new System.Drawing.Point(0, 0);
			this.radioButton16.Name = "radioButton16";
			this.radioButton16.Size = new System.Drawing.Size(195, 17);
			this.radioButton16.TabIndex = 0;
			this.radioButton16.Tag = "31a";
			this.radioButton16.Text = "Display on the \"All programs \" menu";
			this.radioButton16.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton14
			// 
			this.radioButton14.Location = new System.Drawing.Point(0, 17);
			this.radioButton14.Name = "radioButton14";
			this.radioButton14.Size = new System.Drawing.Size(288, 17);
			this.radioButton14.TabIndex = 1;
			this.radioButton14.Tag = "31b";
			this.radioButton14.Text = "Display on the \"All programs \" menu and Start menu";
			this.radioButton14.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton11
			// 
			this.radioButton11.AutoSize = true;
			this.radioButton11.Checked = true;
			this.radioButton11.Location = new System.Drawing.Point(0, 35);
			this.radioButton11.Name = "radioButton11";
			this.radioButton11.Size = new System.Drawing.Size(129, 17);
			this.radioButton11.TabIndex = 2;
			this.radioButton11.TabStop = true;
			this.radioButton11.Tag = "31c";
			this.radioButton11.Text = "Don\'t display this item";
			this.radioButton11.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.radioButton20);
			this.panel4.Controls.Add(this.radioButton21);
			this.panel4.Controls.Add(this.radioButton19);
			this.panel4.Location = new System.Drawing.Point(37, 261);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(177, 56);
			this.panel4.TabIndex = 3;
			// 
			// radioButton20
			// 
			this.radioButton20.AutoSize = true;
			this.radioButton20.Checked = true;
			this.radioButton20.Location = new System.Drawing.Point(0, 0);
			this.radioButton20.Name = "radioButton20";
			this.radioButton20.Size = new System.Drawing.Size(100, 17);
			this.radioButton20.TabIndex = 0;
			this.radioButton20.TabStop = true;
			this.radioButton20.Tag = "25a";
			this.radioButton20.Text = "Display as a link";
			this.radioButton20.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton21
			// 
			this.radioButton21.AutoSize = true;
			this.radioButton21.Location = new System.Drawing.Point(0, 17);
			this.radioButton21.Name = "radioButton21";
			this.radioButton21.Size = new System.Drawing.Size(111, 17);
			this.radioButton21.TabIndex = 1;
			this.radioButton21.Tag = "25b";
			this.radioButton21.Text = "Display as a menu";
			this.radioButton21.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton19
			// 
			this.radioButton19.AutoSize = true;
			this.radioButton19.Location = new System.Drawing.Point(0, 34);
			this.radioButton19.Name = "radioButton19";
			this.radioButton19.Size = new System.Drawing.Size(129, 17);
			this.radioButton19.TabIndex = 2;
			this.radioButton19.Tag = "25c";
			this.radioButton19.Text = "Don\'t display this item";
			this.radioButton19.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radioButton15);
			this.panel3.Controls.Add(this.radioButton18);
			this.panel3.Controls.Add(this.radioButton17);
			this.panel3.Location = new System.Drawing.Point(37, 185);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(177, 57);
			this.panel3.TabIndex = 2;
			// 
			// radioButton15
			// 
			this.radioButton15.AutoSize = true;
			this.radioButton15.Checked = true;
			this.radioButton15.Location = new System.Drawing.Point(0, 0);
			this.radioButton15.Name = "radioButton15";
			this.radioButton15.Size = new System.Drawing.Size(100, 17);
			this.radioButton15.TabIndex = 0;
			this.radioButton15.TabStop = true;
			this.radioButton15.Tag = "23a";
			this.radioButton15.Text = "Display as a link";
			this.radioButton15.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton18
			// 
			this.radioButton18.AutoSize = true;
			this.radioButton18.Location = new System.Drawing.Point(0, 34);
			this.radioButton18.Name = "radioButton18";
			this.radioButton18.Size = new System.Drawing.Size(129, 17);
			this.radioButton18.TabIndex = 2;
			this.radioButton18.Tag = "23c";
			this.radioButton18.Text = "Don\'t display this item";
			this.radioButton18.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton17
			// 
			this.radioButton17.AutoSize = true;
			this.radioButton17.Location = new System.Drawing.Point(0, 17);
			this.radioButton17.Name = "radioButton17";
			this.radioButton17.Size = new System.Drawing.Size(111, 17);
			this.radioButton17.TabIndex = 1;
			this.radioButton17.Tag = "23b";
			this.radioButton17.Text = "Display as a menu";
			this.radioButton17.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioButton10);
			this.panel2.Controls.Add(this.radioButton13);
			this.panel2.Controls.Add(this.radioButton12);
			this.panel2.Location = new System.Drawing.Point(37, 112);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(177, 54);
			this.panel2.TabIndex = 1;
			// 
			// radioButton10
			// 
			this.radioButton10.AutoSize = true;
			this.radioButton10.Checked = true;
			this.radioButton10.Location = new System.Drawing.Point(0, 0);
			this.radioButton10.Name = "radioButton10";
			this.radioButton10.Size = new System.Drawing.Size(100, 17);
			this.radioButton10.TabIndex = 0;
			this.radioButton10.TabStop = true;
			this.radioButton10.Tag = "22a";
			this.radioButton10.Text = "Display as a link";
			this.radioButton10.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton13
			// 
			this.radioButton13.AutoSize = true;
			this.radioButton13.Location = new System.Drawing.Point(0, 34);
			this.radioButton13.Name = "radioButton13";
			this.radioButton13.Size = new System.Drawing.Size(129, 17);
			this.radioButton13.TabIndex = 2;
			this.radioButton13.Tag = "22c";
			this.radioButton13.Text = "Don\'t display this item";
			this.radioButton13.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton12
			// 
			this.radioButton12.AutoSize = true;
			this.radioButton12.Location = new System.Drawing.Point(0, 17);
			this.radioButton12.Name = "radioButton12";
			this.radioButton12.Size = new System.Drawing.Size(111, 17);
			this.radioButton12.TabIndex = 1;
			this.radioButton12.Tag = "22b";
			this.radioButton12.Text = "Display as a menu";
			this.radioButton12.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButton6);
			this.panel1.Controls.Add(this.radioButton9);
			this.panel1.Controls.Add(this.radioButton7);
			this.panel1.Location = new System.Drawing.Point(37, 33);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(177, 53);
			this.panel1.TabIndex = 0;
			// 
			// radioButton6
			// 
			this.radioButton6.AutoSize = true;
			this.radioButton6.Checked = true;
			this.radioButton6.Location = new System.Drawing.Point(0, 0);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(100, 17);
			this.radioButton6.TabIndex = 0;
			this.radioButton6.TabStop = true;
			this.radioButton6.Tag = "21a";
			this.radioButton6.Text = "Display as a link";
			this.radioButton6.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton9
			// 
			this.radioButton9.AutoSize = true;
			this.radioButton9.Location = new System.Drawing.Point(0, 34);
			this.radioButton9.Name = "radioButton9";
			this.radioButton9.Size = new System.Drawing.Size(129, 17);
			this.radioButton9.TabIndex = 2;
			this.radioButton9.Tag = "21c";
			this.radioButton9.Text = "Don\'t display this item";
			this.radioButton9.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioButton7
			// 
			this.radioButton7.AutoSize = true;
			this.radioButton7.Location = new System.Drawing.Point(0, 17);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(111, 17);
			this.radioButton7.TabIndex = 1;
			this.radioButton7.Tag = "21b";
			this.radioButton7.Text = "Display as a menu";
			this.radioButton7.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(34, 397);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(109, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Network Connections";
			// 
			// iconPictureBox7
			// 
			this.iconPictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox7.Image")));
			this.iconPictureBox7.Index = 77;
			this.iconPictureBox7.LargeIcon = false;
			this.iconPictureBox7.Location = new System.Drawing.Point(15, 395);
			this.iconPictureBox7.Name = "iconPictureBox7";
			this.iconPictureBox7.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox7.TabIndex = 111;
			this.iconPictureBox7.TabStop = false;
			this.iconPictureBox7.Tag = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(34, 320);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(71, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "Control Panel";
			// 
			// iconPictureBox6
			// 
			this.iconPictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox6.Image")));
			this.iconPictureBox6.Index = 71;
			this.iconPictureBox6.LargeIcon = false;
			this.iconPictureBox6.Location = new System.Drawing.Point(15, 318);
			this.iconPictureBox6.Name = "iconPictureBox6";
			this.iconPictureBox6.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox6.TabIndex = 109;
			this.iconPictureBox6.TabStop = false;
			this.iconPictureBox6.Tag = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(35, 477);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(141, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "System Administrative Tools";
			// 
			// iconPictureBox5
			// 
			this.iconPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox5.Image")));
			this.iconPictureBox5.Index = 72;
			this.iconPictureBox5.LargeIcon = false;
			this.iconPictureBox5.Location = new System.Drawing.Point(16, 475);
			this.iconPictureBox5.Name = "iconPictureBox5";
			this.iconPictureBox5.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox5.TabIndex = 107;
			this.iconPictureBox5.TabStop = false;
			this.iconPictureBox5.Tag = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(33, 245);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(62, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "My Pictures";
			// 
			// iconPictureBox4
			// 
			this.iconPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox4.Image")));
			this.iconPictureBox4.Index = 76;
			this.iconPictureBox4.LargeIcon = false;
			this.iconPictureBox4.Location = new System.Drawing.Point(14, 243);
			this.iconPictureBox4.Name = "iconPictureBox4";
			this.iconPictureBox4.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox4.TabIndex = 105;
			this.iconPictureBox4.TabStop = false;
			this.iconPictureBox4.Tag = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(33, 169);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "My Music";
			// 
			// iconPictureBox3
			// 
			this.iconPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox3.Image")));
			this.iconPictureBox3.Index = 75;
			this.iconPictureBox3.LargeIcon = false;
			this.iconPictureBox3.Location = new System.Drawing.Point(14, 168);
			this.iconPictureBox3.Name = "iconPictureBox3";
			this.iconPictureBox3.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox3.TabIndex = 103;
			this.iconPictureBox3.TabStop = false;
			this.iconPictureBox3.Tag = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(33, 93);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "My Documents";
			// 
			// iconPictureBox2
			// 
			this.iconPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox2.Image")));
			this.iconPictureBox2.Index = 74;
			this.iconPictureBox2.LargeIcon = false;
			this.iconPictureBox2.Location = new System.Drawing.Point(14, 92);
			this.iconPictureBox2.Name = "iconPictureBox2";
			this.iconPictureBox2.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox2.TabIndex = 101;
			this.iconPictureBox2.TabStop = false;
			this.iconPictureBox2.Tag = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(33, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "My Computer";
			// 
			// iconPictureBox1
			// 
			this.iconPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox1.Image")));
			this.iconPictureBox1.Index = 73;
			this.iconPictureBox1.LargeIcon = false;
			this.iconPictureBox1.Location = new System.Drawing.Point(14, 16);
			this.iconPictureBox1.Name = "iconPictureBox1";
			this.iconPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox1.TabIndex = 99;
			this.iconPictureBox1.TabStop = false;
			// 
			// checkBox6
			// 
			this.checkBox6.AutoSize = true;
			this.checkBox6.Checked = true;
			this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox6.Location = new System.Drawing.Point(16, 674);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(171, 17);
			this.checkBox6.TabIndex = 13;
			this.checkBox6.Tag = "18";
			this.checkBox6.Text = "Enable Dragging and Dropping";
			this.checkBox6.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox7
			// 
			this.checkBox7.AutoSize = true;
			this.checkBox7.Checked = true;
			this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox7.Location = new System.Drawing.Point(16, 712);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(183, 17);
			this.checkBox7.TabIndex = 15;
			this.checkBox7.Tag = "253";
			this.checkBox7.Text = "Set program access and defaults";
			this.checkBox7.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox8
			// 
			this.checkBox8.AutoSize = true;
			this.checkBox8.Checked = true;
			this.checkBox8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox8.Location = new System.Drawing.Point(16, 561);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new System.Drawing.Size(116, 17);
			this.checkBox8.TabIndex = 7;
			this.checkBox8.Tag = "24";
			this.checkBox8.Text = "My Network Places";
			this.checkBox8.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox9
			// 
			this.checkBox9.AutoSize = true;
			this.checkBox9.Checked = true;
			this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox9.Location = new System.Drawing.Point(16, 580);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new System.Drawing.Size(59, 17);
			this.checkBox9.TabIndex = 8;
			this.checkBox9.Tag = "30";
			this.checkBox9.Text = "Search";
			this.checkBox9.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox10
			// 
			this.checkBox10.AutoSize = true;
			this.checkBox10.Location = new System.Drawing.Point(16, 693);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.Size = new System.Drawing.Size(99, 17);
			this.checkBox10.TabIndex = 14;
			this.checkBox10.Tag = "29";
			this.checkBox10.Text = "Scroll programs";
			this.checkBox10.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox11
			// 
			this.checkBox11.AutoSize = true;
			this.checkBox11.Checked = true;
			this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox11.Location = new System.Drawing.Point(16, 599);
			this.checkBox11.Name = "checkBox11";
			this.checkBox11.Size = new System.Drawing.Size(93, 17);
			this.checkBox11.TabIndex = 9;
			this.checkBox11.Tag = "28";
			this.checkBox11.Text = "Run command";
			this.checkBox11.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox15
			// 
			this.checkBox15.AutoSize = true;
			this.checkBox15.Location = new System.Drawing.Point(16, 617);
			this.checkBox15.Name = "checkBox15";
			this.checkBox15.Size = new System.Drawing.Size(100, 17);
			this.checkBox15.TabIndex = 10;
			this.checkBox15.Tag = "19";
			this.checkBox15.Text = "Favorites Menu";
			this.checkBox15.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox19
			// 
			this.checkBox19.AutoSize = true;
			this.checkBox19.Checked = true;
			this.checkBox19.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox19.Location = new System.Drawing.Point(16, 636);
			this.checkBox19.Name = "checkBox19";
			this.checkBox19.Size = new System.Drawing.Size(116, 17);
			this.checkBox19.TabIndex = 11;
			this.checkBox19.Tag = "27";
			this.checkBox19.Text = "Printers and Faxes";
			this.checkBox19.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox21
			// 
			this.checkBox21.AutoSize = true;
			this.checkBox21.Checked = true;
			this.checkBox21.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox21.Location = new System.Drawing.Point(16, 655);
			this.checkBox21.Name = "checkBox21";
			this.checkBox21.Size = new System.Drawing.Size(109, 17);
			this.checkBox21.TabIndex = 12;
			this.checkBox21.Tag = "20";
			this.checkBox21.Text = "Help and Support";
			this.checkBox21.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// panelClassic
			// 
			this.panelClassic.AutoScroll = true;
			this.panelClassic.BackColor = System.Drawing.Color.White;
			this.panelClassic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelClassic.Controls.Add(this.checkDisplayAdminTools);
			this.panelClassic.Controls.Add(this.checkUsePersonalizedMenu);
			this.panelClassic.Controls.Add(this.checkDisplayFavorites);
			this.panelClassic.Controls.Add(this.checkScrollPrograms);
			this.panelClassic.Controls.Add(this.checkDisplayRun);
			this.panelClassic.Controls.Add(this.checkExpandPrinters);
			this.panelClassic.Controls.Add(this.checkEnableDragDrop);
			this.panelClassic.Controls.Add(this.checkExpandConnections);
			this.panelClassic.Controls.Add(this.checkExpandControlPanel);
			this.panelClassic.Controls.Add(this.checkExpandPictures);
			this.panelClassic.Controls.Add(this.checkExpandDocuments);
			this.panelClassic.Location = new System.Drawing.Point(3, 3);
			this.panelClassic.Name = "panelClassic";
			this.panelClassic.Size = new System.Drawing.Size(364, 290);
			this.panelClassic.TabIndex = 1;
			// 
			// checkDisplayAdminTools
			// 
			this.checkDisplayAdminTools.AutoSize = true;
			this.checkDisplayAdminTools.Location = new System.Drawing.Point(17, 10);
			this.checkDisplayAdminTools.Name = "checkDisplayAdminTools";
			this.checkDisplayAdminTools.Size = new System.Drawing.Size(159, 17);
			this.checkDisplayAdminTools.TabIndex = 0;
			this.checkDisplayAdminTools.Tag = "33";
			this.checkDisplayAdminTools.Text = "Display Administrative Tools";
			this.checkDisplayAdminTools.UseVisualStyleBackColor = true;
			this.checkDisplayAdminTools.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkUsePersonalizedMenu
			// 
			this.checkUsePersonalizedMenu.AutoSize = true;
			this.checkUsePersonalizedMenu.Checked = true;
			this.checkUsePersonalizedMenu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUsePersonalizedMenu.Location = new System.Drawing.Point(17, 248);
			this.checkUsePersonalizedMenu.Name = "checkUsePersonalizedMenu";
			this.checkUsePersonalizedMenu.Size = new System.Drawing.Size(141, 17);
			this.checkUsePersonalizedMenu.TabIndex = 10;
			this.checkUsePersonalizedMenu.Tag = "44";
			this.checkUsePersonalizedMenu.Text = "Use Personalized Menus";
			this.checkUsePersonalizedMenu.UseVisualStyleBackColor = true;
			this.checkUsePersonalizedMenu.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkDisplayFavorites
			// 
			this.checkDisplayFavorites.AutoSize = true;
			this.checkDisplayFavorites.Location = new System.Drawing.Point(17, 33);
			this.checkDisplayFavorites.Name = "checkDisplayFavorites";
			this.checkDisplayFavorites.Size = new System.Drawing.Size(108, 17);
			this.checkDisplayFavorites.TabIndex = 1;
			this.checkDisplayFavorites.Tag = "34";
			this.checkDisplayFavorites.Text = "Display Favorites";
			this.checkDisplayFavorites.UseVisualStyleBackColor = true;
			this.checkDisplayFavorites.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkScrollPrograms
			// 
			this.checkScrollPrograms.AutoSize = true;
			this.checkScrollPrograms.Location = new System.Drawing.Point(17, 225);
			this.checkScrollPrograms.Name = "checkScrollPrograms";
			this.checkScrollPrograms.Size = new System.Drawing.Size(99, 17);
			this.checkScrollPrograms.TabIndex = 9;
			this.checkScrollPrograms.Tag = "42";
			this.checkScrollPrograms.Text = "Scroll Programs";
			this.checkScrollPrograms.UseVisualStyleBackColor = true;
			this.checkScrollPrograms.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkDisplayRun
			// 
			this.checkDisplayRun.AutoSize = true;
			this.checkDisplayRun.Checked = true;
			this.checkDisplayRun.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkDisplayRun.Location = new System.Drawing.Point(17, 57);
			this.checkDisplayRun.Name = "checkDisplayRun";
			this.checkDisplayRun.Size = new System.Drawing.Size(82, 17);
			this.checkDisplayRun.TabIndex = 2;
			this.checkDisplayRun.Tag = "35";
			this.checkDisplayRun.Text = "Display Run";
			this.checkDisplayRun.UseVisualStyleBackColor = true;
			this.checkDisplayRun.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkExpandPrinters
			// 
			this.checkExpandPrinters.AutoSize = true;
			this.checkExpandPrinters.Location = new System.Drawing.Point(17, 201);
			this.checkExpandPrinters.Name = "checkExpandPrinters";
			this.checkExpandPrinters.Size = new System.Drawing.Size(102, 17);
			this.checkExpandPrinters.TabIndex = 8;
			this.checkExpandPrinters.Tag = "41";
			this.checkExpandPrinters.Text = "Expand Printers";
			this.checkExpandPrinters.UseVisualStyleBackColor = true;
			this.checkExpandPrinters.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkEnableDragDrop
			// 
			this.checkEnableDragDrop.AutoSize = true;
			this.checkEnableDragDrop.Checked = true;
			this.checkEnableDragDrop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkEnableDragDrop.Location = new System.Drawing.Point(17, 81);
			this.checkEnableDragDrop.Name = "checkEnableDragDrop";
			this.checkEnableDragDrop.Size = new System.Drawing.Size(171, 17);
			this.checkEnableDragDrop.TabIndex = 3;
			this.checkEnableDragDrop.Tag = "36";
			this.checkEnableDragDrop.Text = "Enable Dragging and Dropping";
			this.checkEnableDragDrop.UseVisualStyleBackColor = true;
			this.checkEnableDragDrop.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkExpandConnections
			// 
			this.checkExpandConnections.AutoSize = true;
			this.checkExpandConnections.Location = new System.Drawing.Point(17, 177);
			this.checkExpandConnections.Name = "checkExpandConnections";
			this.checkExpandConnections.Size = new System.Drawing.Size(167, 17);
			this.checkExpandConnections.TabIndex = 7;
			this.checkExpandConnections.Tag = "40";
			this.checkExpandConnections.Text = "Expand Network Connections";
			this.checkExpandConnections.UseVisualStyleBackColor = true;
			this.checkExpandConnections.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkExpandControlPanel
			// 
			this.checkExpandControlPanel.AutoSize = true;
			this.checkExpandControlPanel.Location = new System.Drawing.Point(17, 105);
			this.checkExpandControlPanel.Name = "checkExpandControlPanel";
			this.checkExpandControlPanel.Size = new System.Drawing.Size(129, 17);
			this.checkExpandControlPanel.TabIndex = 4;
			this.checkExpandControlPanel.Tag = "37";
			this.checkExpandControlPanel.Text = "Expand Control Panel";
			this.checkExpandControlPanel.UseVisualStyleBackColor = true;
			this.checkExpandControlPanel.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkExpandPictures
			// 
			this.checkExpandPictures.AutoSize = true;
			this.checkExpandPictures.Location = new System.Drawing.Point(17, 153);
			this.checkExpandPictures.Name = "checkExpandPictures";
			this.checkExpandPictures.Size = new System.Drawing.Size(120, 17);
			this.checkExpandPictures.TabIndex = 6;
			this.checkExpandPictures.Tag = "39";
			this.checkExpandPictures.Text = "Expand My Pictures";
			this.checkExpandPictures.UseVisualStyleBackColor = true;
			this.checkExpandPictures.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkExpandDocuments
			// 
			this.checkExpandDocuments.AutoSize = true;
			this.checkExpandDocuments.Location = new System.Drawing.Point(17, 129);
			this.checkExpandDocuments.Name = "checkExpandDocuments";
			this.checkExpandDocuments.Size = new System.Drawing.Size(135, 17);
			this.checkExpandDocuments.TabIndex = 5;
			this.checkExpandDocuments.Tag = "38";
			this.checkExpandDocuments.Text = "Expand My Documents";
			this.checkExpandDocuments.UseVisualStyleBackColor = true;
			this.checkExpandDocuments.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkBox17
			// 
			this.checkBox17.AutoSize = true;
			this.checkBox17.Location = new System.Drawing.Point(14, 15);
			this.checkBox17.Name = "checkBox17";
			this.checkBox17.Size = new System.Drawing.Size(90, 17);
			this.checkBox17.TabIndex = 75;
			this.checkBox17.Text = "My Computer";
			// 
			// checkBox13
			// 
			this.checkBox13.AutoSize = true;
			this.checkBox13.Location = new System.Drawing.Point(14, 489);
			this.checkBox13.Name = "checkBox13";
			this.checkBox13.Size = new System.Drawing.Size(90, 17);
			this.checkBox13.TabIndex = 38;
			this.checkBox13.Text = "Control Panel";
			// 
			// radioNetLinkTo
			// 
			this.radioNetLinkTo.AutoSize = true;
			this.radioNetLinkTo.Location = new System.Drawing.Point(37, 581);
			this.radioNetLinkTo.Name = "radioNetLinkTo";
			this.radioNetLinkTo.Size = new System.Drawing.Size(189, 17);
			this.radioNetLinkTo.TabIndex = 98;
			this.radioNetLinkTo.Tag = "26a";
			this.radioNetLinkTo.Text = "Link to network connections folder";
			// 
			// radioCPLink
			// 
			this.radioCPLink.AutoSize = true;
			this.radioCPLink.Location = new System.Drawing.Point(37, 506);
			this.radioCPLink.Name = "radioCPLink";
			this.radioCPLink.Size = new System.Drawing.Size(100, 17);
			this.radioCPLink.TabIndex = 39;
			this.radioCPLink.Tag = "17a";
			this.radioCPLink.Text = "Display as a link";
			// 
			// radioNetDont
			// 
			this.radioNetDont.AutoSize = true;
			this.radioNetDont.Location = new System.Drawing.Point(37, 616);
			this.radioNetDont.Name = "radioNetDont";
			this.radioNetDont.Size = new System.Drawing.Size(129, 17);
			this.radioNetDont.TabIndex = 97;
			this.radioNetDont.Tag = "26c";
			this.radioNetDont.Text = "Don\'t display this item";
			// 
			// radioCPMenu
			// 
			this.radioCPMenu.AutoSize = true;
			this.radioCPMenu.Location = new System.Drawing.Point(37, 523);
			this.radioCPMenu.Name = "radioCPMenu";
			this.radioCPMenu.Size = new System.Drawing.Size(111, 17);
			this.radioCPMenu.TabIndex = 40;
			this.radioCPMenu.Tag = "17b";
			this.radioCPMenu.Text = "Display as a menu";
			// 
			// checkDragDrop
			// 
			this.checkDragDrop.AutoSize = true;
			this.checkDragDrop.Location = new System.Drawing.Point(14, 708);
			this.checkDragDrop.Name = "checkDragDrop";
			this.checkDragDrop.Size = new System.Drawing.Size(171, 17);
			this.checkDragDrop.TabIndex = 42;
			this.checkDragDrop.Tag = "18";
			this.checkDragDrop.Text = "Enable Dragging and Dropping";
			// 
			// radioCPDont
			// 
			this.radioCPDont.AutoSize = true;
			this.radioCPDont.Location = new System.Drawing.Point(37, 540);
			this.radioCPDont.Name = "radioCPDont";
			this.radioCPDont.Size = new System.Drawing.Size(129, 17);
			this.radioCPDont.TabIndex = 41;
			this.radioCPDont.Tag = "17c";
			this.radioCPDont.Text = "Don\'t display this item";
			// 
			// checkSetProgramAccess
			// 
			this.checkSetProgramAccess.AutoSize = true;
			this.checkSetProgramAccess.Location = new System.Drawing.Point(14, 317);
			this.checkSetProgramAccess.Name = "checkSetProgramAccess";
			this.checkSetProgramAccess.Size = new System.Drawing.Size(183, 17);
			this.checkSetProgramAccess.TabIndex = 69;
			this.checkSetProgramAccess.Text = "Set program access and defaults";
			// 
			// checkMyNetworkPlaces
			// 
			this.checkMyNetworkPlaces.AutoSize = true;
			this.checkMyNetworkPlaces.Location = new System.Drawing.Point(14, 639);
			this.checkMyNetworkPlaces.Name = "checkMyNetworkPlaces";
			this.checkMyNetworkPlaces.Size = new System.Drawing.Size(116, 17);
			this.checkMyNetworkPlaces.TabIndex = 57;
			this.checkMyNetworkPlaces.Tag = "24";
			this.checkMyNetworkPlaces.Text = "My Network Places";
			// 
			// checkSearch
			// 
			this.checkSearch.AutoSize = true;
			this.checkSearch.Location = new System.Drawing.Point(14, 662);
			this.checkSearch.Name = "checkSearch";
			this.checkSearch.Size = new System.Drawing.Size(59, 17);
			this.checkSearch.TabIndex = 68;
			this.checkSearch.Tag = "30";
			this.checkSearch.Text = "Search";
			// 
			// radioPCLink
			// 
			this.radioPCLink.AutoSize = true;
			this.radioPCLink.Location = new System.Drawing.Point(37, 35);
			this.radioPCLink.Name = "radioPCLink";
			this.radioPCLink.Size = new System.Drawing.Size(100, 17);
			this.radioPCLink.TabIndex = 76;
			this.radioPCLink.Tag = "21a";
			this.radioPCLink.Text = "Display as a link";
			// 
			// checkScrollProgs
			// 
			this.checkScrollProgs.AutoSize = true;
			this.checkScrollProgs.Location = new System.Drawing.Point(14, 731);
			this.checkScrollProgs.Name = "checkScrollProgs";
			this.checkScrollProgs.Size = new System.Drawing.Size(99, 17);
			this.checkScrollProgs.TabIndex = 67;
			this.checkScrollProgs.Tag = "29";
			this.checkScrollProgs.Text = "Scroll programs";
			// 
			// radioPCMenu
			// 
			this.radioPCMenu.AutoSize = true;
			this.radioPCMenu.Location = new System.Drawing.Point(37, 52);
			this.radioPCMenu.Name = "radioPCMenu";
			this.radioPCMenu.Size = new System.Drawing.Size(111, 17);
			this.radioPCMenu.TabIndex = 77;
			this.radioPCMenu.Tag = "21b";
			this.radioPCMenu.Text = "Display as a menu";
			// 
			// radioNetConnectTo
			// 
			this.radioNetConnectTo.AutoSize = true;
			this.radioNetConnectTo.Location = new System.Drawing.Point(37, 598);
			this.radioNetConnectTo.Name = "radioNetConnectTo";
			this.radioNetConnectTo.Size = new System.Drawing.Size(166, 17);
			this.radioNetConnectTo.TabIndex = 96;
			this.radioNetConnectTo.Tag = "26b";
			this.radioNetConnectTo.Text = "Display as \"Connect to\" menu";
			// 
			// radioPCDont
			// 
			this.radioPCDont.AutoSize = true;
			this.radioPCDont.Location = new System.Drawing.Point(37, 69);
			this.radioPCDont.Name = "radioPCDont";
			this.radioPCDont.Size = new System.Drawing.Size(129, 17);
			this.radioPCDont.TabIndex = 78;
			this.radioPCDont.Tag = "21c";
			this.radioPCDont.Text = "Don\'t display this item";
			// 
			// checkRun
			// 
			this.checkRun.AutoSize = true;
			this.checkRun.Location = new System.Drawing.Point(14, 685);
			this.checkRun.Name = "checkRun";
			this.checkRun.Size = new System.Drawing.Size(93, 17);
			this.checkRun.TabIndex = 66;
			this.checkRun.Tag = "28";
			this.checkRun.Text = "Run command";
			// 
			// checkBox18
			// 
			this.checkBox18.AutoSize = true;
			this.checkBox18.Location = new System.Drawing.Point(14, 89);
			this.checkBox18.Name = "checkBox18";
			this.checkBox18.Size = new System.Drawing.Size(96, 17);
			this.checkBox18.TabIndex = 79;
			this.checkBox18.Text = "My Documents";
			// 
			// checkBox28
			// 
			this.checkBox28.AutoSize = true;
			this.checkBox28.Location = new System.Drawing.Point(14, 563);
			this.checkBox28.Name = "checkBox28";
			this.checkBox28.Size = new System.Drawing.Size(128, 17);
			this.checkBox28.TabIndex = 95;
			this.checkBox28.Text = "Network Connections";
			// 
			// radioDocsLink
			// 
			this.radioDocsLink.AutoSize = true;
			this.radioDocsLink.Location = new System.Drawing.Point(37, 108);
			this.radioDocsLink.Name = "radioDocsLink";
			this.radioDocsLink.Size = new System.Drawing.Size(100, 17);
			this.radioDocsLink.TabIndex = 80;
			this.radioDocsLink.Tag = "22a";
			this.radioDocsLink.Text = "Display as a link";
			// 
			// radioAdminDont
			// 
			this.radioAdminDont.AutoSize = true;
			this.radioAdminDont.Location = new System.Drawing.Point(37, 464);
			this.radioAdminDont.Name = "radioAdminDont";
			this.radioAdminDont.Size = new System.Drawing.Size(129, 17);
			this.radioAdminDont.TabIndex = 94;
			this.radioAdminDont.Tag = "31c";
			this.radioAdminDont.Text = "Don\'t display this item";
			// 
			// radioDocsMenu
			// 
			this.radioDocsMenu.AutoSize = true;
			this.radioDocsMenu.Location = new System.Drawing.Point(37, 125);
			this.radioDocsMenu.Name = "radioDocsMenu";
			this.radioDocsMenu.Size = new System.Drawing.Size(111, 17);
			this.radioDocsMenu.TabIndex = 81;
			this.radioDocsMenu.Tag = "22b";
			this.radioDocsMenu.Text = "Display as a menu";
			// 
			// checkFavoritesMenu
			// 
			this.checkFavoritesMenu.AutoSize = true;
			this.checkFavoritesMenu.Location = new System.Drawing.Point(14, 340);
			this.checkFavoritesMenu.Name = "checkFavoritesMenu";
			this.checkFavoritesMenu.Size = new System.Drawing.Size(100, 17);
			this.checkFavoritesMenu.TabIndex = 43;
			this.checkFavoritesMenu.Tag = "19";
			this.checkFavoritesMenu.Text = "Favorites Menu";
			// 
			// radioDocsDont
			// 
			this.radioDocsDont.AutoSize = true;
			this.radioDocsDont.Location = new System.Drawing.Point(37, 142);
			this.radioDocsDont.Name = "radioDocsDont";
			this.radioDocsDont.Size = new System.Drawing.Size(129, 17);
			this.radioDocsDont.TabIndex = 82;
			this.radioDocsDont.Tag = "22c";
			this.radioDocsDont.Text = "Don\'t display this item";
			// 
			// radioAdminAPStartMenu
			// 
			this.radioAdminAPStartMenu.Location = new System.Drawing.Point(37, 446);
			this.radioAdminAPStartMenu.Name = "radioAdminAPStartMenu";
			this.radioAdminAPStartMenu.Size = new System.Drawing.Size(288, 17);
			this.radioAdminAPStartMenu.TabIndex = 93;
			this.radioAdminAPStartMenu.Tag = "31b";
			this.radioAdminAPStartMenu.Text = "Display on the \"All programs \" menu and Start menu";
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(14, 165);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(69, 17);
			this.checkBox1.TabIndex = 83;
			this.checkBox1.Text = "My Music";
			// 
			// checkPrintersFaxes
			// 
			this.checkPrintersFaxes.AutoSize = true;
			this.checkPrintersFaxes.Location = new System.Drawing.Point(14, 363);
			this.checkPrintersFaxes.Name = "checkPrintersFaxes";
			this.checkPrintersFaxes.Size = new System.Drawing.Size(116, 17);
			this.checkPrintersFaxes.TabIndex = 37;
			this.checkPrintersFaxes.Tag = "27";
			this.checkPrintersFaxes.Text = "Printers and Faxes";
			// 
			// radioMusicLink
			// 
			this.radioMusicLink.AutoSize = true;
			this.radioMusicLink.Location = new System.Drawing.Point(37, 184);
			this.radioMusicLink.Name = "radioMusicLink";
			this.radioMusicLink.Size = new System.Drawing.Size(100, 17);
			this.radioMusicLink.TabIndex = 84;
			this.radioMusicLink.Tag = "23a";
			this.radioMusicLink.Text = "Display as a link";
			// 
			// radioAdminAPMenu
			// 
			this.radioAdminAPMenu.AutoSize = true;
			this.radioAdminAPMenu.Location = new System.Drawing.Point(37, 429);
			this.radioAdminAPMenu.Name = "radioAdminAPMenu";
			this.radioAdminAPMenu.Size = new System.Drawing.Size(195, 17);
			this.radioAdminAPMenu.TabIndex = 92;
			this.radioAdminAPMenu.Tag = "31a";
			this.radioAdminAPMenu.Text = "Display on the \"All programs \" menu";
			// 
			// radioMusicMenu
			// 
			this.radioMusicMenu.AutoSize = true;
			this.radioMusicMenu.Location = new System.Drawing.Point(37, 201);
			this.radioMusicMenu.Name = "radioMusicMenu";
			this.radioMusicMenu.Size = new System.Drawing.Size(111, 17);
			this.radioMusicMenu.TabIndex = 85;
			this.radioMusicMenu.Tag = "23b";
			this.radioMusicMenu.Text = "Display as a menu";
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(14, 409);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(160, 17);
			this.checkBox4.TabIndex = 91;
			this.checkBox4.Text = "System Administrative Tools";
			// 
			// radioMusicDont
			// 
			this.radioMusicDont.AutoSize = true;
			this.radioMusicDont.Location = new System.Drawing.Point(37, 218);
			this.radioMusicDont.Name = "radioMusicDont";
			this.radioMusicDont.Size = new System.Drawing.Size(129, 17);
			this.radioMusicDont.TabIndex = 86;
			this.radioMusicDont.Tag = "23c";
			this.radioMusicDont.Text = "Don\'t display this item";
			// 
			// checkHelpSupport
			// 
			this.checkHelpSupport.AutoSize = true;
			this.checkHelpSupport.Location = new System.Drawing.Point(14, 386);
			this.checkHelpSupport.Name = "checkHelpSupport";
			this.checkHelpSupport.Size = new System.Drawing.Size(109, 17);
			this.checkHelpSupport.TabIndex = 44;
			this.checkHelpSupport.Tag = "20";
			this.checkHelpSupport.Text = "Help and Support";
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(14, 241);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(81, 17);
			this.checkBox3.TabIndex = 87;
			this.checkBox3.Text = "My Pictures";
			// 
			// radioPicsDont
			// 
			this.radioPicsDont.AutoSize = true;
			this.radioPicsDont.Location = new System.Drawing.Point(37, 294);
			this.radioPicsDont.Name = "radioPicsDont";
			this.radioPicsDont.Size = new System.Drawing.Size(129, 17);
			this.radioPicsDont.TabIndex = 90;
			this.radioPicsDont.Tag = "25c";
			this.radioPicsDont.Text = "Don\'t display this item";
			// 
			// radioPicsLink
			// 
			this.radioPicsLink.AutoSize = true;
			this.radioPicsLink.Location = new System.Drawing.Point(37, 260);
			this.radioPicsLink.Name = "radioPicsLink";
			this.radioPicsLink.Size = new System.Drawing.Size(100, 17);
			this.radioPicsLink.TabIndex = 88;
			this.radioPicsLink.Tag = "25a";
			this.radioPicsLink.Text = "Display as a link";
			// 
			// radioPicsMenu
			// 
			this.radioPicsMenu.AutoSize = true;
			this.radioPicsMenu.Location = new System.Drawing.Point(37, 277);
			this.radioPicsMenu.Name = "radioPicsMenu";
			this.radioPicsMenu.Size = new System.Drawing.Size(111, 17);
			this.radioPicsMenu.TabIndex = 89;
			this.radioPicsMenu.Tag = "25b";
			this.radioPicsMenu.Text = "Display as a menu";
			// 
			// SubModuleStartMenu
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tabControl);
			this.Name = "SubModuleStartMenu";
			this.Size = new System.Drawing.Size(384, 494);
			this.Tag = "494";
			this.Load += new System.EventHandler(this.SubModuleStartMenu_Load);
			this.tabControl.ResumeLayout(false);
			this.tabPageTaskbar.ResumeLayout(false);
			this.groupNotificationArea.ResumeLayout(false);
			this.groupNotificationArea.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureNotificationArea)).EndInit();
			this.groupAppearance.ResumeLayout(false);
			this.groupAppearance.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureTaskbar)).EndInit();
			this.tabPageStartMenu.ResumeLayout(false);
			this.groupStartMenu.ResumeLayout(false);
			this.groupStartMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureStartMenu)).EndInit();
			this.tabPageCustomize.ResumeLayout(false);
			this.groupRecentDocs.ResumeLayout(false);
			this.groupRecentDocs.PerformLayout();
			this.groupPrograms.ResumeLayout(false);
			this.groupPrograms.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			this.groupInternetEmailIcons.ResumeLayout(false);
			this.groupInternetEmailIcons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureInternet)).EndInit();
			this.groupSubmenusNewPrograms.ResumeLayout(false);
			this.groupSubmenusNewPrograms.PerformLayout();
			this.groupIconSettings.ResumeLayout(false);
			this.groupIconSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureSmallIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureLargeIcons)).EndInit();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.tabPageAdvanced.ResumeLayout(false);
			this.panelXP.ResumeLayout(false);
			this.panelXP.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).EndInit();
			this.panelClassic.ResumeLayout(false);
			this.panelClassic.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Data Members
		// -------------------------------------
		// ---------------- Project
		private project_class.Project project;
		// ---------------- Database
		private Database.t_database database;
		// ---------------- Settings
		private SettingsClass.Settings settings;	
		// ---------------- ModuleWinConfig
		private winconfig_module moduleWinConfig;
		// ---------------- Resources
		private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleStartMenu));
		#endregion

		#region Properties & accessors

		/// <summary>
		/// Exposes the owning module and, on assignment, caches its project, database and settings.
		/// </summary>
		public winconfig_module ModuleWinConfig
		{
			get{return moduleWinConfig;}
			set
			{
				moduleWinConfig = value;
				// A null value throws here. The three members are read once, so if they are later
				// reassigned on the module, that change is not seen until this property is set
				// again.
				this.project = moduleWinConfig.Project;
				this.database = moduleWinConfig.database;
				this.settings = moduleWinConfig.settings;
			}
		}
		#endregion

		#region Check

		/// <summary>
		/// Every settings change ends up here and is passed unchanged to the module's Check. It
		/// throws if ModuleWinConfig was never assigned.
		/// </summary>
		private void Check(object sender, EventArgs e)
		{
			this.moduleWinConfig.Check(sender, e);	
		}
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public SubModuleStartMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion		

		#region Load Extras
		/// <summary>
		/// Pushes the current state of controls that have no change of their own to report. With
		/// the XP menu it sends all three Administrative Tools radios (31a, 31b, 31c) and the
		/// Favorites box, whichever radio is checked. With the Classic menu it sends the
		/// Administrative Tools and Favorites check boxes.
		/// </summary>
		public void LoadExtras()
		{
			if(this.radioXPStartMenu.Checked == true)
			{
				Check(this.radioButton16, new EventArgs());
				Check(this.radioButton14, new EventArgs());
				Check(this.radioButton11, new EventArgs());
				Check(this.checkBox15, new EventArgs());
			}
			else
			{
				Check(this.checkDisplayAdminTools, new EventArgs());
				Check(this.checkDisplayFavorites, new EventArgs());				
			}
		}
		#endregion

		#region Update Interface & Check
		/// <summary>
		/// Update Interface
		/// </summary>
		private void UpdateInterface()
		{
			int index;
			// Auto-hide overrides the other boxes and picks image 8. Otherwise the three boxes
			// form a 3-bit number from 0 to 7; for example, lock on, group on and Quick Launch off
			// gives 4+2+0=6, which loads "taskbar6".
			if(this.checkAutohideTaskbar.Checked == true) index = 8;
			else
			{
				// Convert checks to binary numbers
				index = 
					Convert.ToInt32(this.checkLockTaskbar.Checked) * 4 +
					Convert.ToInt32(this.checkGroupTaskbarButtons.Checked) * 2 +
					Convert.ToInt32(this.checkShowQuicklaunch.Checked);
			}
			// ResourceManager.GetObject returns null for a name it does not hold, which would
			// clear the preview.
			this.pictureTaskbar.Image = (System.Drawing.Image)(resources.GetObject("taskbar" + index.ToString()));

			// Clock on and hide-inactive on gives 2+1=3, which loads "tray3".
			index = 
				Convert.ToInt32(this.checkShowClock.Checked) * 2 +
				Convert.ToInt32(this.checkHideInactive.Checked);
			this.pictureNotificationArea.Image = (System.Drawing.Image)(resources.GetObject("tray" + index.ToString()));

			// The style term is constant inside each branch, so the Classic branch yields 2 or 3
			// from radioClassicSmallIcons and the XP branch yields 0 or 1 from radioSmallIcons.
			if(this.radioClassicStartMenu.Checked == true)
			{
				index =
					Convert.ToInt32(this.radioClassicStartMenu.Checked) * 2 +
					Convert.ToInt32(this.radioClassicSmallIcons.Checked);	
			}
			else
			{
				index =
					Convert.ToInt32(this.radioClassicStartMenu.Checked) * 2 +
					Convert.ToInt32(this.radioSmallIcons.Checked);
			}
			this.pictureStartMenu.Image = (System.Drawing.Image)(resources.GetObject("startmenu" + index.ToString()));
		}

		/// <summary>
		/// Update Interface and Check
		/// </summary>
		private void UpdateAndCheck(object sender, EventArgs e)
		{
			// Runs for both radios when the style switches, because the one being cleared also
			// raises CheckedChanged, so the module receives two rounds of Check calls per switch.
			if(this.radioXPStartMenu.Checked == true)
			{
				this.panelXP.Visible = true;
				this.panelClassic.Visible = false;
				
				this.panelXP.Enabled = true;
				this.panelClassic.Enabled = false;
				
				this.radioSmallIcons.Visible = true;
				this.radioLargeIcons.Visible = true;
				
				this.radioClassicLargeIcons.Visible = false;
				this.radioClassicSmallIcons.Visible = false;
			}
			else
			{
				this.panelXP.Visible = false;
				this.panelClassic.Visible = true;
			
				this.panelXP.Enabled = false;
				this.panelClassic.Enabled = true;
				
				this.radioSmallIcons.Visible = false;
				this.radioLargeIcons.Visible = false;
				
				this.radioClassicLargeIcons.Visible = true;
				this.radioClassicSmallIcons.Visible = true;
			}
			
			// The previews are refreshed after the visibility swap, so the start menu image reads
			// the icon pair that now applies.
			this.UpdateInterface();
			this.Check(sender, e);
			// The XP style radio is reported on every call, even when a taskbar check box
			// triggered it, so the module always sees the current menu style together with the
			// change.
			this.Check(this.radioXPStartMenu, e);			
		}
		#endregion

		#region Form.Load

		private void SubModuleStartMenu_Load(object sender, System.EventArgs e)
		{
			// Load refreshes only the preview images; panel and icon-radio visibility keeps its
			// designed state until UpdateAndCheck first runs. The DesignMode guard keeps the
			// resource lookups out of the designer.
			if(!this.DesignMode) this.UpdateInterface();
		}		
		#endregion

		#region Update E-mail and Internet

		private void UpdateInternetEmail(object sender, System.EventArgs e)
		{
			// Maps the two boxes to a letter from 'a' to 'd' (97 is 'a'); for example, Internet on
			// and E-mail off gives 97+2+0=99, which is 'c' and selects ID "11c".
			string i = ((char)(97 + Convert.ToInt32(this.checkInternet.Checked) * 2 + Convert.ToInt32(this.checkEmail.Checked))).ToString();
			Database.Registry registry = this.database.configRegistry.FindByID("11" + i);
			// Writes the chosen entry directly under key "11" without calling Check, so the module
			// is not told about this change.
			this.project.configRegistryFile.ProcessRegular("11", registry.TrueReg);
		}
		#endregion

		#region Update Interface on change events

		/// <summary>
		/// Quick Launch goes through UpdateAndCheck, so its change both refreshes the taskbar
		/// preview and reaches Check.
		/// </summary>
		private void checkShowQuicklaunch_CheckedChanged(object sender, System.EventArgs e)
		{
			this.UpdateAndCheck(sender, e);
		}

		private void radioClassicStartMenu_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void checkShowClock_CheckedChanged(object sender, System.EventArgs e)
		{
			// Uses the sender's Tag ("7" for the clock box) as the registry ID and assumes the
			// sender is a CheckBox. It passes the negated Checked state, so a checked box sends
			// false.
			Database.Registry registry = this.database.configRegistry.FindByID(((CheckBox)sender).Tag.ToString());
			this.project.configRegistryFile.ProcessBitBastard("BB" + registry.BbIndex, registry.CypherIndex, registry.PropertyIndex, registry.OriginalReg, !((CheckBox)sender).Checked);
			// Calls UpdateInterface rather than UpdateAndCheck, so the clock change refreshes the
			// tray preview but never reaches the module's Check.
			this.UpdateInterface();
		}

		private void pictureNotificationArea_Click(object sender, System.EventArgs e)
		{
		}
	
		#endregion		

	}
}
