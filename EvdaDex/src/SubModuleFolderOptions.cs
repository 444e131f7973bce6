/*
 * A two-tab options panel of radio buttons and check boxes, most of whose CheckedChanged events
 * pass through Check to the winconfig_module assigned via ModuleWinConfig. That property must be
 * set before the control loads, because it also caches the Project, database and settings
 * references that Load and Check rely on. Some handlers first change the icon next to their group
 * by setting an IconPictureBox Index, then forward the event.
 */
using System;
using System.Windows.Forms;
using Database;
using SettingsClass;
using project_class;

namespace EvdaDex
{
	public class SubModuleFolderOptions : System.Windows.Forms.UserControl
	{
		private project_class.Project project;
		private Database.t_database database;
		private SettingsClass.Settings settings;

		public winconfig_module ModuleWinConfig
		{
			get
			{
				return moduleWinConfig;
			}
			set
			{
				// Assigning a null module throws here, because its members are read at once;
				// project is cached so that the Load handler can read it.
				moduleWinConfig=value;
				project=moduleWinConfig.Project;
				database=moduleWinConfig.database;
				settings=moduleWinConfig.settings;
			}
		}
		private winconfig_module moduleWinConfig;
		/// <summary>
		/// Passes sender and e through unchanged, so the module receives the control that changed;
		/// it throws if ModuleWinConfig was never assigned.
		/// </summary>
		private void Check(object sender, System.EventArgs e)
		{
			moduleWinConfig.Check(sender,e);
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.GroupBox groupClick;
		private System.Windows.Forms.Label labelInfo3;
		private System.Windows.Forms.RadioButton radioUnderlinePoint;
		private System.Windows.Forms.RadioButton radioUnderlineBrowser;
		private System.Windows.Forms.RadioButton radioDoubleClick;
		private System.Windows.Forms.RadioButton radioSingleClick;
		private System.Windows.Forms.GroupBox groupBrowseFolders;
		private System.Windows.Forms.RadioButton radioOpenInOwn;
		private System.Windows.Forms.RadioButton radioOpenInSame;
		private System.Windows.Forms.Label labelInfo2;
		private System.Windows.Forms.GroupBox groupTasks;
		private System.Windows.Forms.RadioButton radioUseClassicFolders;
		private System.Windows.Forms.RadioButton radioShowCommonTasks;
		private System.Windows.Forms.Label labelInfo1;
		private System.Windows.Forms.TabPage tabPageView;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.CheckBox checkAutoSearchForNetworkAndPrinters;
		private System.Windows.Forms.RadioButton radioShowHidden;
		private System.Windows.Forms.CheckBox checkDisplaySizeInTips;
		private System.Windows.Forms.RadioButton radioDontShowHidden;
		private System.Windows.Forms.CheckBox checkDisplaySimpleFolderView;
		private System.Windows.Forms.CheckBox checkUseSimpleFileSharing;
		private System.Windows.Forms.CheckBox checkShowPopupDescription;
		private System.Windows.Forms.CheckBox checkDisplayFullPathInAddress;
		private System.Windows.Forms.CheckBox checkEncryptedCompressedInColor;
		private System.Windows.Forms.CheckBox checkDisplayFullPathInTitle;
		private System.Windows.Forms.CheckBox checkShowControlPanel;
		private System.Windows.Forms.CheckBox checkDoNotCache;
		private System.Windows.Forms.CheckBox checkRestorePreviousFolder;
		private System.Windows.Forms.CheckBox checkRememberFolderSettings;
		private System.Windows.Forms.CheckBox checkHideExtensions;
		private System.Windows.Forms.CheckBox checkLaunchFolderSepare;
		private System.Windows.Forms.CheckBox checkHideProtected;
		private System.Windows.Forms.Label labelInfo5;
		private EvdaDex.IconPictureBox iconPictureBox2;
		private System.Windows.Forms.Label labelInfo4;
		private EvdaDex.IconPictureBox iconPictureBox1;
		private System.Windows.Forms.Panel panel1;
		private EvdaDex.IconPictureBox iconPictureTasks;
		private EvdaDex.IconPictureBox iconPictureBrowseFolders;
		private EvdaDex.IconPictureBox iconPictureClick;
		public SubModuleFolderOptions()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Only enables the underline choices in panel1 and does not call Check itself.
		/// radioDoubleClick shares groupClick, so toggling this button also toggles that one, and
		/// its handler forwards the change.
		/// </summary>
		private void radioSingleClick_CheckedChanged(object sender, System.EventArgs e)
		{
			panel1.Enabled=radioSingleClick.Checked;
			if(radioSingleClick.Checked)
			{
				iconPictureClick.Index=8;
			}
			else
			{
				iconPictureClick.Index=9;
			}
		}

		/// <summary>
		/// Index 5 is shown while common tasks are selected and 4 for classic folders.
		/// radioUseClassicFolders forwards its own CheckedChanged as well.
		/// </summary>
		private void radioShowCommonTasks_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioShowCommonTasks.Checked)
			{
				iconPictureTasks.Index=5;
			}
			else
			{
				iconPictureTasks.Index=4;
			}
			Check(sender,e);
		}

		/// <summary>
		/// This handler is wired to radioOpenInOwn but tests radioOpenInSame. Both are in one
		/// group, so one is always the inverse of the other: same window gives Index 6 and own
		/// window gives 7. radioOpenInSame has no handler, so this one covers both buttons.
		/// </summary>
		private void radioOpenInOwn_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioOpenInSame.Checked)
			{
				iconPictureBrowseFolders.Index=6;
			}
			else
			{
				iconPictureBrowseFolders.Index=7;
			}
			Check(sender,e);
		}

		private void SubModuleFolderOptions_Load(object sender, System.EventArgs e)
		{
			// Hides the simple-file-sharing box when ProductType is "HOME". A null
			// windowsInformation leaves the box visible.
			if(project.windowsInformation!=null&&project.windowsInformation.ProductType=="HOME")
			{
				checkUseSimpleFileSharing.Visible=false;
			}

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit Dispose, not on finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleFolderOptions));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupClick = new System.Windows.Forms.GroupBox();
			this.iconPictureClick = new EvdaDex.IconPictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioUnderlineBrowser = new System.Windows.Forms.RadioButton();
			this.radioUnderlinePoint = new System.Windows.Forms.RadioButton();
			this.labelInfo3 = new System.Windows.Forms.Label();
			this.radioDoubleClick = new System.Windows.Forms.RadioButton();
			this.radioSingleClick = new System.Windows.Forms.RadioButton();
			this.groupBrowseFolders = new System.Windows.Forms.GroupBox();
			this.iconPictureBrowseFolders = new EvdaDex.IconPictureBox();
			this.radioOpenInOwn = new System.Windows.Forms.RadioButton();
			this.radioOpenInSame = new System.Windows.Forms.RadioButton();
			this.labelInfo2 = new System.Windows.Forms.Label();
			this.groupTasks = new System.Windows.Forms.GroupBox();
			this.iconPictureTasks = new EvdaDex.IconPictureBox();
			this.radioUseClassicFolders = new System.Windows.Forms.RadioButton();
			this.radioShowCommonTasks = new System.Windows.Forms.RadioButton();
			this.labelInfo1 = new System.Windows.Forms.Label();
			this.tabPageView = new System.Windows.Forms.TabPage();
			this.panel = new System.Windows.Forms.Panel();
			this.labelInfo5 = new System.Windows.Forms.Label();
			this.iconPictureBox2 = new EvdaDex.IconPictureBox();
			this.labelInfo4 = new System.Windows.Forms.Label();
			this.iconPictureBox1 = new EvdaDex.IconPictureBox();
			this.checkAutoSearchForNetworkAndPrinters = new System.Windows.Forms.CheckBox();
			this.radioShowHidden = new System.Windows.Forms.RadioButton();
			this.checkDisplaySizeInTips = new System.Windows.Forms.CheckBox();
			this.radioDontShowHidden = new System.Windows.Forms.RadioButton();
			this.checkDisplaySimpleFolderView = new System.Windows.Forms.CheckBox();
			this.checkUseSimpleFileSharing = new System.Windows.Forms.CheckBox();
			this.checkShowPopupDescription = new System.Windows.Forms.CheckBox();
			this.checkDisplayFullPathInAddress = new System.Windows.Forms.CheckBox();
			this.checkEncryptedCompressedInColor = new System.Windows.Forms.CheckBox();
			this.checkDisplayFullPathInTitle = new System.Windows.Forms.CheckBox();
			this.checkShowControlPanel = new System.Windows.Forms.CheckBox();
			this.checkDoNotCache = new System.Windows.Forms.CheckBox();
			this.checkRestorePreviousFolder = new System.Windows.Forms.CheckBox();
			this.checkRememberFolderSettings = new System.Windows.Forms.CheckBox();
			this.checkHideExtensions = new System.Windows.Forms.CheckBox();
			this.checkLaunchFolderSepare = new System.Windows.Forms.CheckBox();
			this.checkHideProtected = new System.Windows.Forms.CheckBox();
			this.tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupClick.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureClick)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBrowseFolders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBrowseFolders)).BeginInit();
			this.groupTasks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureTasks)).BeginInit();
			this.tabPageView.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabPageGeneral);
			this.tabControl.Controls.Add(this.tabPageView);
			this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(378, 366);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupClick);
			this.tabPageGeneral.Controls.Add(this.groupBrowseFolders);
			this.tabPageGeneral.Controls.Add(this.groupTasks);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(370, 340);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// groupClick
			// 
			this.groupClick.Controls.Add(this.iconPictureClick);
			this.groupClick.Controls.Add(this.panel1);
			this.groupClick.Controls.Add(this.labelInfo3);
			this.groupClick.Controls.Add(this.radioDoubleClick);
			this.groupClick.Controls.Add(this.radioSingleClick);
			this.groupClick.Location = new System.Drawing.Point(2, 203);
			this.groupClick.Name = "groupClick";
			this.groupClick.Size = new System.Drawing.Size(365, 134);
			this.groupClick.TabIndex = 2;
			this.groupClick.TabStop = false;
			this.groupClick.Text = "Click Items as Follows";
			// 
			// iconPictureClick
			// 
			this.iconPictureClick.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureClick.Image")));
			this.iconPictureClick.Index = 8;
			this.iconPictureClick.LargeIcon = true;
			this.iconPictureClick.Location = new System.Drawing.Point(14, 40);
			this.iconPictureClick.Name = "iconPictureClick";
			this.iconPictureClick.Size = new System.Drawing.Size(32, 32);
			this.iconPictureClick.TabIndex = 10;
			this.iconPictureClick.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioUnderlineBrowser);
			this.panel1.Controls.Add(this.radioUnderlinePoint);
			this.panel1.Enabled = false;
			this.panel1.Location = new System.Drawing.Point(82, 60);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(264, 34);
			this.panel1.TabIndex = 11;
			// 
			// radioUnderlineBrowser
			// 
			this.radioUnderlineBrowser.AutoSize = true;
			this.radioUnderlineBrowser.Checked = true;
			this.radioUnderlineBrowser.Location = new System.Drawing.Point(0, 0);
			this.radioUnderlineBrowser.Name = "radioUnderlineBrowser";
			this.radioUnderlineBrowser.Size = new System.Drawing.Size(252, 17);
			this.radioUnderlineBrowser.TabIndex = 0;
			this.radioUnderlineBrowser.TabStop = true;
			this.radioUnderlineBrowser.Tag = "108a";
			this.radioUnderlineBrowser.Text = "Underline icon titles consistent with my browser";
			this.radioUnderlineBrowser.UseVisualStyleBackColor = true;
			this.radioUnderlineBrowser.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioUnderlinePoint
			// 
			this.radioUnderlinePoint.AutoSize = true;
			this.radioUnderlinePoint.Location = new System.Drawing.Point(0, 17);
			this.radioUnderlinePoint.Name = "radioUnderlinePoint";
			this.radioUnderlinePoint.Size = new System.Drawing.Size(244, 17);
			this.radioUnderlinePoint.TabIndex = 1;
			this.radioUnderlinePoint.Tag = "108b";
			this.radioUnderlinePoint.Text = "Underline icon titles only when I point at them";
			this.radioUnderlinePoint.UseVisualStyleBackColor = true;
			this.radioUnderlinePoint.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// labelInfo3
			// 
			this.labelInfo3.Location = new System.Drawing.Point(11, 17);
			this.labelInfo3.Name = "labelInfo3";
			this.labelInfo3.Size = new System.Drawing.Size(348, 20);
			this.labelInfo3.TabIndex = 0;
			this.labelInfo3.Text = "Set default behaviour when clicking icon items here.";
			// 
			// radioDoubleClick
			// 
			this.radioDoubleClick.AutoSize = true;
			this.radioDoubleClick.Checked = true;
			this.radioDoubleClick.Location = new System.Drawing.Point(65, 103);
			this.radioDoubleClick.Name = "radioDoubleClick";
			this.radioDoubleClick.Size = new System.Drawing.Size(264, 17);
			this.radioDoubleClick.TabIndex = 2;
			this.radioDoubleClick.TabStop = true;
			this.radioDoubleClick.Tag = "108X";
			this.radioDoubleClick.Text = "Double-click to open an item (single-click to select)";
			this.radioDoubleClick.UseVisualStyleBackColor = true;
			this.radioDoubleClick.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioSingleClick
			// 
			this.radioSingleClick.AutoSize = true;
			this.radioSingleClick.Location = new System.Drawing.Point(65, 40);
			this.radioSingleClick.Name = "radioSingleClick";
			this.radioSingleClick.Size = new System.Drawing.Size(233, 17);
			this.radioSingleClick.TabIndex = 1;
			this.radioSingleClick.Tag = "S19";
			this.radioSingleClick.Text = "Single-click to open an item (point to select)";
			this.radioSingleClick.UseVisualStyleBackColor = true;
			this.radioSingleClick.CheckedChanged += new System.EventHandler(this.radioSingleClick_CheckedChanged);
			// 
			// groupBrowseFolders
			// 
			this.groupBrowseFolders.Controls.Add(this.iconPictureBrowseFolders);
			this.groupBrowseFolders.Controls.Add(this.radioOpenInOwn);
			this.groupBrowseFolders.Controls.Add(this.radioOpenInSame);
			this.groupBrowseFolders.Controls.Add(this.labelInfo2);
			this.groupBrowseFolders.Location = new System.Drawing.Point(2, 105);
			this.groupBrowseFolders.Name = "groupBrowseFolders";
			this.groupBrowseFolders.Size = new System.Drawing.Size(365, 92);
			this.groupBrowseFolders.TabIndex = 1;
			this.groupBrowseFolders.TabStop = false;
			this.groupBrowseFolders.Text = "Browse Folders";
			// 
			// iconPictureBrowseFolders
			// 
			this.iconPictureBrowseFolders.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBrowseFolders.Image")));
			this.iconPictureBrowseFolders.Index = 6;
			this.iconPictureBrowseFolders.LargeIcon = true;
			this.iconPictureBrowseFolders.Location = new System.Drawing.Point(14, 48);
			this.iconPictureBrowseFolders.Name = "iconPictureBrowseFolders";
			this.iconPictureBrowseFolders.Size = new System.Drawing.Size(32, 32);
			this.iconPictureBrowseFolders.TabIndex = 9;
			this.iconPictureBrowseFolders.TabStop = false;
			// 
			// radioOpenInOwn
			// 
			this.radioOpenInOwn.AutoSize = true;
			this.radioOpenInOwn.Location = new System.Drawing.Point(65, 66);
			this.radioOpenInOwn.Name = "radioOpenInOwn";
			this.radioOpenInOwn.Size = new System.Drawing.Size(195, 17);
			this.radioOpenInOwn.TabIndex = 2;
			this.radioOpenInOwn.Tag = "107";
			this.radioOpenInOwn.Text = "Open each folder in its own window";
			this.radioOpenInOwn.UseVisualStyleBackColor = true;
			this.radioOpenInOwn.CheckedChanged += new System.EventHandler(this.radioOpenInOwn_CheckedChanged);
			// 
			// radioOpenInSame
			// 
			this.radioOpenInSame.AutoSize = true;
			this.radioOpenInSame.Checked = true;
			this.radioOpenInSame.Location = new System.Drawing.Point(65, 48);
			this.radioOpenInSame.Name = "radioOpenInSame";
			this.radioOpenInSame.Size = new System.Drawing.Size(205, 17);
			this.radioOpenInSame.TabIndex = 1;
			this.radioOpenInSame.TabStop = true;
			this.radioOpenInSame.Tag = "S18";
			this.radioOpenInSame.Text = "Open each folder in the same window";
			this.radioOpenInSame.UseVisualStyleBackColor = true;
			// 
			// labelInfo2
			// 
			this.labelInfo2.Location = new System.Drawing.Point(11, 17);
			this.labelInfo2.Name = "labelInfo2";
			this.labelInfo2.Size = new System.Drawing.Size(348, 28);
			this.labelInfo2.TabIndex = 0;
			this.labelInfo2.Text = "This setting affect whether separate windows are open when browsing folders.";
			// 
			// groupTasks
			// 
			this.groupTasks.Controls.Add(this.iconPictureTasks);
			this.groupTasks.Controls.Add(this.radioUseClassicFolders);
			this.groupTasks.Controls.Add(this.radioShowCommonTasks);
			this.groupTasks.Controls.Add(this.labelInfo1);
			this.groupTasks.Location = new System.Drawing.Point(2, 6);
			this.groupTasks.Name = "groupTasks";
			this.groupTasks.Size = new System.Drawing.Size(365, 93);
			this.groupTasks.TabIndex = 0;
			this.groupTasks.TabStop = false;
			this.groupTasks.Text = "Tasks";
			// 
			// iconPictureTasks
			// 
			this.iconPictureTasks.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureTasks.Image")));
			this.iconPictureTasks.Index = 5;
			this.iconPictureTasks.LargeIcon = true;
			this.iconPictureTasks.Location = new System.Drawing.Point(14, 48);
			this.iconPictureTasks.Name = "iconPictureTasks";
			this.iconPictureTasks.Size = new System.Drawing.Size(32, 32);
			this.iconPictureTasks.TabIndex = 8;
			this.iconPictureTasks.TabStop = false;
			// 
			// radioUseClassicFolders
			// 
			this.radioUseClassicFolders.AutoSize = true;
			this.radioUseClassicFolders.Location = new System.Drawing.Point(65, 66);
			this.radioUseClassicFolders.Name = "radioUseClassicFolders";
			this.radioUseClassicFolders.Size = new System.Drawing.Size(158, 17);
			this.radioUseClassicFolders.TabIndex = 2;
			this.radioUseClassicFolders.Tag = "106b";
			this.radioUseClassicFolders.Text = "Use Windows classic folders";
			this.radioUseClassicFolders.UseVisualStyleBackColor = true;
			this.radioUseClassicFolders.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioShowCommonTasks
			// 
			this.radioShowCommonTasks.AutoSize = true;
			this.radioShowCommonTasks.Checked = true;
			this.radioShowCommonTasks.Location = new System.Drawing.Point(65, 48);
			this.radioShowCommonTasks.Name = "radioShowCommonTasks";
			this.radioShowCommonTasks.Size = new System.Drawing.Size(168, 17);
			this.radioShowCommonTasks.TabIndex = 1;
			this.radioShowCommonTasks.TabStop = true;
			this.radioShowCommonTasks.Tag = "106a";
			this.radioShowCommonTasks.Text = "Show common tasks in folders";
			this.radioShowCommonTasks.UseVisualStyleBackColor = true;
			this.radioShowCommonTasks.CheckedChanged += new System.EventHandler(this.radioShowCommonTasks_CheckedChanged);
			// 
			// labelInfo1
			// 
			this.labelInfo1.Location = new System.Drawing.Point(11, 17);
			this.labelInfo1.Name = "labelInfo1";
			this.labelInfo1.Size = new System.Drawing.Size(348, 28);
			this.labelInfo1.TabIndex = 0;
			this.labelInfo1.Text = "This setting affects whether a \"Common Tasks\" section appears on the left side of" +
				" window.";
			// 
			// tabPageView
			// 
			this.tabPageView.Controls.Add(this.panel);
			this.tabPageView.Location = new System.Drawing.Point(4, 22);
			this.tabPageView.Name = "tabPageView";
			this.tabPageView.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageView.Size = new System.Drawing.Size(370, 340);
			this.tabPageView.TabIndex = 1;
			this.tabPageView.Text = "View";
			this.tabPageView.UseVisualStyleBackColor = true;
			// 
			// panel
			// 
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel.AutoScroll = true;
			this.panel.BackColor = System.Drawing.Color.White;
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel.Controls.Add(this.labelInfo5);
			this.panel.Controls.Add(this.iconPictureBox2);
			this.panel.Controls.Add(this.labelInfo4);
			this.panel.Controls.Add(this.iconPictureBox1);
			this.panel.Controls.Add(this.checkAutoSearchForNetworkAndPrinters);
			this.panel.Controls.Add(this.radioShowHidden);
			this.panel.Controls.Add(this.checkDisplaySizeInTips);
			this.panel.Controls.Add(this.radioDontShowHidden);
			this.panel.Controls.Add(this.checkDisplaySimpleFolderView);
			this.panel.Controls.Add(this.checkUseSimpleFileSharing);
			this.panel.Controls.Add(this.checkShowPopupDescription);
			this.panel.Controls.Add(this.checkDisplayFullPathInAddress);
			this.panel.Controls.Add(this.checkEncryptedCompressedInColor);
			this.panel.Controls.Add(this.checkDisplayFullPathInTitle);
			this.panel.Controls.Add(this.checkShowControlPanel);
			this.panel.Controls.Add(this.checkDoNotCache);
			this.panel.Controls.Add(this.checkRestorePreviousFolder);
			this.panel.Controls.Add(this.checkRememberFolderSettings);
			this.panel.Controls.Add(this.checkHideExtensions);
			this.panel.Controls.Add(this.checkLaunchFolderSepare);
			this.panel.Controls.Add(this.checkHideProtected);
			this.panel.Location = new System.Drawing.Point(3, 3);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(361, 332);
			this.panel.TabIndex = 0;
			// 
			// labelInfo5
			// 
			this.labelInfo5.AutoSize = true;
			this.labelInfo5.Location = new System.Drawing.Point(46, 148);
			this.labelInfo5.Name = "labelInfo5";
			this.labelInfo5.Size = new System.Drawing.Size(123, 13);
			this.labelInfo5.TabIndex = 7;
			this.labelInfo5.Text = "Hidden Files and Folders";
			// 
			// iconPictureBox2
			// 
			this.iconPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox2.Image")));
			this.iconPictureBox2.Index = 11;
			this.iconPictureBox2.LargeIcon = false;
			this.iconPictureBox2.Location = new System.Drawing.Point(27, 146);
			this.iconPictureBox2.Name = "iconPictureBox2";
			this.iconPictureBox2.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox2.TabIndex = 103;
			this.iconPictureBox2.TabStop = false;
			// 
			// labelInfo4
			// 
			this.labelInfo4.AutoSize = true;
			this.labelInfo4.Location = new System.Drawing.Point(22, 16);
			this.labelInfo4.Name = "labelInfo4";
			this.labelInfo4.Size = new System.Drawing.Size(87, 13);
			this.labelInfo4.TabIndex = 0;
			this.labelInfo4.Text = "Files and Folders";
			// 
			// iconPictureBox1
			// 
			this.iconPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox1.Image")));
			this.iconPictureBox1.Index = 11;
			this.iconPictureBox1.LargeIcon = false;
			this.iconPictureBox1.Location = new System.Drawing.Point(3, 15);
			this.iconPictureBox1.Name = "iconPictureBox1";
			this.iconPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.iconPictureBox1.TabIndex = 101;
			this.iconPictureBox1.TabStop = false;
			// 
			// checkAutoSearchForNetworkAndPrinters
			// 
			this.checkAutoSearchForNetworkAndPrinters.AutoSize = true;
			this.checkAutoSearchForNetworkAndPrinters.Checked = true;
			this.checkAutoSearchForNetworkAndPrinters.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAutoSearchForNetworkAndPrinters.Location = new System.Drawing.Point(27, 35);
			this.checkAutoSearchForNetworkAndPrinters.Name = "checkAutoSearchForNetworkAndPrinters";
			this.checkAutoSearchForNetworkAndPrinters.Size = new System.Drawing.Size(281, 17);
			this.checkAutoSearchForNetworkAndPrinters.TabIndex = 1;
			this.checkAutoSearchForNetworkAndPrinters.Tag = "109";
			this.checkAutoSearchForNetworkAndPrinters.Text = "Automatically search for network folders and printers";
			this.checkAutoSearchForNetworkAndPrinters.UseVisualStyleBackColor = true;
			this.checkAutoSearchForNetworkAndPrinters.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioShowHidden
			// 
			this.radioShowHidden.AutoSize = true;
			this.radioShowHidden.Location = new System.Drawing.Point(47, 185);
			this.radioShowHidden.Name = "radioShowHidden";
			this.radioShowHidden.Size = new System.Drawing.Size(165, 17);
			this.radioShowHidden.TabIndex = 9;
			this.radioShowHidden.Tag = "116b";
			this.radioShowHidden.Text = "Show hidden files and folders";
			this.radioShowHidden.UseVisualStyleBackColor = true;
			this.radioShowHidden.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkDisplaySizeInTips
			// 
			this.checkDisplaySizeInTips.AutoSize = true;
			this.checkDisplaySizeInTips.Checked = true;
			this.checkDisplaySizeInTips.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkDisplaySizeInTips.Location = new System.Drawing.Point(27, 53);
			this.checkDisplaySizeInTips.Name = "checkDisplaySizeInTips";
			this.checkDisplaySizeInTips.Size = new System.Drawing.Size(217, 17);
			this.checkDisplaySizeInTips.TabIndex = 2;
			this.checkDisplaySizeInTips.Tag = "110";
			this.checkDisplaySizeInTips.Text = "Display file size information in folder tips";
			this.checkDisplaySizeInTips.UseVisualStyleBackColor = true;
			this.checkDisplaySizeInTips.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// radioDontShowHidden
			// 
			this.radioDontShowHidden.AutoSize = true;
			this.radioDontShowHidden.Checked = true;
			this.radioDontShowHidden.Location = new System.Drawing.Point(47, 167);
			this.radioDontShowHidden.Name = "radioDontShowHidden";
			this.radioDontShowHidden.Size = new System.Drawing.Size(199, 17);
			this.radioDontShowHidden.TabIndex = 8;
			this.radioDontShowHidden.TabStop = true;
			this.radioDontShowHidden.Tag = "116a";
			this.radioDontShowHidden.Text = "Do not show hidden files and folders";
			this.radioDontShowHidden.UseVisualStyleBackColor = true;
			this.radioDontShowHidden.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkDisplaySimpleFolderView
			// 
			this.checkDisplaySimpleFolderView.AutoSize = true;
			this.checkDisplaySimpleFolderView.Checked = true;
			this.checkDisplaySimpleFolderView.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkDisplaySimpleFolderView.Location = new System.Drawing.Point(27, 71);
			this.checkDisplaySimpleFolderView.Name = "checkDisplaySimpleFolderView";
			this.checkDisplaySimpleFolderView.Size = new System.Drawing.Size(256, 17);
			this.checkDisplaySimpleFolderView.TabIndex = 3;
			this.checkDisplaySimpleFolderView.Tag = "111";
			this.checkDisplaySimpleFolderView.Text = "Display simple folder view in explorer\'s folder list";
			this.checkDisplaySimpleFolderView.UseVisualStyleBackColor = true;
			this.checkDisplaySimpleFolderView.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkUseSimpleFileSharing
			// 
			this.checkUseSimpleFileSharing.AutoSize = true;
			this.checkUseSimpleFileSharing.Checked = true;
			this.checkUseSimpleFileSharing.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUseSimpleFileSharing.Location = new System.Drawing.Point(27, 361);
			this.checkUseSimpleFileSharing.Name = "checkUseSimpleFileSharing";
			this.checkUseSimpleFileSharing.Size = new System.Drawing.Size(212, 17);
			this.checkUseSimpleFileSharing.TabIndex = 18;
			this.checkUseSimpleFileSharing.Tag = "125";
			this.checkUseSimpleFileSharing.Text = "Use simple file sharing (Recommended)";
			this.checkUseSimpleFileSharing.UseVisualStyleBackColor = true;
			this.checkUseSimpleFileSharing.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkShowPopupDescription
			// 
			this.checkShowPopupDescription.AutoSize = true;
			this.checkShowPopupDescription.Checked = true;
			this.checkShowPopupDescription.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkShowPopupDescription.Location = new System.Drawing.Point(27, 342);
			this.checkShowPopupDescription.Name = "checkShowPopupDescription";
			this.checkShowPopupDescription.Size = new System.Drawing.Size(278, 17);
			this.checkShowPopupDescription.TabIndex = 17;
			this.checkShowPopupDescription.Tag = "124";
			this.checkShowPopupDescription.Text = "Show popup description for folder and desktop items";
			this.checkShowPopupDescription.UseVisualStyleBackColor = true;
			this.checkShowPopupDescription.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkDisplayFullPathInAddress
			// 
			this.checkDisplayFullPathInAddress.AutoSize = true;
			this.checkDisplayFullPathInAddress.Checked = true;
			this.checkDisplayFullPathInAddress.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkDisplayFullPathInAddress.Location = new System.Drawing.Point(27, 90);
			this.checkDisplayFullPathInAddress.Name = "checkDisplayFullPathInAddress";
			this.checkDisplayFullPathInAddress.Size = new System.Drawing.Size(211, 17);
			this.checkDisplayFullPathInAddress.TabIndex = 4;
			this.checkDisplayFullPathInAddress.Tag = "113";
			this.checkDisplayFullPathInAddress.Text = "Display the full path in the address bar";
			this.checkDisplayFullPathInAddress.UseVisualStyleBackColor = true;
			this.checkDisplayFullPathInAddress.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkEncryptedCompressedInColor
			// 
			this.checkEncryptedCompressedInColor.AutoSize = true;
			this.checkEncryptedCompressedInColor.Checked = true;
			this.checkEncryptedCompressedInColor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkEncryptedCompressedInColor.Location = new System.Drawing.Point(27, 323);
			this.checkEncryptedCompressedInColor.Name = "checkEncryptedCompressedInColor";
			this.checkEncryptedCompressedInColor.Size = new System.Drawing.Size(264, 17);
			this.checkEncryptedCompressedInColor.TabIndex = 16;
			this.checkEncryptedCompressedInColor.Tag = "123";
			this.checkEncryptedCompressedInColor.Text = "Show encrypted or compressed NTFS files in color";
			this.checkEncryptedCompressedInColor.UseVisualStyleBackColor = true;
			this.checkEncryptedCompressedInColor.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkDisplayFullPathInTitle
			// 
			this.checkDisplayFullPathInTitle.AutoSize = true;
			this.checkDisplayFullPathInTitle.Location = new System.Drawing.Point(27, 108);
			this.checkDisplayFullPathInTitle.Name = "checkDisplayFullPathInTitle";
			this.checkDisplayFullPathInTitle.Size = new System.Drawing.Size(191, 17);
			this.checkDisplayFullPathInTitle.TabIndex = 5;
			this.checkDisplayFullPathInTitle.Tag = "114";
			this.checkDisplayFullPathInTitle.Text = "Display the full path in the title bar";
			this.checkDisplayFullPathInTitle.UseVisualStyleBackColor = true;
			this.checkDisplayFullPathInTitle.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkShowControlPanel
			// 
			this.checkShowControlPanel.AutoSize = true;
			this.checkShowControlPanel.Location = new System.Drawing.Point(27, 304);
			this.checkShowControlPanel.Name = "checkShowControlPanel";
			this.checkShowControlPanel.Size = new System.Drawing.Size(197, 17);
			this.checkShowControlPanel.TabIndex = 15;
			this.checkShowControlPanel.Tag = "122";
			this.checkShowControlPanel.Text = "Show Control Panel in My Computer";
			this.checkShowControlPanel.UseVisualStyleBackColor = true;
			this.checkShowControlPanel.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkDoNotCache
			// 
			this.checkDoNotCache.AutoSize = true;
			this.checkDoNotCache.Location = new System.Drawing.Point(27, 126);
			this.checkDoNotCache.Name = "checkDoNotCache";
			this.checkDoNotCache.Size = new System.Drawing.Size(143, 17);
			this.checkDoNotCache.TabIndex = 6;
			this.checkDoNotCache.Tag = "115";
			this.checkDoNotCache.Text = "Do not cache thumbnails";
			this.checkDoNotCache.UseVisualStyleBackColor = true;
			this.checkDoNotCache.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkRestorePreviousFolder
			// 
			this.checkRestorePreviousFolder.AutoSize = true;
			this.checkRestorePreviousFolder.Location = new System.Drawing.Point(27, 285);
			this.checkRestorePreviousFolder.Name = "checkRestorePreviousFolder";
			this.checkRestorePreviousFolder.Size = new System.Drawing.Size(225, 17);
			this.checkRestorePreviousFolder.TabIndex = 14;
			this.checkRestorePreviousFolder.Tag = "121";
			this.checkRestorePreviousFolder.Text = "Restore previous folder windows at logon";
			this.checkRestorePreviousFolder.UseVisualStyleBackColor = true;
			this.checkRestorePreviousFolder.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkRememberFolderSettings
			// 
			this.checkRememberFolderSettings.AutoSize = true;
			this.checkRememberFolderSettings.Checked = true;
			this.checkRememberFolderSettings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkRememberFolderSettings.Location = new System.Drawing.Point(27, 266);
			this.checkRememberFolderSettings.Name = "checkRememberFolderSettings";
			this.checkRememberFolderSettings.Size = new System.Drawing.Size(207, 17);
			this.checkRememberFolderSettings.TabIndex = 13;
			this.checkRememberFolderSettings.Tag = "120";
			this.checkRememberFolderSettings.Text = "Remember each folder\'s view settings";
			this.checkRememberFolderSettings.UseVisualStyleBackColor = true;
			this.checkRememberFolderSettings.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkHideExtensions
			// 
			this.checkHideExtensions.AutoSize = true;
			this.checkHideExtensions.Checked = true;
			this.checkHideExtensions.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkHideExtensions.Location = new System.Drawing.Point(27, 209);
			this.checkHideExtensions.Name = "checkHideExtensions";
			this.checkHideExtensions.Size = new System.Drawing.Size(200, 17);
			this.checkHideExtensions.TabIndex = 10;
			this.checkHideExtensions.Tag = "117";
			this.checkHideExtensions.Text = "Hide extensions for known file types";
			this.checkHideExtensions.UseVisualStyleBackColor = true;
			this.checkHideExtensions.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkLaunchFolderSepare
			// 
			this.checkLaunchFolderSepare.AutoSize = true;
			this.checkLaunchFolderSepare.Location = new System.Drawing.Point(27, 247);
			this.checkLaunchFolderSepare.Name = "checkLaunchFolderSepare";
			this.checkLaunchFolderSepare.Size = new System.Drawing.Size(232, 17);
			this.checkLaunchFolderSepare.TabIndex = 12;
			this.checkLaunchFolderSepare.Tag = "119";
			this.checkLaunchFolderSepare.Text = "Launch folder windows in separate process";
			this.checkLaunchFolderSepare.UseVisualStyleBackColor = true;
			this.checkLaunchFolderSepare.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// checkHideProtected
			// 
			this.checkHideProtected.AutoSize = true;
			this.checkHideProtected.Checked = true;
			this.checkHideProtected.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkHideProtected.Location = new System.Drawing.Point(27, 228);
			this.checkHideProtected.Name = "checkHideProtected";
			this.checkHideProtected.Size = new System.Drawing.Size(286, 17);
			this.checkHideProtected.TabIndex = 11;
			this.checkHideProtected.Tag = "118";
			this.checkHideProtected.Text = "Hide protected operating system files (Recommended)";
			this.checkHideProtected.UseVisualStyleBackColor = true;
			this.checkHideProtected.CheckedChanged += new System.EventHandler(this.Check);
			// 
			// SubModuleFolderOptions
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "SubModuleFolderOptions";
			this.Size = new System.Drawing.Size(384, 372);
			this.Tag = "372";
			this.Load += new System.EventHandler(this.SubModuleFolderOptions_Load);
			this.tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupClick.ResumeLayout(false);
			this.groupClick.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureClick)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBrowseFolders.ResumeLayout(false);
			this.groupBrowseFolders.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBrowseFolders)).EndInit();
			this.groupTasks.ResumeLayout(false);
			this.groupTasks.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureTasks)).EndInit();
			this.tabPageView.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
