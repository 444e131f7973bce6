/*
 * A WinForms user control edits browser settings on four tabs: General, Security, Privacy and
 * Advanced. Most tagged check boxes, radio buttons and the history spinner send their change
 * events through Check to the winconfig_module. The address, cache size, proxy, protocol and
 * zone-level handlers instead read an entry from database.configRegistry, rewrite its text and
 * pass it to project.configRegistryFile.ProcessRegular. Every handler reads the project, database
 * or settings fields, which only the ModuleWinConfig setter fills, so that property has to be set
 * before the control loads or raises events. The selected field ties the zone list, the level
 * slider and the Default and Sites buttons to one entry of project.internetSecurityZones.Zones.
 * LoadExtras writes the stored pop-up and zone settings in bulk.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using General;
using SettingsClass;
using Database;


namespace EvdaDex
{
    public class SubModuleInternet : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owns the imageList, which is created with this container, so Dispose releases the zone
        /// icons too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupTemporary;
        private System.Windows.Forms.GroupBox groupHomepage;
        private System.Windows.Forms.GroupBox groupProxy;
        private System.Windows.Forms.Label labelSpec1;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Button buttonUseBlank;
        private System.Windows.Forms.Label labelInfo1;
        private System.Windows.Forms.Label labelInfo2;
        private System.Windows.Forms.Label labelInfo3;
        /// <summary>
        /// Cache size in MB, from 0 to 99999; numericUpDown_ValueChanged writes it as a kilobyte
        /// count in hex.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.RadioButton radioEveryVisit;
        private System.Windows.Forms.RadioButton radioEveryStart;
        private System.Windows.Forms.RadioButton radioAuto;
        private System.Windows.Forms.RadioButton radioNever;
        private System.Windows.Forms.Label labelSpec9;
        private System.Windows.Forms.TabPage tabPageSecurity;
        private System.Windows.Forms.GroupBox groupSecurity;
        private System.Windows.Forms.ListView listViewZones;
        private System.Windows.Forms.GroupBox groupSecurityLevel;
        private System.Windows.Forms.Button buttonSites;
        private System.Windows.Forms.Label labelInfo4;
        /// <summary>
        /// Its Maximum is 3, and its Minimum is set per zone when the selection changes; its Value
        /// indexes securityStrings and securityInfo.
        /// </summary>
        private Dotnetrix.Controls.TrackBar trackBarLevel;
        private System.Windows.Forms.Label labelInfo5;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Label labelInfo6;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.CheckBox checkUseProxyFoLan;
        private System.Windows.Forms.CheckBox checkByPass;
        private System.Windows.Forms.Label labelSpec2;
        private System.Windows.Forms.Label labelSpec3;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.TextBox textBoxProxyAddress;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.GroupBox groupPopup;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Label labelInfo7;
        private System.Windows.Forms.CheckBox checkBlock;
        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.TabPage tabPagePrivacy;
        private System.Windows.Forms.GroupBox groupCookies;
        private System.Windows.Forms.Label labelInfo8;
        private System.Windows.Forms.Label labelCookies;
        private System.Windows.Forms.Label labelInfo9;
        /// <summary>
        /// Ranges from 0 to 5, matching the six entries built in trackBarCookies_ValueChanged.
        /// </summary>
        private Dotnetrix.Controls.TrackBar trackBarCookies;
        private System.Windows.Forms.GroupBox groupAutocomplete;
        private System.Windows.Forms.CheckBox checkCompleteAddresses;
        private System.Windows.Forms.CheckBox checkCompleteNamesPasswords;
        private System.Windows.Forms.CheckBox checkCompletePrompt;
        private System.Windows.Forms.GroupBox groupHistory;
        private System.Windows.Forms.Label labelSpec4;
        private System.Windows.Forms.NumericUpDown numericUpDownHistory;
        private System.Windows.Forms.CheckBox checkCompleteForms;
        private IconPictureBox iconPictureHomepage;
        private IconPictureBox iconPictureTemporary;
        private IconPictureBox iconPictureBlocker;
        private IconPictureBox iconPictureAutoComplete;
        private IconPictureBox iconPictureBoxHistory;
        private IconPictureBox iconPictureBoxPrivacy;

        /// <summary>
        /// The project, database and settings fields are copied from moduleWinConfig when
        /// ModuleWinConfig is assigned, and they are null until then.
        /// </summary>
        private project_class.Project project;
        private Database.t_database database;
        private SettingsClass.Settings settings;
        private winconfig_module moduleWinConfig;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.Panel panelAdvanced;
        private System.Windows.Forms.CheckBox checkBoxAutoDetect;
        private System.Windows.Forms.CheckBox checkPlaySoundWeb;
        private System.Windows.Forms.Label labelSpec8;
        private System.Windows.Forms.CheckBox checkPrintColorsImages;
        private System.Windows.Forms.RadioButton radioUnderlineNever;
        private System.Windows.Forms.RadioButton radioUnderlineHover;
        private System.Windows.Forms.RadioButton radioUnderlineAlways;
        private System.Windows.Forms.Label labelSpec7;
        private System.Windows.Forms.CheckBox checkUseSmoothScrolling;
        private System.Windows.Forms.CheckBox checkUsePassiveFTP;
        private System.Windows.Forms.CheckBox checkUseInlineAutoComplete;
        private System.Windows.Forms.CheckBox checkShowGoButton;
        private System.Windows.Forms.CheckBox checkFriendlyURLs;
        private System.Windows.Forms.CheckBox checkFriendlyHTTPErrors;
        private System.Windows.Forms.CheckBox checkReuseWindows;
        private System.Windows.Forms.CheckBox checkDownloadNotify;
        private System.Windows.Forms.CheckBox checkForceOffscreen;
        private System.Windows.Forms.CheckBox checkEnableStyles;
        private System.Windows.Forms.CheckBox checkEnableBrowserExtensions;
        private System.Windows.Forms.CheckBox checkEnablePersonalFavorites;
        private System.Windows.Forms.CheckBox checkEnableTransitions;
        private System.Windows.Forms.CheckBox checkEnableOfflineSync;
        private System.Windows.Forms.CheckBox checkInstallOnDemandOther;
        private System.Windows.Forms.CheckBox checkInstallOnDemandIE;
        private System.Windows.Forms.Label labelSpec6;
        private System.Windows.Forms.Label labelSpec5;
        private System.Windows.Forms.CheckBox checkEnableFTPFolderView;
        private System.Windows.Forms.CheckBox checkDisplayErrorNotification;
        private System.Windows.Forms.CheckBox checkCloseUnusedFolders;
        private System.Windows.Forms.CheckBox checkIEUpdatesAuto;
        private System.Windows.Forms.CheckBox checkSendUTF;
        private System.Windows.Forms.CheckBox checkMoveCaret;
        private System.Windows.Forms.CheckBox checkExpandAlt;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox144;
        private System.Windows.Forms.CheckBox checkBox143;
        private System.Windows.Forms.CheckBox checkBox142;
        private System.Windows.Forms.CheckBox checkTLS1;
        private System.Windows.Forms.CheckBox checkSSL3;
        private System.Windows.Forms.CheckBox checkSSL2;
        private System.Windows.Forms.CheckBox checkBox139;
        private System.Windows.Forms.CheckBox checkBox138;
        private System.Windows.Forms.CheckBox checkBox137;
        private System.Windows.Forms.CheckBox checkBox136;
        private System.Windows.Forms.CheckBox checkBox135;
        private System.Windows.Forms.CheckBox checkBox134;
        private System.Windows.Forms.CheckBox checkBox131;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.RadioButton radioButton83;
        private System.Windows.Forms.RadioButton radioButton82;
        private System.Windows.Forms.RadioButton radioButton81;
        private System.Windows.Forms.RadioButton radioButton80;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.CheckBox checkBox130;
        private System.Windows.Forms.CheckBox checkBox129;
        private System.Windows.Forms.CheckBox checkBox128;
        private System.Windows.Forms.CheckBox checkBox127;
        private System.Windows.Forms.CheckBox checkBox126;
        private System.Windows.Forms.CheckBox checkBox125;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.CheckBox checkBox124;
        private System.Windows.Forms.CheckBox checkBox122;
        private System.Windows.Forms.CheckBox checkBox121;
        private System.Windows.Forms.Panel panelSearch;
        private IconPictureBox iconPictureBox8;
        private IconPictureBox iconPictureBox7;
        private IconPictureBox iconPictureBox6;
        private IconPictureBox iconPictureBox5;
        private IconPictureBox iconPictureBox4;
        private IconPictureBox iconPictureBox3;
        private IconPictureBox iconPictureBox2;
        private System.Windows.Forms.Label labelFirewall;
        private IconPictureBox iconPictureBox1;
        /// <summary>
        /// Index of the zone shown in the security-level group, used for both listViewZones and
        /// project.internetSecurityZones.Zones. It is 0 after Load.
        /// </summary>
        private int selected;

        protected override void Dispose( bool disposing )
        {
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Internet");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Local Intranet");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Trusted Sites");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Restricted Sites");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleInternet));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupTemporary = new System.Windows.Forms.GroupBox();
            this.iconPictureTemporary = new IconPictureBox();
            this.labelSpec9 = new System.Windows.Forms.Label();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.labelInfo3 = new System.Windows.Forms.Label();
            this.radioNever = new System.Windows.Forms.RadioButton();
            this.radioAuto = new System.Windows.Forms.RadioButton();
            this.radioEveryStart = new System.Windows.Forms.RadioButton();
            this.radioEveryVisit = new System.Windows.Forms.RadioButton();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.groupHomepage = new System.Windows.Forms.GroupBox();
            this.iconPictureHomepage = new IconPictureBox();
            this.buttonUseBlank = new System.Windows.Forms.Button();
            this.labelSpec1 = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.groupProxy = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoDetect = new System.Windows.Forms.CheckBox();
            this.checkUseProxyFoLan = new System.Windows.Forms.CheckBox();
            this.panel = new System.Windows.Forms.Panel();
            this.checkByPass = new System.Windows.Forms.CheckBox();
            this.labelSpec2 = new System.Windows.Forms.Label();
            this.textBoxProxyAddress = new System.Windows.Forms.TextBox();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelSpec3 = new System.Windows.Forms.Label();
            this.tabPageSecurity = new System.Windows.Forms.TabPage();
            this.groupPopup = new System.Windows.Forms.GroupBox();
            this.iconPictureBlocker = new IconPictureBox();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.checkBlock = new System.Windows.Forms.CheckBox();
            this.labelInfo7 = new System.Windows.Forms.Label();
            this.groupSecurity = new System.Windows.Forms.GroupBox();
            this.listViewZones = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.groupSecurityLevel = new System.Windows.Forms.GroupBox();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.labelInfo6 = new System.Windows.Forms.Label();
            this.labelLevel = new System.Windows.Forms.Label();
            this.labelInfo5 = new System.Windows.Forms.Label();
            this.trackBarLevel = new Dotnetrix.Controls.TrackBar();
            this.buttonSites = new System.Windows.Forms.Button();
            this.labelInfo4 = new System.Windows.Forms.Label();
            this.labelFirewall = new System.Windows.Forms.Label();
            this.tabPagePrivacy = new System.Windows.Forms.TabPage();
            this.groupAutocomplete = new System.Windows.Forms.GroupBox();
            this.iconPictureAutoComplete = new IconPictureBox();
            this.checkCompletePrompt = new System.Windows.Forms.CheckBox();
            this.checkCompleteNamesPasswords = new System.Windows.Forms.CheckBox();
            this.checkCompleteForms = new System.Windows.Forms.CheckBox();
            this.checkCompleteAddresses = new System.Windows.Forms.CheckBox();
            this.groupHistory = new System.Windows.Forms.GroupBox();
            this.iconPictureBoxHistory = new IconPictureBox();
            this.numericUpDownHistory = new System.Windows.Forms.NumericUpDown();
            this.labelSpec4 = new System.Windows.Forms.Label();
            this.groupCookies = new System.Windows.Forms.GroupBox();
            this.iconPictureBoxPrivacy = new IconPictureBox();
            this.trackBarCookies = new Dotnetrix.Controls.TrackBar();
            this.labelInfo9 = new System.Windows.Forms.Label();
            this.labelCookies = new System.Windows.Forms.Label();
            this.labelInfo8 = new System.Windows.Forms.Label();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.panelAdvanced = new System.Windows.Forms.Panel();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.radioButton80 = new System.Windows.Forms.RadioButton();
            this.radioButton81 = new System.Windows.Forms.RadioButton();
            this.radioButton82 = new System.Windows.Forms.RadioButton();
            this.radioButton83 = new System.Windows.Forms.RadioButton();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkPlaySoundWeb = new System.Windows.Forms.CheckBox();
            this.iconPictureBox8 = new IconPictureBox();
            this.iconPictureBox7 = new IconPictureBox();
            this.iconPictureBox6 = new IconPictureBox();
            this.iconPictureBox5 = new IconPictureBox();
            this.checkBox144 = new System.Windows.Forms.CheckBox();
            this.checkBox143 = new System.Windows.Forms.CheckBox();
            this.checkBox142 = new System.Windows.Forms.CheckBox();
            this.checkTLS1 = new System.Windows.Forms.CheckBox();
            this.checkSSL3 = new System.Windows.Forms.CheckBox();
            this.checkSSL2 = new System.Windows.Forms.CheckBox();
            this.checkBox139 = new System.Windows.Forms.CheckBox();
            this.checkBox138 = new System.Windows.Forms.CheckBox();
            this.checkBox137 = new System.Windows.Forms.CheckBox();
            this.checkBox136 = new System.Windows.Forms.CheckBox();
            this.checkBox135 = new System.Windows.Forms.CheckBox();
            this.checkBox134 = new System.Windows.Forms.CheckBox();
            this.checkBox131 = new System.Windows.Forms.CheckBox();
            this.label88 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.checkBox130 = new System.Windows.Forms.CheckBox();
            this.checkBox129 = new System.Windows.Forms.CheckBox();
            this.checkBox128 = new System.Windows.Forms.CheckBox();
            this.checkBox127 = new System.Windows.Forms.CheckBox();
            this.checkBox126 = new System.Windows.Forms.CheckBox();
            this.checkBox125 = new System.Windows.Forms.CheckBox();
            this.label85 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.checkBox124 = new System.Windows.Forms.CheckBox();
            this.checkBox122 = new System.Windows.Forms.CheckBox();
            this.checkBox121 = new System.Windows.Forms.CheckBox();
            this.iconPictureBox4 = new IconPictureBox();
            this.iconPictureBox3 = new IconPictureBox();
            this.iconPictureBox2 = new IconPictureBox();
            this.iconPictureBox1 = new IconPictureBox();
            this.labelSpec8 = new System.Windows.Forms.Label();
            this.checkPrintColorsImages = new System.Windows.Forms.CheckBox();
            this.radioUnderlineNever = new System.Windows.Forms.RadioButton();
            this.radioUnderlineHover = new System.Windows.Forms.RadioButton();
            this.radioUnderlineAlways = new System.Windows.Forms.RadioButton();
            this.labelSpec7 = new System.Windows.Forms.Label();
            this.checkUseSmoothScrolling = new System.Windows.Forms.CheckBox();
            this.checkUsePassiveFTP = new System.Windows.Forms.CheckBox();
            this.checkUseInlineAutoComplete = new System.Windows.Forms.CheckBox();
            this.checkShowGoButton = new System.Windows.Forms.CheckBox();
            this.checkFriendlyURLs = new System.Windows.Forms.CheckBox();
            this.checkFriendlyHTTPErrors = new System.Windows.Forms.CheckBox();
            this.checkReuseWindows = new System.Windows.Forms.CheckBox();
            this.checkDownloadNotify = new System.Windows.Forms.CheckBox();
            this.checkForceOffscreen = new System.Windows.Forms.CheckBox();
            this.checkEnableStyles = new System.Windows.Forms.CheckBox();
            this.checkEnableBrowserExtensions = new System.Windows.Forms.CheckBox();
            this.checkEnablePersonalFavorites = new System.Windows.Forms.CheckBox();
            this.checkEnableTransitions = new System.Windows.Forms.CheckBox();
            this.checkEnableOfflineSync = new System.Windows.Forms.CheckBox();
            this.checkInstallOnDemandOther = new System.Windows.Forms.CheckBox();
            this.checkInstallOnDemandIE = new System.Windows.Forms.CheckBox();
            this.labelSpec6 = new System.Windows.Forms.Label();
            this.labelSpec5 = new System.Windows.Forms.Label();
            this.checkEnableFTPFolderView = new System.Windows.Forms.CheckBox();
            this.checkDisplayErrorNotification = new System.Windows.Forms.CheckBox();
            this.checkCloseUnusedFolders = new System.Windows.Forms.CheckBox();
            this.checkIEUpdatesAuto = new System.Windows.Forms.CheckBox();
            this.checkSendUTF = new System.Windows.Forms.CheckBox();
            this.checkMoveCaret = new System.Windows.Forms.CheckBox();
            this.checkExpandAlt = new System.Windows.Forms.CheckBox();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupTemporary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureTemporary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.groupHomepage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureHomepage)).BeginInit();
            this.groupProxy.SuspendLayout();
            this.panel.SuspendLayout();
            this.tabPageSecurity.SuspendLayout();
            this.groupPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBlocker)).BeginInit();
            this.groupSecurity.SuspendLayout();
            this.groupSecurityLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevel)).BeginInit();
            this.tabPagePrivacy.SuspendLayout();
            this.groupAutocomplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureAutoComplete)).BeginInit();
            this.groupHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistory)).BeginInit();
            this.groupCookies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxPrivacy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCookies)).BeginInit();
            this.tabPageAdvanced.SuspendLayout();
            this.panelAdvanced.SuspendLayout();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox3)).BeginInit();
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
            this.tabControl.Controls.Add(this.tabPageSecurity);
            this.tabControl.Controls.Add(this.tabPagePrivacy);
            this.tabControl.Controls.Add(this.tabPageAdvanced);
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 604);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupTemporary);
            this.tabPageGeneral.Controls.Add(this.groupHomepage);
            this.tabPageGeneral.Controls.Add(this.groupProxy);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(370, 578);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupTemporary
            // 
            this.groupTemporary.Controls.Add(this.iconPictureTemporary);
            this.groupTemporary.Controls.Add(this.labelSpec9);
            this.groupTemporary.Controls.Add(this.numericUpDown);
            this.groupTemporary.Controls.Add(this.labelInfo3);
            this.groupTemporary.Controls.Add(this.radioNever);
            this.groupTemporary.Controls.Add(this.radioAuto);
            this.groupTemporary.Controls.Add(this.radioEveryStart);
            this.groupTemporary.Controls.Add(this.radioEveryVisit);
            this.groupTemporary.Controls.Add(this.labelInfo2);
            this.groupTemporary.Location = new System.Drawing.Point(2, 129);
            this.groupTemporary.Name = "groupTemporary";
            this.groupTemporary.Size = new System.Drawing.Size(365, 150);
            this.groupTemporary.TabIndex = 1;
            this.groupTemporary.TabStop = false;
            this.groupTemporary.Text = "Temporary Internet Files";
            // 
            // iconPictureTemporary
            // 
            this.iconPictureTemporary.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureTemporary.Image")));
            this.iconPictureTemporary.Index = 104;
            this.iconPictureTemporary.LargeIcon = true;
            this.iconPictureTemporary.Location = new System.Drawing.Point(8, 19);
            this.iconPictureTemporary.Name = "iconPictureTemporary";
            this.iconPictureTemporary.Size = new System.Drawing.Size(32, 32);
            this.iconPictureTemporary.TabIndex = 19;
            this.iconPictureTemporary.TabStop = false;
            // 
            // labelSpec9
            // 
            this.labelSpec9.AutoSize = true;
            this.labelSpec9.Location = new System.Drawing.Point(263, 126);
            this.labelSpec9.Name = "labelSpec9";
            this.labelSpec9.Size = new System.Drawing.Size(21, 13);
            this.labelSpec9.TabIndex = 7;
            this.labelSpec9.Text = "MB";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(175, 122);
            this.numericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown.TabIndex = 4;
            this.numericUpDown.Tag = "S21";
            this.numericUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelInfo3
            // 
            this.labelInfo3.AutoSize = true;
            this.labelInfo3.Location = new System.Drawing.Point(5, 124);
            this.labelInfo3.Name = "labelInfo3";
            this.labelInfo3.Size = new System.Drawing.Size(146, 13);
            this.labelInfo3.TabIndex = 5;
            this.labelInfo3.Text = "Amount of disk space to use:";
            // 
            // radioNever
            // 
            this.radioNever.AutoSize = true;
            this.radioNever.Location = new System.Drawing.Point(63, 96);
            this.radioNever.Name = "radioNever";
            this.radioNever.Size = new System.Drawing.Size(54, 17);
            this.radioNever.TabIndex = 3;
            this.radioNever.Tag = "193d";
            this.radioNever.Text = "Never";
            this.radioNever.UseVisualStyleBackColor = true;
            this.radioNever.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioAuto
            // 
            this.radioAuto.AutoSize = true;
            this.radioAuto.Checked = true;
            this.radioAuto.Location = new System.Drawing.Point(63, 79);
            this.radioAuto.Name = "radioAuto";
            this.radioAuto.Size = new System.Drawing.Size(89, 17);
            this.radioAuto.TabIndex = 2;
            this.radioAuto.TabStop = true;
            this.radioAuto.Tag = "193c";
            this.radioAuto.Text = "Automatically";
            this.radioAuto.UseVisualStyleBackColor = true;
            this.radioAuto.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioEveryStart
            // 
            this.radioEveryStart.AutoSize = true;
            this.radioEveryStart.Location = new System.Drawing.Point(63, 62);
            this.radioEveryStart.Name = "radioEveryStart";
            this.radioEveryStart.Size = new System.Drawing.Size(209, 17);
            this.radioEveryStart.TabIndex = 1;
            this.radioEveryStart.Tag = "193b";
            this.radioEveryStart.Text = "Every time you start Internet Explorer";
            this.radioEveryStart.UseVisualStyleBackColor = true;
            this.radioEveryStart.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioEveryVisit
            // 
            this.radioEveryVisit.AutoSize = true;
            this.radioEveryVisit.Location = new System.Drawing.Point(63, 45);
            this.radioEveryVisit.Name = "radioEveryVisit";
            this.radioEveryVisit.Size = new System.Drawing.Size(134, 17);
            this.radioEveryVisit.TabIndex = 0;
            this.radioEveryVisit.Tag = "193a";
            this.radioEveryVisit.Text = "Every visit to the page";
            this.radioEveryVisit.UseVisualStyleBackColor = true;
            this.radioEveryVisit.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelInfo2
            // 
            this.labelInfo2.Location = new System.Drawing.Point(46, 19);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(289, 17);
            this.labelInfo2.TabIndex = 0;
            this.labelInfo2.Text = "Check for newer versions of stored pages:";
            // 
            // groupHomepage
            // 
            this.groupHomepage.Controls.Add(this.iconPictureHomepage);
            this.groupHomepage.Controls.Add(this.buttonUseBlank);
            this.groupHomepage.Controls.Add(this.labelSpec1);
            this.groupHomepage.Controls.Add(this.textBoxAddress);
            this.groupHomepage.Controls.Add(this.labelInfo1);
            this.groupHomepage.Location = new System.Drawing.Point(2, 6);
            this.groupHomepage.Name = "groupHomepage";
            this.groupHomepage.Size = new System.Drawing.Size(365, 117);
            this.groupHomepage.TabIndex = 0;
            this.groupHomepage.TabStop = false;
            this.groupHomepage.Text = "Home Page";
            // 
            // iconPictureHomepage
            // 
            this.iconPictureHomepage.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureHomepage.Image")));
            this.iconPictureHomepage.Index = 27;
            this.iconPictureHomepage.LargeIcon = true;
            this.iconPictureHomepage.Location = new System.Drawing.Point(8, 19);
            this.iconPictureHomepage.Name = "iconPictureHomepage";
            this.iconPictureHomepage.Size = new System.Drawing.Size(32, 32);
            this.iconPictureHomepage.TabIndex = 18;
            this.iconPictureHomepage.TabStop = false;
            // 
            // buttonUseBlank
            // 
            this.buttonUseBlank.Location = new System.Drawing.Point(284, 53);
            this.buttonUseBlank.Name = "buttonUseBlank";
            this.buttonUseBlank.Size = new System.Drawing.Size(75, 23);
            this.buttonUseBlank.TabIndex = 0;
            this.buttonUseBlank.Text = "Use Blank";
            this.buttonUseBlank.UseVisualStyleBackColor = true;
            this.buttonUseBlank.Click += new System.EventHandler(this.buttonUseBlank_Click);
            // 
            // labelSpec1
            // 
            this.labelSpec1.Location = new System.Drawing.Point(6, 66);
            this.labelSpec1.Name = "labelSpec1";
            this.labelSpec1.Size = new System.Drawing.Size(114, 13);
            this.labelSpec1.TabIndex = 2;
            this.labelSpec1.Text = "Address:";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(8, 82);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(351, 21);
            this.textBoxAddress.TabIndex = 1;
            this.textBoxAddress.Tag = "S20";
            this.textBoxAddress.Text = "about:blank";
            this.textBoxAddress.TextChanged += new System.EventHandler(this.textBoxAddress_TextChanged);
            // 
            // labelInfo1
            // 
            this.labelInfo1.Location = new System.Drawing.Point(46, 19);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(289, 17);
            this.labelInfo1.TabIndex = 0;
            this.labelInfo1.Text = "You can change which page to use for your home page.";
            // 
            // groupProxy
            // 
            this.groupProxy.Controls.Add(this.checkBoxAutoDetect);
            this.groupProxy.Controls.Add(this.checkUseProxyFoLan);
            this.groupProxy.Controls.Add(this.panel);
            this.groupProxy.Location = new System.Drawing.Point(2, 285);
            this.groupProxy.Name = "groupProxy";
            this.groupProxy.Size = new System.Drawing.Size(365, 116);
            this.groupProxy.TabIndex = 2;
            this.groupProxy.TabStop = false;
            this.groupProxy.Text = "Connection";
            // 
            // checkBoxAutoDetect
            // 
            this.checkBoxAutoDetect.AutoSize = true;
            this.checkBoxAutoDetect.Checked = true;
            this.checkBoxAutoDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoDetect.Location = new System.Drawing.Point(8, 20);
            this.checkBoxAutoDetect.Name = "checkBoxAutoDetect";
            this.checkBoxAutoDetect.Size = new System.Drawing.Size(165, 17);
            this.checkBoxAutoDetect.TabIndex = 0;
            this.checkBoxAutoDetect.Tag = "140";
            this.checkBoxAutoDetect.Text = "Automatically detect settings";
            this.checkBoxAutoDetect.UseVisualStyleBackColor = true;
            this.checkBoxAutoDetect.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkUseProxyFoLan
            // 
            this.checkUseProxyFoLan.AutoSize = true;
            this.checkUseProxyFoLan.Location = new System.Drawing.Point(8, 43);
            this.checkUseProxyFoLan.Name = "checkUseProxyFoLan";
            this.checkUseProxyFoLan.Size = new System.Drawing.Size(338, 17);
            this.checkUseProxyFoLan.TabIndex = 1;
            this.checkUseProxyFoLan.Tag = "142Y";
            this.checkUseProxyFoLan.Text = "Use proxy server for your LAN. (does not apply to VPN or dialup)";
            this.checkUseProxyFoLan.UseVisualStyleBackColor = true;
            this.checkUseProxyFoLan.CheckedChanged += new System.EventHandler(this.checkUseProxyFoLan_CheckedChanged);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.checkByPass);
            this.panel.Controls.Add(this.labelSpec2);
            this.panel.Controls.Add(this.textBoxProxyAddress);
            this.panel.Controls.Add(this.textBoxPort);
            this.panel.Controls.Add(this.labelSpec3);
            this.panel.Enabled = false;
            this.panel.Location = new System.Drawing.Point(6, 62);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(353, 47);
            this.panel.TabIndex = 1;
            // 
            // checkByPass
            // 
            this.checkByPass.AutoSize = true;
            this.checkByPass.Location = new System.Drawing.Point(80, 27);
            this.checkByPass.Name = "checkByPass";
            this.checkByPass.Size = new System.Drawing.Size(218, 17);
            this.checkByPass.TabIndex = 2;
            this.checkByPass.Tag = "142X";
            this.checkByPass.Text = "Bypass proxy server for local addresses";
            this.checkByPass.UseVisualStyleBackColor = true;
            this.checkByPass.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelSpec2
            // 
            this.labelSpec2.AutoSize = true;
            this.labelSpec2.Location = new System.Drawing.Point(24, 6);
            this.labelSpec2.Name = "labelSpec2";
            this.labelSpec2.Size = new System.Drawing.Size(50, 13);
            this.labelSpec2.TabIndex = 0;
            this.labelSpec2.Text = "Address:";
            // 
            // textBoxProxyAddress
            // 
            this.textBoxProxyAddress.Location = new System.Drawing.Point(80, 3);
            this.textBoxProxyAddress.Name = "textBoxProxyAddress";
            this.textBoxProxyAddress.Size = new System.Drawing.Size(171, 21);
            this.textBoxProxyAddress.TabIndex = 0;
            this.textBoxProxyAddress.Tag = "S22";
            this.textBoxProxyAddress.TextChanged += new System.EventHandler(this.textBoxProxyAddress_TextChanged);
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(294, 3);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(48, 21);
            this.textBoxPort.TabIndex = 1;
            this.textBoxPort.Tag = "S23";
            this.textBoxPort.TextChanged += new System.EventHandler(this.textBoxProxyAddress_TextChanged);
            // 
            // labelSpec3
            // 
            this.labelSpec3.AutoSize = true;
            this.labelSpec3.Location = new System.Drawing.Point(257, 6);
            this.labelSpec3.Name = "labelSpec3";
            this.labelSpec3.Size = new System.Drawing.Size(31, 13);
            this.labelSpec3.TabIndex = 2;
            this.labelSpec3.Text = "Port:";
            // 
            // tabPageSecurity
            // 
            this.tabPageSecurity.Controls.Add(this.groupPopup);
            this.tabPageSecurity.Controls.Add(this.groupSecurity);
            this.tabPageSecurity.Controls.Add(this.labelFirewall);
            this.tabPageSecurity.Location = new System.Drawing.Point(4, 22);
            this.tabPageSecurity.Name = "tabPageSecurity";
            this.tabPageSecurity.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSecurity.Size = new System.Drawing.Size(370, 578);
            this.tabPageSecurity.TabIndex = 1;
            this.tabPageSecurity.Text = "Security";
            this.tabPageSecurity.UseVisualStyleBackColor = true;
            // 
            // groupPopup
            // 
            this.groupPopup.Controls.Add(this.iconPictureBlocker);
            this.groupPopup.Controls.Add(this.buttonSettings);
            this.groupPopup.Controls.Add(this.checkBlock);
            this.groupPopup.Controls.Add(this.labelInfo7);
            this.groupPopup.Location = new System.Drawing.Point(2, 310);
            this.groupPopup.Name = "groupPopup";
            this.groupPopup.Size = new System.Drawing.Size(365, 97);
            this.groupPopup.TabIndex = 1;
            this.groupPopup.TabStop = false;
            this.groupPopup.Text = "Pop-up Blocker";
            // 
            // iconPictureBlocker
            // 
            this.iconPictureBlocker.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBlocker.Image")));
            this.iconPictureBlocker.Index = 47;
            this.iconPictureBlocker.LargeIcon = true;
            this.iconPictureBlocker.Location = new System.Drawing.Point(9, 19);
            this.iconPictureBlocker.Name = "iconPictureBlocker";
            this.iconPictureBlocker.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBlocker.TabIndex = 12;
            this.iconPictureBlocker.TabStop = false;
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(278, 61);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(75, 23);
            this.buttonSettings.TabIndex = 2;
            this.buttonSettings.Text = "Settings...";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // checkBlock
            // 
            this.checkBlock.AutoSize = true;
            this.checkBlock.Checked = true;
            this.checkBlock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBlock.Location = new System.Drawing.Point(46, 67);
            this.checkBlock.Name = "checkBlock";
            this.checkBlock.Size = new System.Drawing.Size(201, 17);
            this.checkBlock.TabIndex = 1;
            this.checkBlock.Tag = "195Z";
            this.checkBlock.Text = "Block pop-up windows automatically.";
            this.checkBlock.UseVisualStyleBackColor = true;
            this.checkBlock.CheckedChanged += new System.EventHandler(this.checkBlock_CheckedChanged);
            // 
            // labelInfo7
            // 
            this.labelInfo7.Location = new System.Drawing.Point(43, 19);
            this.labelInfo7.Name = "labelInfo7";
            this.labelInfo7.Size = new System.Drawing.Size(310, 17);
            this.labelInfo7.TabIndex = 0;
            this.labelInfo7.Text = "Prevents most popup windows from appearing.";
            // 
            // groupSecurity
            // 
            this.groupSecurity.Controls.Add(this.listViewZones);
            this.groupSecurity.Controls.Add(this.groupSecurityLevel);
            this.groupSecurity.Controls.Add(this.buttonSites);
            this.groupSecurity.Controls.Add(this.labelInfo4);
            this.groupSecurity.Location = new System.Drawing.Point(2, 6);
            this.groupSecurity.Name = "groupSecurity";
            this.groupSecurity.Size = new System.Drawing.Size(365, 298);
            this.groupSecurity.TabIndex = 0;
            this.groupSecurity.TabStop = false;
            this.groupSecurity.Text = "Security";
            // 
            // listViewZones
            // 
            this.listViewZones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.listViewZones.HideSelection = false;
            this.listViewZones.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.listViewZones.LargeImageList = this.imageList;
            this.listViewZones.Location = new System.Drawing.Point(6, 19);
            this.listViewZones.MultiSelect = false;
            this.listViewZones.Name = "listViewZones";
            this.listViewZones.Size = new System.Drawing.Size(352, 74);
            this.listViewZones.TabIndex = 0;
            this.listViewZones.UseCompatibleStateImageBehavior = false;
            this.listViewZones.SelectedIndexChanged += new System.EventHandler(this.listViewZones_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupSecurityLevel
            // 
            this.groupSecurityLevel.Controls.Add(this.buttonDefault);
            this.groupSecurityLevel.Controls.Add(this.labelInfo6);
            this.groupSecurityLevel.Controls.Add(this.labelLevel);
            this.groupSecurityLevel.Controls.Add(this.labelInfo5);
            this.groupSecurityLevel.Controls.Add(this.trackBarLevel);
            this.groupSecurityLevel.Location = new System.Drawing.Point(6, 138);
            this.groupSecurityLevel.Name = "groupSecurityLevel";
            this.groupSecurityLevel.Size = new System.Drawing.Size(352, 154);
            this.groupSecurityLevel.TabIndex = 2;
            this.groupSecurityLevel.TabStop = false;
            this.groupSecurityLevel.Text = "Security Level for this Zone";
            // 
            // buttonDefault
            // 
            this.buttonDefault.Enabled = false;
            this.buttonDefault.Location = new System.Drawing.Point(271, 123);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(75, 23);
            this.buttonDefault.TabIndex = 1;
            this.buttonDefault.Text = "Default level";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // labelInfo6
            // 
            this.labelInfo6.Location = new System.Drawing.Point(62, 66);
            this.labelInfo6.Name = "labelInfo6";
            this.labelInfo6.Size = new System.Drawing.Size(285, 54);
            this.labelInfo6.TabIndex = 3;
            this.labelInfo6.Text = "The safest way to browse, but also the least functional.\r\nLess secure features a" +
                "re disabled.\r\nAppropriate for sites that might have harmful content.";
            // 
            // labelLevel
            // 
            this.labelLevel.AutoSize = true;
            this.labelLevel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelLevel.Location = new System.Drawing.Point(62, 42);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(29, 13);
            this.labelLevel.TabIndex = 2;
            this.labelLevel.Text = "Low";
            // 
            // labelInfo5
            // 
            this.labelInfo5.AutoSize = true;
            this.labelInfo5.Location = new System.Drawing.Point(11, 20);
            this.labelInfo5.Name = "labelInfo5";
            this.labelInfo5.Size = new System.Drawing.Size(266, 13);
            this.labelInfo5.TabIndex = 0;
            this.labelInfo5.Text = "Move the slider to select a security level for this zone.";
            // 
            // trackBarLevel
            // 
            this.trackBarLevel.Location = new System.Drawing.Point(14, 42);
            this.trackBarLevel.Maximum = 3;
            this.trackBarLevel.Name = "trackBarLevel";
            this.trackBarLevel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarLevel.Size = new System.Drawing.Size(42, 89);
            this.trackBarLevel.TabIndex = 0;
            this.trackBarLevel.ValueChanged += new System.EventHandler(this.trackBarLevel_ValueChanged);
            // 
            // buttonSites
            // 
            this.buttonSites.Enabled = false;
            this.buttonSites.Location = new System.Drawing.Point(278, 99);
            this.buttonSites.Name = "buttonSites";
            this.buttonSites.Size = new System.Drawing.Size(75, 23);
            this.buttonSites.TabIndex = 1;
            this.buttonSites.Text = "Sites...";
            this.buttonSites.UseVisualStyleBackColor = true;
            this.buttonSites.Click += new System.EventHandler(this.buttonSites_Click);
            // 
            // labelInfo4
            // 
            this.labelInfo4.Location = new System.Drawing.Point(6, 104);
            this.labelInfo4.Name = "labelInfo4";
            this.labelInfo4.Size = new System.Drawing.Size(241, 31);
            this.labelInfo4.TabIndex = 1;
            this.labelInfo4.Text = "This zone contains websites you have not placed in other zones.";
            // 
            // labelFirewall
            // 
            this.labelFirewall.AutoSize = true;
            this.labelFirewall.Location = new System.Drawing.Point(3, 360);
            this.labelFirewall.Name = "labelFirewall";
            this.labelFirewall.Size = new System.Drawing.Size(364, 13);
            this.labelFirewall.TabIndex = 2;
            this.labelFirewall.Text = "Pop-up Blocker is available only for Windows with Service Pack 2 or higher.";
            // 
            // tabPagePrivacy
            // 
            this.tabPagePrivacy.Controls.Add(this.groupAutocomplete);
            this.tabPagePrivacy.Controls.Add(this.groupHistory);
            this.tabPagePrivacy.Controls.Add(this.groupCookies);
            this.tabPagePrivacy.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrivacy.Name = "tabPagePrivacy";
            this.tabPagePrivacy.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrivacy.Size = new System.Drawing.Size(370, 578);
            this.tabPagePrivacy.TabIndex = 2;
            this.tabPagePrivacy.Text = "Privacy";
            this.tabPagePrivacy.UseVisualStyleBackColor = true;
            // 
            // groupAutocomplete
            // 
            this.groupAutocomplete.Controls.Add(this.iconPictureAutoComplete);
            this.groupAutocomplete.Controls.Add(this.checkCompletePrompt);
            this.groupAutocomplete.Controls.Add(this.checkCompleteNamesPasswords);
            this.groupAutocomplete.Controls.Add(this.checkCompleteForms);
            this.groupAutocomplete.Controls.Add(this.checkCompleteAddresses);
            this.groupAutocomplete.Location = new System.Drawing.Point(2, 188);
            this.groupAutocomplete.Name = "groupAutocomplete";
            this.groupAutocomplete.Size = new System.Drawing.Size(365, 102);
            this.groupAutocomplete.TabIndex = 1;
            this.groupAutocomplete.TabStop = false;
            this.groupAutocomplete.Text = "Autocomplete";
            // 
            // iconPictureAutoComplete
            // 
            this.iconPictureAutoComplete.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureAutoComplete.Image")));
            this.iconPictureAutoComplete.Index = 55;
            this.iconPictureAutoComplete.LargeIcon = true;
            this.iconPictureAutoComplete.Location = new System.Drawing.Point(8, 22);
            this.iconPictureAutoComplete.Name = "iconPictureAutoComplete";
            this.iconPictureAutoComplete.Size = new System.Drawing.Size(32, 32);
            this.iconPictureAutoComplete.TabIndex = 12;
            this.iconPictureAutoComplete.TabStop = false;
            // 
            // checkCompletePrompt
            // 
            this.checkCompletePrompt.AutoSize = true;
            this.checkCompletePrompt.Checked = true;
            this.checkCompletePrompt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCompletePrompt.Location = new System.Drawing.Point(93, 75);
            this.checkCompletePrompt.Name = "checkCompletePrompt";
            this.checkCompletePrompt.Size = new System.Drawing.Size(170, 17);
            this.checkCompletePrompt.TabIndex = 3;
            this.checkCompletePrompt.Tag = "139";
            this.checkCompletePrompt.Text = "Prompt me to save passwords";
            this.checkCompletePrompt.UseVisualStyleBackColor = true;
            this.checkCompletePrompt.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkCompleteNamesPasswords
            // 
            this.checkCompleteNamesPasswords.AutoSize = true;
            this.checkCompleteNamesPasswords.Checked = true;
            this.checkCompleteNamesPasswords.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCompleteNamesPasswords.Location = new System.Drawing.Point(73, 56);
            this.checkCompleteNamesPasswords.Name = "checkCompleteNamesPasswords";
            this.checkCompleteNamesPasswords.Size = new System.Drawing.Size(202, 17);
            this.checkCompleteNamesPasswords.TabIndex = 2;
            this.checkCompleteNamesPasswords.Tag = "138";
            this.checkCompleteNamesPasswords.Text = "User names and passwords on forms";
            this.checkCompleteNamesPasswords.UseVisualStyleBackColor = true;
            this.checkCompleteNamesPasswords.CheckedChanged += new System.EventHandler(this.checkCompleteNamesPasswords_CheckedChanged);
            // 
            // checkCompleteForms
            // 
            this.checkCompleteForms.AutoSize = true;
            this.checkCompleteForms.Location = new System.Drawing.Point(73, 37);
            this.checkCompleteForms.Name = "checkCompleteForms";
            this.checkCompleteForms.Size = new System.Drawing.Size(55, 17);
            this.checkCompleteForms.TabIndex = 1;
            this.checkCompleteForms.Tag = "137";
            this.checkCompleteForms.Text = "Forms";
            this.checkCompleteForms.UseVisualStyleBackColor = true;
            this.checkCompleteForms.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkCompleteAddresses
            // 
            this.checkCompleteAddresses.AutoSize = true;
            this.checkCompleteAddresses.Checked = true;
            this.checkCompleteAddresses.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCompleteAddresses.Location = new System.Drawing.Point(73, 19);
            this.checkCompleteAddresses.Name = "checkCompleteAddresses";
            this.checkCompleteAddresses.Size = new System.Drawing.Size(100, 17);
            this.checkCompleteAddresses.TabIndex = 0;
            this.checkCompleteAddresses.Tag = "136";
            this.checkCompleteAddresses.Text = "Web addresses";
            this.checkCompleteAddresses.UseVisualStyleBackColor = true;
            this.checkCompleteAddresses.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // groupHistory
            // 
            this.groupHistory.Controls.Add(this.iconPictureBoxHistory);
            this.groupHistory.Controls.Add(this.numericUpDownHistory);
            this.groupHistory.Controls.Add(this.labelSpec4);
            this.groupHistory.Location = new System.Drawing.Point(2, 296);
            this.groupHistory.Name = "groupHistory";
            this.groupHistory.Size = new System.Drawing.Size(365, 63);
            this.groupHistory.TabIndex = 2;
            this.groupHistory.TabStop = false;
            this.groupHistory.Text = "History";
            // 
            // iconPictureBoxHistory
            // 
            this.iconPictureBoxHistory.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBoxHistory.Image")));
            this.iconPictureBoxHistory.Index = 29;
            this.iconPictureBoxHistory.LargeIcon = true;
            this.iconPictureBoxHistory.Location = new System.Drawing.Point(8, 19);
            this.iconPictureBoxHistory.Name = "iconPictureBoxHistory";
            this.iconPictureBoxHistory.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBoxHistory.TabIndex = 17;
            this.iconPictureBoxHistory.TabStop = false;
            // 
            // numericUpDownHistory
            // 
            this.numericUpDownHistory.Location = new System.Drawing.Point(223, 26);
            this.numericUpDownHistory.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownHistory.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHistory.Name = "numericUpDownHistory";
            this.numericUpDownHistory.Size = new System.Drawing.Size(49, 21);
            this.numericUpDownHistory.TabIndex = 1;
            this.numericUpDownHistory.Tag = "134";
            this.numericUpDownHistory.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownHistory.ValueChanged += new System.EventHandler(this.Check);
            // 
            // labelSpec4
            // 
            this.labelSpec4.AutoSize = true;
            this.labelSpec4.Location = new System.Drawing.Point(46, 28);
            this.labelSpec4.Name = "labelSpec4";
            this.labelSpec4.Size = new System.Drawing.Size(153, 13);
            this.labelSpec4.TabIndex = 0;
            this.labelSpec4.Text = "Days to keep pages in history:";
            // 
            // groupCookies
            // 
            this.groupCookies.Controls.Add(this.iconPictureBoxPrivacy);
            this.groupCookies.Controls.Add(this.trackBarCookies);
            this.groupCookies.Controls.Add(this.labelInfo9);
            this.groupCookies.Controls.Add(this.labelCookies);
            this.groupCookies.Controls.Add(this.labelInfo8);
            this.groupCookies.Location = new System.Drawing.Point(2, 6);
            this.groupCookies.Name = "groupCookies";
            this.groupCookies.Size = new System.Drawing.Size(365, 176);
            this.groupCookies.TabIndex = 0;
            this.groupCookies.TabStop = false;
            this.groupCookies.Text = "Coookies - Privacy Settings";
            // 
            // iconPictureBoxPrivacy
            // 
            this.iconPictureBoxPrivacy.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBoxPrivacy.Image")));
            this.iconPictureBoxPrivacy.Index = 34;
            this.iconPictureBoxPrivacy.LargeIcon = true;
            this.iconPictureBoxPrivacy.Location = new System.Drawing.Point(8, 19);
            this.iconPictureBoxPrivacy.Name = "iconPictureBoxPrivacy";
            this.iconPictureBoxPrivacy.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBoxPrivacy.TabIndex = 11;
            this.iconPictureBoxPrivacy.TabStop = false;
            // 
            // trackBarCookies
            // 
            this.trackBarCookies.Location = new System.Drawing.Point(21, 65);
            this.trackBarCookies.Maximum = 5;
            this.trackBarCookies.Name = "trackBarCookies";
            this.trackBarCookies.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarCookies.Size = new System.Drawing.Size(42, 95);
            this.trackBarCookies.TabIndex = 1;
            this.trackBarCookies.Tag = "S24";
            this.trackBarCookies.Value = 2;
            this.trackBarCookies.ValueChanged += new System.EventHandler(this.trackBarCookies_ValueChanged);
            // 
            // labelInfo9
            // 
            this.labelInfo9.Location = new System.Drawing.Point(75, 81);
            this.labelInfo9.Name = "labelInfo9";
            this.labelInfo9.Size = new System.Drawing.Size(275, 84);
            this.labelInfo9.TabIndex = 3;
            this.labelInfo9.Text = "Cookie Settings Description";
            // 
            // labelCookies
            // 
            this.labelCookies.AutoSize = true;
            this.labelCookies.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelCookies.Location = new System.Drawing.Point(75, 65);
            this.labelCookies.Name = "labelCookies";
            this.labelCookies.Size = new System.Drawing.Size(52, 13);
            this.labelCookies.TabIndex = 2;
            this.labelCookies.Text = "Medium";
            // 
            // labelInfo8
            // 
            this.labelInfo8.Location = new System.Drawing.Point(43, 19);
            this.labelInfo8.Name = "labelInfo8";
            this.labelInfo8.Size = new System.Drawing.Size(289, 17);
            this.labelInfo8.TabIndex = 0;
            this.labelInfo8.Text = "Move the slider to select a privacy setting for internet zone.";
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.panelAdvanced);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvanced.Size = new System.Drawing.Size(370, 578);
            this.tabPageAdvanced.TabIndex = 3;
            this.tabPageAdvanced.Text = "Advanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // panelAdvanced
            // 
            this.panelAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAdvanced.AutoScroll = true;
            this.panelAdvanced.BackColor = System.Drawing.Color.White;
            this.panelAdvanced.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAdvanced.Controls.Add(this.panelSearch);
            this.panelAdvanced.Controls.Add(this.checkBox5);
            this.panelAdvanced.Controls.Add(this.checkBox4);
            this.panelAdvanced.Controls.Add(this.checkBox3);
            this.panelAdvanced.Controls.Add(this.checkBox2);
            this.panelAdvanced.Controls.Add(this.checkBox1);
            this.panelAdvanced.Controls.Add(this.checkPlaySoundWeb);
            this.panelAdvanced.Controls.Add(this.iconPictureBox8);
            this.panelAdvanced.Controls.Add(this.iconPictureBox7);
            this.panelAdvanced.Controls.Add(this.iconPictureBox6);
            this.panelAdvanced.Controls.Add(this.iconPictureBox5);
            this.panelAdvanced.Controls.Add(this.checkBox144);
            this.panelAdvanced.Controls.Add(this.checkBox143);
            this.panelAdvanced.Controls.Add(this.checkBox142);
            this.panelAdvanced.Controls.Add(this.checkTLS1);
            this.panelAdvanced.Controls.Add(this.checkSSL3);
            this.panelAdvanced.Controls.Add(this.checkSSL2);
            this.panelAdvanced.Controls.Add(this.checkBox139);
            this.panelAdvanced.Controls.Add(this.checkBox138);
            this.panelAdvanced.Controls.Add(this.checkBox137);
            this.panelAdvanced.Controls.Add(this.checkBox136);
            this.panelAdvanced.Controls.Add(this.checkBox135);
            this.panelAdvanced.Controls.Add(this.checkBox134);
            this.panelAdvanced.Controls.Add(this.checkBox131);
            this.panelAdvanced.Controls.Add(this.label88);
            this.panelAdvanced.Controls.Add(this.label87);
            this.panelAdvanced.Controls.Add(this.checkBox130);
            this.panelAdvanced.Controls.Add(this.checkBox129);
            this.panelAdvanced.Controls.Add(this.checkBox128);
            this.panelAdvanced.Controls.Add(this.checkBox127);
            this.panelAdvanced.Controls.Add(this.checkBox126);
            this.panelAdvanced.Controls.Add(this.checkBox125);
            this.panelAdvanced.Controls.Add(this.label85);
            this.panelAdvanced.Controls.Add(this.label84);
            this.panelAdvanced.Controls.Add(this.checkBox124);
            this.panelAdvanced.Controls.Add(this.checkBox122);
            this.panelAdvanced.Controls.Add(this.checkBox121);
            this.panelAdvanced.Controls.Add(this.iconPictureBox4);
            this.panelAdvanced.Controls.Add(this.iconPictureBox3);
            this.panelAdvanced.Controls.Add(this.iconPictureBox2);
            this.panelAdvanced.Controls.Add(this.iconPictureBox1);
            this.panelAdvanced.Controls.Add(this.labelSpec8);
            this.panelAdvanced.Controls.Add(this.checkPrintColorsImages);
            this.panelAdvanced.Controls.Add(this.radioUnderlineNever);
            this.panelAdvanced.Controls.Add(this.radioUnderlineHover);
            this.panelAdvanced.Controls.Add(this.radioUnderlineAlways);
            this.panelAdvanced.Controls.Add(this.labelSpec7);
            this.panelAdvanced.Controls.Add(this.checkUseSmoothScrolling);
            this.panelAdvanced.Controls.Add(this.checkUsePassiveFTP);
            this.panelAdvanced.Controls.Add(this.checkUseInlineAutoComplete);
            this.panelAdvanced.Controls.Add(this.checkShowGoButton);
            this.panelAdvanced.Controls.Add(this.checkFriendlyURLs);
            this.panelAdvanced.Controls.Add(this.checkFriendlyHTTPErrors);
            this.panelAdvanced.Controls.Add(this.checkReuseWindows);
            this.panelAdvanced.Controls.Add(this.checkDownloadNotify);
            this.panelAdvanced.Controls.Add(this.checkForceOffscreen);
            this.panelAdvanced.Controls.Add(this.checkEnableStyles);
            this.panelAdvanced.Controls.Add(this.checkEnableBrowserExtensions);
            this.panelAdvanced.Controls.Add(this.checkEnablePersonalFavorites);
            this.panelAdvanced.Controls.Add(this.checkEnableTransitions);
            this.panelAdvanced.Controls.Add(this.checkEnableOfflineSync);
            this.panelAdvanced.Controls.Add(this.checkInstallOnDemandOther);
            this.panelAdvanced.Controls.Add(this.checkInstallOnDemandIE);
            this.panelAdvanced.Controls.Add(this.labelSpec6);
            this.panelAdvanced.Controls.Add(this.labelSpec5);
            this.panelAdvanced.Controls.Add(this.checkEnableFTPFolderView);
            this.panelAdvanced.Controls.Add(this.checkDisplayErrorNotification);
            this.panelAdvanced.Controls.Add(this.checkCloseUnusedFolders);
            this.panelAdvanced.Controls.Add(this.checkIEUpdatesAuto);
            this.panelAdvanced.Controls.Add(this.checkSendUTF);
            this.panelAdvanced.Controls.Add(this.checkMoveCaret);
            this.panelAdvanced.Controls.Add(this.checkExpandAlt);
            this.panelAdvanced.Location = new System.Drawing.Point(6, 7);
            this.panelAdvanced.Name = "panelAdvanced";
            this.panelAdvanced.Size = new System.Drawing.Size(357, 565);
            this.panelAdvanced.TabIndex = 0;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.radioButton80);
            this.panelSearch.Controls.Add(this.radioButton81);
            this.panelSearch.Controls.Add(this.radioButton82);
            this.panelSearch.Controls.Add(this.radioButton83);
            this.panelSearch.Location = new System.Drawing.Point(49, 797);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(280, 70);
            this.panelSearch.TabIndex = 39;
            // 
            // radioButton80
            // 
            this.radioButton80.AutoSize = true;
            this.radioButton80.Location = new System.Drawing.Point(0, 0);
            this.radioButton80.Name = "radioButton80";
            this.radioButton80.Size = new System.Drawing.Size(238, 17);
            this.radioButton80.TabIndex = 0;
            this.radioButton80.Tag = "179a";
            this.radioButton80.Text = "Display results, and go to the most likely site";
            this.radioButton80.UseVisualStyleBackColor = true;
            this.radioButton80.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioButton81
            // 
            this.radioButton81.AutoSize = true;
            this.radioButton81.Location = new System.Drawing.Point(0, 16);
            this.radioButton81.Name = "radioButton81";
            this.radioButton81.Size = new System.Drawing.Size(196, 17);
            this.radioButton81.TabIndex = 1;
            this.radioButton81.Tag = "179b";
            this.radioButton81.Text = "Do not search from the address bar";
            this.radioButton81.UseVisualStyleBackColor = true;
            this.radioButton81.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioButton82
            // 
            this.radioButton82.AutoSize = true;
            this.radioButton82.Location = new System.Drawing.Point(0, 33);
            this.radioButton82.Name = "radioButton82";
            this.radioButton82.Size = new System.Drawing.Size(229, 17);
            this.radioButton82.TabIndex = 2;
            this.radioButton82.Tag = "179c";
            this.radioButton82.Text = "Just display the results in the main window";
            this.radioButton82.UseVisualStyleBackColor = true;
            this.radioButton82.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioButton83
            // 
            this.radioButton83.AutoSize = true;
            this.radioButton83.Checked = true;
            this.radioButton83.Location = new System.Drawing.Point(0, 50);
            this.radioButton83.Name = "radioButton83";
            this.radioButton83.Size = new System.Drawing.Size(164, 17);
            this.radioButton83.TabIndex = 3;
            this.radioButton83.TabStop = true;
            this.radioButton83.Tag = "179d";
            this.radioButton83.Text = "Just go to the most likely site";
            this.radioButton83.UseVisualStyleBackColor = true;
            this.radioButton83.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(32, 128);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(236, 17);
            this.checkBox5.TabIndex = 5;
            this.checkBox5.Tag = "254";
            this.checkBox5.Text = "Disable script debugging (Internet Explorer)";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(32, 145);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(181, 17);
            this.checkBox4.TabIndex = 6;
            this.checkBox4.Tag = "255";
            this.checkBox4.Text = "Disable script debugging (Other)";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(30, 917);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(299, 17);
            this.checkBox3.TabIndex = 42;
            this.checkBox3.Tag = "258";
            this.checkBox3.Text = "Allow software to run or install even if signature is invalid";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(30, 900);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(270, 17);
            this.checkBox2.TabIndex = 41;
            this.checkBox2.Tag = "257";
            this.checkBox2.Text = "Allow active content to run in files on My Computer";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(30, 883);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(284, 17);
            this.checkBox1.TabIndex = 40;
            this.checkBox1.Tag = "256";
            this.checkBox1.Text = "Allow active content from CDs to run on My Computer";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkPlaySoundWeb
            // 
            this.checkPlaySoundWeb.AutoSize = true;
            this.checkPlaySoundWeb.Checked = true;
            this.checkPlaySoundWeb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPlaySoundWeb.Location = new System.Drawing.Point(33, 693);
            this.checkPlaySoundWeb.Name = "checkPlaySoundWeb";
            this.checkPlaySoundWeb.Size = new System.Drawing.Size(144, 17);
            this.checkPlaySoundWeb.TabIndex = 34;
            this.checkPlaySoundWeb.Tag = "173";
            this.checkPlaySoundWeb.Text = "Play sound in web pages";
            this.checkPlaySoundWeb.UseVisualStyleBackColor = true;
            this.checkPlaySoundWeb.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // iconPictureBox8
            // 
            this.iconPictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox8.Image")));
            this.iconPictureBox8.Index = 61;
            this.iconPictureBox8.LargeIcon = false;
            this.iconPictureBox8.Location = new System.Drawing.Point(3, 866);
            this.iconPictureBox8.Name = "iconPictureBox8";
            this.iconPictureBox8.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox8.TabIndex = 145;
            this.iconPictureBox8.TabStop = false;
            // 
            // iconPictureBox7
            // 
            this.iconPictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox7.Image")));
            this.iconPictureBox7.Index = 56;
            this.iconPictureBox7.LargeIcon = false;
            this.iconPictureBox7.Location = new System.Drawing.Point(3, 781);
            this.iconPictureBox7.Name = "iconPictureBox7";
            this.iconPictureBox7.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox7.TabIndex = 144;
            this.iconPictureBox7.TabStop = false;
            // 
            // iconPictureBox6
            // 
            this.iconPictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox6.Image")));
            this.iconPictureBox6.Index = 57;
            this.iconPictureBox6.LargeIcon = false;
            this.iconPictureBox6.Location = new System.Drawing.Point(3, 624);
            this.iconPictureBox6.Name = "iconPictureBox6";
            this.iconPictureBox6.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox6.TabIndex = 143;
            this.iconPictureBox6.TabStop = false;
            // 
            // iconPictureBox5
            // 
            this.iconPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox5.Image")));
            this.iconPictureBox5.Index = 58;
            this.iconPictureBox5.LargeIcon = false;
            this.iconPictureBox5.Location = new System.Drawing.Point(3, 572);
            this.iconPictureBox5.Name = "iconPictureBox5";
            this.iconPictureBox5.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox5.TabIndex = 142;
            this.iconPictureBox5.TabStop = false;
            // 
            // checkBox144
            // 
            this.checkBox144.AutoSize = true;
            this.checkBox144.Checked = true;
            this.checkBox144.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox144.Location = new System.Drawing.Point(30, 1143);
            this.checkBox144.Name = "checkBox144";
            this.checkBox144.Size = new System.Drawing.Size(224, 17);
            this.checkBox144.TabIndex = 55;
            this.checkBox144.Tag = "192";
            this.checkBox144.Text = "Warn if forms submital is being redirected";
            this.checkBox144.UseVisualStyleBackColor = true;
            this.checkBox144.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox143
            // 
            this.checkBox143.AutoSize = true;
            this.checkBox143.Checked = true;
            this.checkBox143.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox143.Location = new System.Drawing.Point(30, 1126);
            this.checkBox143.Name = "checkBox143";
            this.checkBox143.Size = new System.Drawing.Size(291, 17);
            this.checkBox143.TabIndex = 54;
            this.checkBox143.Tag = "191";
            this.checkBox143.Text = "Warn if changing between secure and not secure mode";
            this.checkBox143.UseVisualStyleBackColor = true;
            this.checkBox143.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox142
            // 
            this.checkBox142.AutoSize = true;
            this.checkBox142.Checked = true;
            this.checkBox142.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox142.Location = new System.Drawing.Point(30, 1109);
            this.checkBox142.Name = "checkBox142";
            this.checkBox142.Size = new System.Drawing.Size(192, 17);
            this.checkBox142.TabIndex = 53;
            this.checkBox142.Tag = "190";
            this.checkBox142.Text = "Warn about invalid site certificates";
            this.checkBox142.UseVisualStyleBackColor = true;
            this.checkBox142.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkTLS1
            // 
            this.checkTLS1.AutoSize = true;
            this.checkTLS1.Location = new System.Drawing.Point(30, 1092);
            this.checkTLS1.Name = "checkTLS1";
            this.checkTLS1.Size = new System.Drawing.Size(83, 17);
            this.checkTLS1.TabIndex = 52;
            this.checkTLS1.Tag = "S81";
            this.checkTLS1.Text = "Use TLS 1.0";
            this.checkTLS1.UseVisualStyleBackColor = true;
            this.checkTLS1.CheckedChanged += new System.EventHandler(this.SecureProtocols);
            // 
            // checkSSL3
            // 
            this.checkSSL3.AutoSize = true;
            this.checkSSL3.Checked = true;
            this.checkSSL3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSSL3.Location = new System.Drawing.Point(30, 1075);
            this.checkSSL3.Name = "checkSSL3";
            this.checkSSL3.Size = new System.Drawing.Size(83, 17);
            this.checkSSL3.TabIndex = 51;
            this.checkSSL3.Tag = "S80";
            this.checkSSL3.Text = "Use SSL 3.0";
            this.checkSSL3.UseVisualStyleBackColor = true;
            this.checkSSL3.CheckedChanged += new System.EventHandler(this.SecureProtocols);
            // 
            // checkSSL2
            // 
            this.checkSSL2.AutoSize = true;
            this.checkSSL2.Checked = true;
            this.checkSSL2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSSL2.Location = new System.Drawing.Point(30, 1058);
            this.checkSSL2.Name = "checkSSL2";
            this.checkSSL2.Size = new System.Drawing.Size(83, 17);
            this.checkSSL2.TabIndex = 50;
            this.checkSSL2.Tag = "S79";
            this.checkSSL2.Text = "Use SSL 2.0";
            this.checkSSL2.UseVisualStyleBackColor = true;
            this.checkSSL2.CheckedChanged += new System.EventHandler(this.SecureProtocols);
            // 
            // checkBox139
            // 
            this.checkBox139.AutoSize = true;
            this.checkBox139.Checked = true;
            this.checkBox139.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox139.Location = new System.Drawing.Point(30, 1041);
            this.checkBox139.Name = "checkBox139";
            this.checkBox139.Size = new System.Drawing.Size(137, 17);
            this.checkBox139.TabIndex = 49;
            this.checkBox139.Tag = "186";
            this.checkBox139.Text = "Enable profile assistant";
            this.checkBox139.UseVisualStyleBackColor = true;
            this.checkBox139.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox138
            // 
            this.checkBox138.AutoSize = true;
            this.checkBox138.Checked = true;
            this.checkBox138.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox138.Location = new System.Drawing.Point(30, 1022);
            this.checkBox138.Name = "checkBox138";
            this.checkBox138.Size = new System.Drawing.Size(232, 17);
            this.checkBox138.TabIndex = 48;
            this.checkBox138.Tag = "185";
            this.checkBox138.Text = "Enable Integrated Windows Authentication";
            this.checkBox138.UseVisualStyleBackColor = true;
            this.checkBox138.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox137
            // 
            this.checkBox137.AutoSize = true;
            this.checkBox137.Location = new System.Drawing.Point(30, 1004);
            this.checkBox137.Name = "checkBox137";
            this.checkBox137.Size = new System.Drawing.Size(287, 17);
            this.checkBox137.TabIndex = 47;
            this.checkBox137.Tag = "184";
            this.checkBox137.Text = "Empty Temporary Internet Files folder on browser exit";
            this.checkBox137.UseVisualStyleBackColor = true;
            this.checkBox137.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox136
            // 
            this.checkBox136.AutoSize = true;
            this.checkBox136.Location = new System.Drawing.Point(30, 986);
            this.checkBox136.Name = "checkBox136";
            this.checkBox136.Size = new System.Drawing.Size(202, 17);
            this.checkBox136.TabIndex = 46;
            this.checkBox136.Tag = "183";
            this.checkBox136.Text = "Do not save encrypted pages to disk";
            this.checkBox136.UseVisualStyleBackColor = true;
            this.checkBox136.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox135
            // 
            this.checkBox135.AutoSize = true;
            this.checkBox135.Checked = true;
            this.checkBox135.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox135.Location = new System.Drawing.Point(30, 968);
            this.checkBox135.Name = "checkBox135";
            this.checkBox135.Size = new System.Drawing.Size(249, 17);
            this.checkBox135.TabIndex = 45;
            this.checkBox135.Tag = "182";
            this.checkBox135.Text = "Check for signatures on downloaded programs";
            this.checkBox135.UseVisualStyleBackColor = true;
            this.checkBox135.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox134
            // 
            this.checkBox134.AutoSize = true;
            this.checkBox134.Location = new System.Drawing.Point(30, 951);
            this.checkBox134.Name = "checkBox134";
            this.checkBox134.Size = new System.Drawing.Size(211, 17);
            this.checkBox134.TabIndex = 44;
            this.checkBox134.Tag = "181";
            this.checkBox134.Text = "Check for server certificate revocation";
            this.checkBox134.UseVisualStyleBackColor = true;
            this.checkBox134.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox131
            // 
            this.checkBox131.AutoSize = true;
            this.checkBox131.Checked = true;
            this.checkBox131.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox131.Location = new System.Drawing.Point(30, 934);
            this.checkBox131.Name = "checkBox131";
            this.checkBox131.Size = new System.Drawing.Size(230, 17);
            this.checkBox131.TabIndex = 43;
            this.checkBox131.Tag = "180";
            this.checkBox131.Text = "Check for publisher\'s certificate revocation";
            this.checkBox131.UseVisualStyleBackColor = true;
            this.checkBox131.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(22, 866);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(46, 13);
            this.label88.TabIndex = 51;
            this.label88.Text = "Security";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(22, 781);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(189, 13);
            this.label87.TabIndex = 0;
            this.label87.Text = "When searching from the Address bar";
            // 
            // checkBox130
            // 
            this.checkBox130.AutoSize = true;
            this.checkBox130.Checked = true;
            this.checkBox130.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox130.Location = new System.Drawing.Point(33, 762);
            this.checkBox130.Name = "checkBox130";
            this.checkBox130.Size = new System.Drawing.Size(130, 17);
            this.checkBox130.TabIndex = 38;
            this.checkBox130.Tag = "177";
            this.checkBox130.Text = "Smart image dithering";
            this.checkBox130.UseVisualStyleBackColor = true;
            this.checkBox130.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox129
            // 
            this.checkBox129.AutoSize = true;
            this.checkBox129.Checked = true;
            this.checkBox129.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox129.Location = new System.Drawing.Point(33, 745);
            this.checkBox129.Name = "checkBox129";
            this.checkBox129.Size = new System.Drawing.Size(93, 17);
            this.checkBox129.TabIndex = 37;
            this.checkBox129.Tag = "176";
            this.checkBox129.Text = "Show pictures";
            this.checkBox129.UseVisualStyleBackColor = true;
            this.checkBox129.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox128
            // 
            this.checkBox128.AutoSize = true;
            this.checkBox128.Location = new System.Drawing.Point(33, 728);
            this.checkBox128.Name = "checkBox128";
            this.checkBox128.Size = new System.Drawing.Size(195, 17);
            this.checkBox128.TabIndex = 36;
            this.checkBox128.Tag = "175";
            this.checkBox128.Text = "Show image download placeholders";
            this.checkBox128.UseVisualStyleBackColor = true;
            this.checkBox128.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox127
            // 
            this.checkBox127.AutoSize = true;
            this.checkBox127.Checked = true;
            this.checkBox127.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox127.Location = new System.Drawing.Point(33, 711);
            this.checkBox127.Name = "checkBox127";
            this.checkBox127.Size = new System.Drawing.Size(146, 17);
            this.checkBox127.TabIndex = 35;
            this.checkBox127.Tag = "174";
            this.checkBox127.Text = "Play videos in web pages";
            this.checkBox127.UseVisualStyleBackColor = true;
            this.checkBox127.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox126
            // 
            this.checkBox126.AutoSize = true;
            this.checkBox126.Checked = true;
            this.checkBox126.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox126.Location = new System.Drawing.Point(33, 676);
            this.checkBox126.Name = "checkBox126";
            this.checkBox126.Size = new System.Drawing.Size(166, 17);
            this.checkBox126.TabIndex = 33;
            this.checkBox126.Tag = "172";
            this.checkBox126.Text = "Play animations in web pages";
            this.checkBox126.UseVisualStyleBackColor = true;
            this.checkBox126.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox125
            // 
            this.checkBox125.AutoSize = true;
            this.checkBox125.Checked = true;
            this.checkBox125.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox125.Location = new System.Drawing.Point(33, 659);
            this.checkBox125.Name = "checkBox125";
            this.checkBox125.Size = new System.Drawing.Size(216, 17);
            this.checkBox125.TabIndex = 32;
            this.checkBox125.Tag = "171";
            this.checkBox125.Text = "Enable Image Toolbar (requires restart)";
            this.checkBox125.UseVisualStyleBackColor = true;
            this.checkBox125.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(22, 624);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(57, 13);
            this.label85.TabIndex = 37;
            this.label85.Text = "Multimedia";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(22, 572);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(92, 13);
            this.label84.TabIndex = 34;
            this.label84.Text = "HTTP 1.1 settings";
            // 
            // checkBox124
            // 
            this.checkBox124.AutoSize = true;
            this.checkBox124.Checked = true;
            this.checkBox124.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox124.Location = new System.Drawing.Point(33, 642);
            this.checkBox124.Name = "checkBox124";
            this.checkBox124.Size = new System.Drawing.Size(184, 17);
            this.checkBox124.TabIndex = 31;
            this.checkBox124.Tag = "170";
            this.checkBox124.Text = "Enable Automatic Image Resizing";
            this.checkBox124.UseVisualStyleBackColor = true;
            this.checkBox124.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox122
            // 
            this.checkBox122.AutoSize = true;
            this.checkBox122.Location = new System.Drawing.Point(33, 605);
            this.checkBox122.Name = "checkBox122";
            this.checkBox122.Size = new System.Drawing.Size(223, 17);
            this.checkBox122.TabIndex = 30;
            this.checkBox122.Tag = "168B";
            this.checkBox122.Text = "Use HTTP 1.1 through proxy connections";
            this.checkBox122.UseVisualStyleBackColor = true;
            this.checkBox122.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBox121
            // 
            this.checkBox121.AutoSize = true;
            this.checkBox121.Checked = true;
            this.checkBox121.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox121.Location = new System.Drawing.Point(33, 588);
            this.checkBox121.Name = "checkBox121";
            this.checkBox121.Size = new System.Drawing.Size(91, 17);
            this.checkBox121.TabIndex = 29;
            this.checkBox121.Tag = "168A";
            this.checkBox121.Text = "Use HTTP 1.1";
            this.checkBox121.UseVisualStyleBackColor = true;
            this.checkBox121.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // iconPictureBox4
            // 
            this.iconPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox4.Image")));
            this.iconPictureBox4.Index = 1;
            this.iconPictureBox4.LargeIcon = false;
            this.iconPictureBox4.Location = new System.Drawing.Point(32, 418);
            this.iconPictureBox4.Name = "iconPictureBox4";
            this.iconPictureBox4.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox4.TabIndex = 100;
            this.iconPictureBox4.TabStop = false;
            // 
            // iconPictureBox3
            // 
            this.iconPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox3.Image")));
            this.iconPictureBox3.Index = 60;
            this.iconPictureBox3.LargeIcon = false;
            this.iconPictureBox3.Location = new System.Drawing.Point(3, 536);
            this.iconPictureBox3.Name = "iconPictureBox3";
            this.iconPictureBox3.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox3.TabIndex = 99;
            this.iconPictureBox3.TabStop = false;
            // 
            // iconPictureBox2
            // 
            this.iconPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox2.Image")));
            this.iconPictureBox2.Index = 95;
            this.iconPictureBox2.LargeIcon = false;
            this.iconPictureBox2.Location = new System.Drawing.Point(3, 61);
            this.iconPictureBox2.Name = "iconPictureBox2";
            this.iconPictureBox2.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox2.TabIndex = 98;
            this.iconPictureBox2.TabStop = false;
            // 
            // iconPictureBox1
            // 
            this.iconPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox1.Image")));
            this.iconPictureBox1.Index = 56;
            this.iconPictureBox1.LargeIcon = false;
            this.iconPictureBox1.Location = new System.Drawing.Point(3, 9);
            this.iconPictureBox1.Name = "iconPictureBox1";
            this.iconPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.iconPictureBox1.TabIndex = 97;
            this.iconPictureBox1.TabStop = false;
            // 
            // labelSpec8
            // 
            this.labelSpec8.AutoSize = true;
            this.labelSpec8.Location = new System.Drawing.Point(22, 536);
            this.labelSpec8.Name = "labelSpec8";
            this.labelSpec8.Size = new System.Drawing.Size(43, 13);
            this.labelSpec8.TabIndex = 31;
            this.labelSpec8.Text = "Printing";
            // 
            // checkPrintColorsImages
            // 
            this.checkPrintColorsImages.AutoSize = true;
            this.checkPrintColorsImages.Location = new System.Drawing.Point(32, 552);
            this.checkPrintColorsImages.Name = "checkPrintColorsImages";
            this.checkPrintColorsImages.Size = new System.Drawing.Size(195, 17);
            this.checkPrintColorsImages.TabIndex = 28;
            this.checkPrintColorsImages.Tag = "178";
            this.checkPrintColorsImages.Text = "Print background colors and images";
            this.checkPrintColorsImages.UseVisualStyleBackColor = true;
            this.checkPrintColorsImages.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioUnderlineNever
            // 
            this.radioUnderlineNever.AutoSize = true;
            this.radioUnderlineNever.Location = new System.Drawing.Point(56, 467);
            this.radioUnderlineNever.Name = "radioUnderlineNever";
            this.radioUnderlineNever.Size = new System.Drawing.Size(54, 17);
            this.radioUnderlineNever.TabIndex = 24;
            this.radioUnderlineNever.Tag = "164c";
            this.radioUnderlineNever.Text = "Never";
            this.radioUnderlineNever.UseVisualStyleBackColor = true;
            this.radioUnderlineNever.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioUnderlineHover
            // 
            this.radioUnderlineHover.AutoSize = true;
            this.radioUnderlineHover.Location = new System.Drawing.Point(56, 451);
            this.radioUnderlineHover.Name = "radioUnderlineHover";
            this.radioUnderlineHover.Size = new System.Drawing.Size(54, 17);
            this.radioUnderlineHover.TabIndex = 23;
            this.radioUnderlineHover.Tag = "164b";
            this.radioUnderlineHover.Text = "Hover";
            this.radioUnderlineHover.UseVisualStyleBackColor = true;
            this.radioUnderlineHover.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioUnderlineAlways
            // 
            this.radioUnderlineAlways.AutoSize = true;
            this.radioUnderlineAlways.Checked = true;
            this.radioUnderlineAlways.Location = new System.Drawing.Point(56, 435);
            this.radioUnderlineAlways.Name = "radioUnderlineAlways";
            this.radioUnderlineAlways.Size = new System.Drawing.Size(59, 17);
            this.radioUnderlineAlways.TabIndex = 22;
            this.radioUnderlineAlways.TabStop = true;
            this.radioUnderlineAlways.Tag = "164a";
            this.radioUnderlineAlways.Text = "Always";
            this.radioUnderlineAlways.UseVisualStyleBackColor = true;
            this.radioUnderlineAlways.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelSpec7
            // 
            this.labelSpec7.AutoSize = true;
            this.labelSpec7.Location = new System.Drawing.Point(48, 420);
            this.labelSpec7.Name = "labelSpec7";
            this.labelSpec7.Size = new System.Drawing.Size(78, 13);
            this.labelSpec7.TabIndex = 24;
            this.labelSpec7.Text = "Underline Links";
            // 
            // checkUseSmoothScrolling
            // 
            this.checkUseSmoothScrolling.AutoSize = true;
            this.checkUseSmoothScrolling.Checked = true;
            this.checkUseSmoothScrolling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkUseSmoothScrolling.Location = new System.Drawing.Point(32, 520);
            this.checkUseSmoothScrolling.Name = "checkUseSmoothScrolling";
            this.checkUseSmoothScrolling.Size = new System.Drawing.Size(123, 17);
            this.checkUseSmoothScrolling.TabIndex = 27;
            this.checkUseSmoothScrolling.Tag = "167";
            this.checkUseSmoothScrolling.Text = "Use smooth scrolling";
            this.checkUseSmoothScrolling.UseVisualStyleBackColor = true;
            this.checkUseSmoothScrolling.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkUsePassiveFTP
            // 
            this.checkUsePassiveFTP.AutoSize = true;
            this.checkUsePassiveFTP.Checked = true;
            this.checkUsePassiveFTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkUsePassiveFTP.Location = new System.Drawing.Point(32, 503);
            this.checkUsePassiveFTP.Name = "checkUsePassiveFTP";
            this.checkUsePassiveFTP.Size = new System.Drawing.Size(290, 17);
            this.checkUsePassiveFTP.TabIndex = 26;
            this.checkUsePassiveFTP.Tag = "166";
            this.checkUsePassiveFTP.Text = "Use Passive FTP (firewall and DSL modem compatibility)";
            this.checkUsePassiveFTP.UseVisualStyleBackColor = true;
            this.checkUsePassiveFTP.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkUseInlineAutoComplete
            // 
            this.checkUseInlineAutoComplete.AutoSize = true;
            this.checkUseInlineAutoComplete.Location = new System.Drawing.Point(32, 486);
            this.checkUseInlineAutoComplete.Name = "checkUseInlineAutoComplete";
            this.checkUseInlineAutoComplete.Size = new System.Drawing.Size(142, 17);
            this.checkUseInlineAutoComplete.TabIndex = 25;
            this.checkUseInlineAutoComplete.Tag = "165";
            this.checkUseInlineAutoComplete.Text = "Use inline AutoComplete";
            this.checkUseInlineAutoComplete.UseVisualStyleBackColor = true;
            this.checkUseInlineAutoComplete.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkShowGoButton
            // 
            this.checkShowGoButton.AutoSize = true;
            this.checkShowGoButton.Checked = true;
            this.checkShowGoButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkShowGoButton.Location = new System.Drawing.Point(32, 400);
            this.checkShowGoButton.Name = "checkShowGoButton";
            this.checkShowGoButton.Size = new System.Drawing.Size(175, 17);
            this.checkShowGoButton.TabIndex = 21;
            this.checkShowGoButton.Tag = "163";
            this.checkShowGoButton.Text = "Show Go button in Address bar";
            this.checkShowGoButton.UseVisualStyleBackColor = true;
            this.checkShowGoButton.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkFriendlyURLs
            // 
            this.checkFriendlyURLs.AutoSize = true;
            this.checkFriendlyURLs.Location = new System.Drawing.Point(32, 383);
            this.checkFriendlyURLs.Name = "checkFriendlyURLs";
            this.checkFriendlyURLs.Size = new System.Drawing.Size(118, 17);
            this.checkFriendlyURLs.TabIndex = 20;
            this.checkFriendlyURLs.Tag = "162";
            this.checkFriendlyURLs.Text = "Show friendly URLs";
            this.checkFriendlyURLs.UseVisualStyleBackColor = true;
            this.checkFriendlyURLs.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkFriendlyHTTPErrors
            // 
            this.checkFriendlyHTTPErrors.AutoSize = true;
            this.checkFriendlyHTTPErrors.Checked = true;
            this.checkFriendlyHTTPErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFriendlyHTTPErrors.Location = new System.Drawing.Point(32, 366);
            this.checkFriendlyHTTPErrors.Name = "checkFriendlyHTTPErrors";
            this.checkFriendlyHTTPErrors.Size = new System.Drawing.Size(196, 17);
            this.checkFriendlyHTTPErrors.TabIndex = 19;
            this.checkFriendlyHTTPErrors.Tag = "161";
            this.checkFriendlyHTTPErrors.Text = "Show friendly HTTP error messages";
            this.checkFriendlyHTTPErrors.UseVisualStyleBackColor = true;
            this.checkFriendlyHTTPErrors.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkReuseWindows
            // 
            this.checkReuseWindows.AutoSize = true;
            this.checkReuseWindows.Checked = true;
            this.checkReuseWindows.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkReuseWindows.Location = new System.Drawing.Point(32, 349);
            this.checkReuseWindows.Name = "checkReuseWindows";
            this.checkReuseWindows.Size = new System.Drawing.Size(213, 17);
            this.checkReuseWindows.TabIndex = 18;
            this.checkReuseWindows.Tag = "160";
            this.checkReuseWindows.Text = "Reuse windows for launching shortcuts";
            this.checkReuseWindows.UseVisualStyleBackColor = true;
            this.checkReuseWindows.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkDownloadNotify
            // 
            this.checkDownloadNotify.AutoSize = true;
            this.checkDownloadNotify.Checked = true;
            this.checkDownloadNotify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDownloadNotify.Location = new System.Drawing.Point(32, 332);
            this.checkDownloadNotify.Name = "checkDownloadNotify";
            this.checkDownloadNotify.Size = new System.Drawing.Size(179, 17);
            this.checkDownloadNotify.TabIndex = 17;
            this.checkDownloadNotify.Tag = "159";
            this.checkDownloadNotify.Text = "Notify when download complete";
            this.checkDownloadNotify.UseVisualStyleBackColor = true;
            this.checkDownloadNotify.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkForceOffscreen
            // 
            this.checkForceOffscreen.AutoSize = true;
            this.checkForceOffscreen.Location = new System.Drawing.Point(32, 315);
            this.checkForceOffscreen.Name = "checkForceOffscreen";
            this.checkForceOffscreen.Size = new System.Drawing.Size(295, 17);
            this.checkForceOffscreen.TabIndex = 16;
            this.checkForceOffscreen.Tag = "158";
            this.checkForceOffscreen.Text = "Force offscreen compositing even under terminal Server";
            this.checkForceOffscreen.UseVisualStyleBackColor = true;
            this.checkForceOffscreen.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkEnableStyles
            // 
            this.checkEnableStyles.AutoSize = true;
            this.checkEnableStyles.Checked = true;
            this.checkEnableStyles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEnableStyles.Location = new System.Drawing.Point(32, 298);
            this.checkEnableStyles.Name = "checkEnableStyles";
            this.checkEnableStyles.Size = new System.Drawing.Size(302, 17);
            this.checkEnableStyles.TabIndex = 15;
            this.checkEnableStyles.Tag = "157";
            this.checkEnableStyles.Text = "Enable visual styles on buttons and controls in web pages";
            this.checkEnableStyles.UseVisualStyleBackColor = true;
            this.checkEnableStyles.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkEnableBrowserExtensions
            // 
            this.checkEnableBrowserExtensions.AutoSize = true;
            this.checkEnableBrowserExtensions.Checked = true;
            this.checkEnableBrowserExtensions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEnableBrowserExtensions.Location = new System.Drawing.Point(32, 281);
            this.checkEnableBrowserExtensions.Name = "checkEnableBrowserExtensions";
            this.checkEnableBrowserExtensions.Size = new System.Drawing.Size(210, 17);
            this.checkEnableBrowserExtensions.TabIndex = 14;
            this.checkEnableBrowserExtensions.Tag = "156";
            this.checkEnableBrowserExtensions.Text = "Enable third-party browser extensions";
            this.checkEnableBrowserExtensions.UseVisualStyleBackColor = true;
            this.checkEnableBrowserExtensions.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkEnablePersonalFavorites
            // 
            this.checkEnablePersonalFavorites.AutoSize = true;
            this.checkEnablePersonalFavorites.Location = new System.Drawing.Point(32, 264);
            this.checkEnablePersonalFavorites.Name = "checkEnablePersonalFavorites";
            this.checkEnablePersonalFavorites.Size = new System.Drawing.Size(198, 17);
            this.checkEnablePersonalFavorites.TabIndex = 13;
            this.checkEnablePersonalFavorites.Tag = "155";
            this.checkEnablePersonalFavorites.Text = "Enable Personalized Favorites Menu";
            this.checkEnablePersonalFavorites.UseVisualStyleBackColor = true;
            this.checkEnablePersonalFavorites.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkEnableTransitions
            // 
            this.checkEnableTransitions.AutoSize = true;
            this.checkEnableTransitions.Checked = true;
            this.checkEnableTransitions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEnableTransitions.Location = new System.Drawing.Point(32, 247);
            this.checkEnableTransitions.Name = "checkEnableTransitions";
            this.checkEnableTransitions.Size = new System.Drawing.Size(138, 17);
            this.checkEnableTransitions.TabIndex = 12;
            this.checkEnableTransitions.Tag = "154";
            this.checkEnableTransitions.Text = "Enable page transitions";
            this.checkEnableTransitions.UseVisualStyleBackColor = true;
            this.checkEnableTransitions.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkEnableOfflineSync
            // 
            this.checkEnableOfflineSync.AutoSize = true;
            this.checkEnableOfflineSync.Checked = true;
            this.checkEnableOfflineSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEnableOfflineSync.Location = new System.Drawing.Point(32, 230);
            this.checkEnableOfflineSync.Name = "checkEnableOfflineSync";
            this.checkEnableOfflineSync.Size = new System.Drawing.Size(282, 17);
            this.checkEnableOfflineSync.TabIndex = 11;
            this.checkEnableOfflineSync.Tag = "153";
            this.checkEnableOfflineSync.Text = "Enable offline items to be synchronized on a schedule";
            this.checkEnableOfflineSync.UseVisualStyleBackColor = true;
            this.checkEnableOfflineSync.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkInstallOnDemandOther
            // 
            this.checkInstallOnDemandOther.AutoSize = true;
            this.checkInstallOnDemandOther.Checked = true;
            this.checkInstallOnDemandOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkInstallOnDemandOther.Location = new System.Drawing.Point(32, 213);
            this.checkInstallOnDemandOther.Name = "checkInstallOnDemandOther";
            this.checkInstallOnDemandOther.Size = new System.Drawing.Size(186, 17);
            this.checkInstallOnDemandOther.TabIndex = 10;
            this.checkInstallOnDemandOther.Tag = "152";
            this.checkInstallOnDemandOther.Text = "Enable Install on Demand (Other)";
            this.checkInstallOnDemandOther.UseVisualStyleBackColor = true;
            this.checkInstallOnDemandOther.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkInstallOnDemandIE
            // 
            this.checkInstallOnDemandIE.AutoSize = true;
            this.checkInstallOnDemandIE.Location = new System.Drawing.Point(32, 196);
            this.checkInstallOnDemandIE.Name = "checkInstallOnDemandIE";
            this.checkInstallOnDemandIE.Size = new System.Drawing.Size(241, 17);
            this.checkInstallOnDemandIE.TabIndex = 9;
            this.checkInstallOnDemandIE.Tag = "151";
            this.checkInstallOnDemandIE.Text = "Enable Install on Demand (Internet Explorer)";
            this.checkInstallOnDemandIE.UseVisualStyleBackColor = true;
            this.checkInstallOnDemandIE.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelSpec6
            // 
            this.labelSpec6.AutoSize = true;
            this.labelSpec6.Location = new System.Drawing.Point(22, 61);
            this.labelSpec6.Name = "labelSpec6";
            this.labelSpec6.Size = new System.Drawing.Size(50, 13);
            this.labelSpec6.TabIndex = 3;
            this.labelSpec6.Text = "Browsing";
            // 
            // labelSpec5
            // 
            this.labelSpec5.AutoSize = true;
            this.labelSpec5.Location = new System.Drawing.Point(22, 9);
            this.labelSpec5.Name = "labelSpec5";
            this.labelSpec5.Size = new System.Drawing.Size(64, 13);
            this.labelSpec5.TabIndex = 0;
            this.labelSpec5.Text = "Accessibility";
            // 
            // checkEnableFTPFolderView
            // 
            this.checkEnableFTPFolderView.AutoSize = true;
            this.checkEnableFTPFolderView.Checked = true;
            this.checkEnableFTPFolderView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEnableFTPFolderView.Location = new System.Drawing.Point(32, 179);
            this.checkEnableFTPFolderView.Name = "checkEnableFTPFolderView";
            this.checkEnableFTPFolderView.Size = new System.Drawing.Size(177, 17);
            this.checkEnableFTPFolderView.TabIndex = 8;
            this.checkEnableFTPFolderView.Tag = "150";
            this.checkEnableFTPFolderView.Text = "Enable folder view for FTP sites";
            this.checkEnableFTPFolderView.UseVisualStyleBackColor = true;
            this.checkEnableFTPFolderView.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkDisplayErrorNotification
            // 
            this.checkDisplayErrorNotification.AutoSize = true;
            this.checkDisplayErrorNotification.Location = new System.Drawing.Point(32, 162);
            this.checkDisplayErrorNotification.Name = "checkDisplayErrorNotification";
            this.checkDisplayErrorNotification.Size = new System.Drawing.Size(243, 17);
            this.checkDisplayErrorNotification.TabIndex = 7;
            this.checkDisplayErrorNotification.Tag = "149";
            this.checkDisplayErrorNotification.Text = "Display a notification about every script error";
            this.checkDisplayErrorNotification.UseVisualStyleBackColor = true;
            this.checkDisplayErrorNotification.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkCloseUnusedFolders
            // 
            this.checkCloseUnusedFolders.AutoSize = true;
            this.checkCloseUnusedFolders.Checked = true;
            this.checkCloseUnusedFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCloseUnusedFolders.Location = new System.Drawing.Point(32, 111);
            this.checkCloseUnusedFolders.Name = "checkCloseUnusedFolders";
            this.checkCloseUnusedFolders.Size = new System.Drawing.Size(243, 17);
            this.checkCloseUnusedFolders.TabIndex = 4;
            this.checkCloseUnusedFolders.Tag = "147";
            this.checkCloseUnusedFolders.Text = "Close unused folders in History and Favorites";
            this.checkCloseUnusedFolders.UseVisualStyleBackColor = true;
            this.checkCloseUnusedFolders.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkIEUpdatesAuto
            // 
            this.checkIEUpdatesAuto.AutoSize = true;
            this.checkIEUpdatesAuto.Location = new System.Drawing.Point(32, 94);
            this.checkIEUpdatesAuto.Name = "checkIEUpdatesAuto";
            this.checkIEUpdatesAuto.Size = new System.Drawing.Size(265, 17);
            this.checkIEUpdatesAuto.TabIndex = 3;
            this.checkIEUpdatesAuto.Tag = "146";
            this.checkIEUpdatesAuto.Text = "Automatically check for Internet Explorer updates";
            this.checkIEUpdatesAuto.UseVisualStyleBackColor = true;
            this.checkIEUpdatesAuto.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkSendUTF
            // 
            this.checkSendUTF.AutoSize = true;
            this.checkSendUTF.Checked = true;
            this.checkSendUTF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSendUTF.Location = new System.Drawing.Point(32, 77);
            this.checkSendUTF.Name = "checkSendUTF";
            this.checkSendUTF.Size = new System.Drawing.Size(159, 17);
            this.checkSendUTF.TabIndex = 2;
            this.checkSendUTF.Tag = "145";
            this.checkSendUTF.Text = "Always send URLs as UTF-8";
            this.checkSendUTF.UseVisualStyleBackColor = true;
            this.checkSendUTF.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkMoveCaret
            // 
            this.checkMoveCaret.AutoSize = true;
            this.checkMoveCaret.Location = new System.Drawing.Point(32, 42);
            this.checkMoveCaret.Name = "checkMoveCaret";
            this.checkMoveCaret.Size = new System.Drawing.Size(258, 17);
            this.checkMoveCaret.TabIndex = 1;
            this.checkMoveCaret.Tag = "144";
            this.checkMoveCaret.Text = "Move system caret with focus/selection changes";
            this.checkMoveCaret.UseVisualStyleBackColor = true;
            this.checkMoveCaret.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkExpandAlt
            // 
            this.checkExpandAlt.AutoSize = true;
            this.checkExpandAlt.Location = new System.Drawing.Point(32, 25);
            this.checkExpandAlt.Name = "checkExpandAlt";
            this.checkExpandAlt.Size = new System.Drawing.Size(173, 17);
            this.checkExpandAlt.TabIndex = 0;
            this.checkExpandAlt.Tag = "143";
            this.checkExpandAlt.Text = "Always expand ALT for images";
            this.checkExpandAlt.UseVisualStyleBackColor = true;
            this.checkExpandAlt.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // SubModuleInternet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Name = "SubModuleInternet";
            this.Size = new System.Drawing.Size(383, 609);
            this.Tag = "609";
            this.Load += new System.EventHandler(this.SubModuleInternet_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SubModuleInternet_Paint);
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupTemporary.ResumeLayout(false);
            this.groupTemporary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureTemporary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.groupHomepage.ResumeLayout(false);
            this.groupHomepage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureHomepage)).EndInit();
            this.groupProxy.ResumeLayout(false);
            this.groupProxy.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tabPageSecurity.ResumeLayout(false);
            this.tabPageSecurity.PerformLayout();
            this.groupPopup.ResumeLayout(false);
            this.groupPopup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBlocker)).EndInit();
            this.groupSecurity.ResumeLayout(false);
            this.groupSecurityLevel.ResumeLayout(false);
            this.groupSecurityLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevel)).EndInit();
            this.tabPagePrivacy.ResumeLayout(false);
            this.groupAutocomplete.ResumeLayout(false);
            this.groupAutocomplete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureAutoComplete)).EndInit();
            this.groupHistory.ResumeLayout(false);
            this.groupHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHistory)).EndInit();
            this.groupCookies.ResumeLayout(false);
            this.groupCookies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxPrivacy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCookies)).EndInit();
            this.tabPageAdvanced.ResumeLayout(false);
            this.panelAdvanced.ResumeLayout(false);
            this.panelAdvanced.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public winconfig_module ModuleWinConfig
        {
            get { return moduleWinConfig; }
            // Assigning null throws here, because the setter reads members of the new value right
            // away.
            set
            {
                moduleWinConfig = value;
                project = moduleWinConfig.Project;
                database = moduleWinConfig.database;
                settings = moduleWinConfig.settings;
            }
        }
        /// <summary>
        /// Does no work of its own and passes the original sender and arguments on, so the module
        /// receives the control that changed.
        /// </summary>
        private void Check(object sender, EventArgs e)
        {
            moduleWinConfig.Check(sender, e);
        }
        /// <summary>
        /// Indexed by trackBarLevel.Value from 0 to 3, so the order from Low to High must match the
        /// slider positions. The strings are localized once, when the instance is created.
        /// </summary>
        private string[] securityStrings = new string[4] {PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Low"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_MediumLow"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Medium"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_High")};
        /// <summary>
        /// Long descriptions, in the same index order as securityStrings.
        /// </summary>
        private string[] securityInfo = new string[4] {PritaTia.UIlibrary.LocalizationManager.GetString("smInt_LowLong"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_MediumLowLong"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_MediumLong"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_HighLong")};
        public SubModuleInternet()
        {
            InitializeComponent();
            // Replaces the placeholder text that InitializeComponent puts in labelInfo9.
            labelInfo9.Text = PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Cookies");
        }
        private void buttonUseBlank_Click(object sender, System.EventArgs e)
        {
            // Setting Text raises textBoxAddress_TextChanged, which writes the registry entry, so
            // no separate write is needed here.
            textBoxAddress.Text = "about:blank";
        }
        private void textBoxAddress_TextChanged(object sender, System.EventArgs e)
        {
            Database.Registry registry = database.configRegistry.FindByID("133");
            // Drops the last two characters of entry 133's TrueReg and appends the typed address
            // in double quotes. An empty box therefore yields a pair of empty quotes.
            project.configRegistryFile.ProcessRegular(registry.Id, registry.TrueReg.Substring(0, registry.TrueReg.Length - 2) + "\"" + textBoxAddress.Text + "\"");
        }
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f' };
            // The box holds megabytes and the registry value is in kilobytes. For example, 500
            // becomes 512000.
            int val = (int)numericUpDown.Value * 1024;
            string hex = "";
            // Builds lowercase hex digits from least to most significant. For example, 512000
            // gives 0, 0, 0, d, 7, which reads "7d000". A value of 0 still produces "0" because
            // the loop body runs once.
            do
            {
                hex = hexDigits[val % 16] + hex;
                val = val / 16;

            } while (val != 0);
            // Left-pads the result to eight digits, so "7d000" becomes "0007d000". The loop ends
            // only at exactly eight digits, and the spinner maximum keeps it there: 99999 * 1024 =
            // 102398976 = 0x61a7c00, which is seven digits.
            for (; hex.Length != 8; hex = hex.Insert(0, "0")) { }
            Database.Registry registry = database.configRegistry.FindByID("194a");
            string s = registry.TrueReg;
            // Inserts the new digits after the eight characters that follow the first ':' and then
            // removes those old eight. This swaps the field in place, so "...:00000000..." becomes
            // "...:0007d000...". TrueReg needs a ':' followed by at least eight characters.
            s = s.Insert(s.IndexOf(':') + 9, hex);
            s = s.Remove(s.IndexOf(':') + 1, 8);
            project.configRegistryFile.ProcessRegular("194a", s);
            // The same eight-digit value is written into entry 194b in the same way.
            registry = database.configRegistry.FindByID("194b");
            s = registry.TrueReg;
            s = s.Insert(s.IndexOf(':') + 9, hex);
            s = s.Remove(s.IndexOf(':') + 1, 8);
            project.configRegistryFile.ProcessRegular("194b", s);
        }
        private void textBoxProxyAddress_TextChanged(object sender, EventArgs e)
        {
            Database.Registry proxyAddress = database.configRegistry.FindByID("142Z");
            // Both the address box and the port box use this handler, so editing either one
            // rewrites the whole quoted "address:port" value. An empty port leaves a trailing ':'.
            project.configRegistryFile.ProcessRegular(proxyAddress.Id, proxyAddress.TrueReg.Substring(0, proxyAddress.TrueReg.Length - 2) + "\"" + textBoxProxyAddress.Text + ":" + textBoxPort.Text + "\"");
        }
        private void LoadZoneIcons()
        {
            // Has one value per list item, in the same order as the four ListViewItems. Each value
            // minus one is passed as the icon index in the DLL.
            int[] zones = { 31, 32, 33, 34 };
            int i = 0;
            foreach (int zone in zones)
            {
                // Item i points to image slot i whether or not the icon below is added.
                listViewZones.Items[i].ImageIndex = i;
                // Without the icon library (ssicsrc.dll) the zone is listed without its icon.
                Icon icon = General.IconExtractor.ExtractIcon(settings.AppFolder + "\\ssicsrc.dll", General.IconSize.Large, zone - 1);
                if (icon != null) imageList.Images.Add(icon);
                i++;
            }
        }
        /// <summary>
        /// Design mode is skipped because LoadZoneIcons reads settings, which stays null unless
        /// ModuleWinConfig has been set.
        /// </summary>
        private void SubModuleInternet_Load(object sender, System.EventArgs e)
        {
			if (!this.DesignMode)
			{
				LoadZoneIcons();
				// Clearing first means Add(0) is a real change, so
				// listViewZones_SelectedIndexChanged runs and fills the slider and labels for the
				// Internet zone. The event from the clear is ignored because the count is zero.
				listViewZones.SelectedIndices.Clear();
				listViewZones.SelectedIndices.Add(0);
                selected = 0;
            }
        }
        private void buttonDefault_Click(object sender, System.EventArgs e)
        {
            // Setting Value raises trackBarLevel_ValueChanged, which stores and writes the level.
            // Because the value now equals the default, that handler also disables this button.
            trackBarLevel.Value = project.internetSecurityZones.Zones[selected].DefaultSecurity;
        }
        private void listViewZones_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A click on empty space raises the event with no selection, so selected keeps its
            // previous zone.
            if (listViewZones.SelectedIndices.Count != 0)
            {
                // Lowest allowed slider position per zone, in list order: Internet, Local
                // Intranet, Trusted Sites, Restricted Sites. Restricted has a minimum of 3, which
                // equals the Maximum, so it stays at High.
                int[] minValues = { 2, 0, 0, 3 };
                selected = listViewZones.SelectedIndices[0];
                // The Sites button is disabled only for the Internet zone, index 0.
                buttonSites.Enabled = (selected != 0);
                // Minimum is set before Value so the zone's stored level is assigned against the
                // new range.
                trackBarLevel.Minimum = minValues[selected];
                // If Value changes, the ValueChanged handler sees Security already equal and
                // writes nothing. The labels are also set explicitly below, because two zones with
                // the same level raise no event.
                trackBarLevel.Value = project.internetSecurityZones.Zones[selected].Security;
                labelLevel.Text = securityStrings[trackBarLevel.Value];
                labelInfo6.Text = securityInfo[trackBarLevel.Value];                    
			}
        }
        private void trackBarLevel_ValueChanged(object sender, System.EventArgs e)
        {
            labelLevel.Text = securityStrings[trackBarLevel.Value];
            labelInfo6.Text = securityInfo[trackBarLevel.Value];
            // The Default button is enabled only while the slider differs from the zone's
            // DefaultSecurity.
            buttonDefault.Enabled = (trackBarLevel.Value != project.internetSecurityZones.Zones[selected].DefaultSecurity);
            // The write is skipped when the value already matches, which is the case when the
            // value was set from listViewZones_SelectedIndexChanged.
            if (project.internetSecurityZones.Zones[selected].Security != trackBarLevel.Value)
            {
                project.internetSecurityZones.Zones[selected].Security = trackBarLevel.Value;
                // Only zones 0 to 2 have registry entries written here; the Restricted zone's
                // level is kept only in Zones.
                if (selected < 3)
                {
                    // Builds an ID from the zone letter (88 + selected gives 'X', 'Y' or 'Z') and
                    // the level letter (97 + value gives 'a' to 'd'). For example, zone 1 at level
                    // 2 gives "135Yc", which is written under "135Y" with that entry's TrueReg.
                    string id = "135" + (char)(88 + selected) + (char)(97 + trackBarLevel.Value);
                    Database.Registry registry = database.configRegistry.FindByID(id);
                    project.configRegistryFile.ProcessRegular(registry.Id.Substring(0, registry.Id.Length - 1), registry.TrueReg);
                }
            }
        }
        private void buttonSites_Click(object sender, System.EventArgs e)
        {
            SecurityZoneDialog sziDialog = new SecurityZoneDialog();
            // The dialog receives the index of the zone shown in the list, together with the
            // project.
            sziDialog.Launch(selected, project);
        }
        private void buttonSettings_Click(object sender, System.EventArgs e)
        {
            PopupBlockerDialog pupUpDialog = new PopupBlockerDialog();
            // The dialog reads and writes pop-up data through the same project and database as
            // this control.
            pupUpDialog.project = project;
            pupUpDialog.database = database;
            pupUpDialog.Launch();
        }
        private void checkUseProxyFoLan_CheckedChanged(object sender, System.EventArgs e)
        {
            // The proxy address, port and bypass controls can be edited only while the LAN proxy
            // box is checked.
            panel.Enabled = checkUseProxyFoLan.Checked;
            Check(sender, e);
        }
        private void checkCompleteNamesPasswords_CheckedChanged(object sender, System.EventArgs e)
        {
            // The save-password prompt can be changed only while name and password autocomplete is
            // on.
            checkCompletePrompt.Enabled = checkCompleteNamesPasswords.Checked;
            Check(sender, e);
        }
        private void SecureProtocols(object sender, System.EventArgs e)
        {
            char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f' };
            // value2 becomes the high hex digit and value1 the low one, so the pair forms one
            // byte: SSL2 adds 0x08, SSL3 adds 0x20 and TLS1 adds 0x80. For example, SSL2 and SSL3
            // checked gives "28", and all three gives "a8".
            int value2 = 0;
            int value1 = 0;
            if (checkSSL2.Checked) value1 += 8;
            if (checkSSL3.Checked) value2 += 2;
            if (checkTLS1.Checked) value2 += 8;
            Database.Registry registry = database.configRegistry.FindByID("188");
            // value2 is at most 10 and value1 at most 8, so both index inside hexDigits. The two
            // digits replace the last two characters of entry 188's TrueReg.
            project.configRegistryFile.ProcessRegular(registry.Id, registry.TrueReg.Substring(0, registry.TrueReg.Length - 2) + hexDigits[value2] + hexDigits[value1]);
        }
        private void trackBarCookies_ValueChanged(object sender, System.EventArgs e)
        {
            // Both arrays are rebuilt on each call and have six entries, one per slider position
            // from 0 to 5.
            string[] privacySetting = new string[6] { PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Cookie0"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Cookie1"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Cookie2"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Cookie3"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Cookie4"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_Cookie5") };
            string[] privacyLevel = new string[6] { PritaTia.UIlibrary.LocalizationManager.GetString("smInt_AcceptAllCookies"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_LowCookies"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_MediumCookies"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_MediumHighCookies"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_HighCookies"), PritaTia.UIlibrary.LocalizationManager.GetString("smInt_BlockAllCookies") };
            labelInfo9.Text = privacySetting[trackBarCookies.Value];
            labelCookies.Text = privacyLevel[trackBarCookies.Value];
            // Only stores the level on the project; this handler writes nothing to the registry.
            project.winConfigSettings.cookiesSettings = trackBarCookies.Value;
        }
        /// <summary>
        /// Visibility is changed only when it differs from the target, so repeated paints do not
        /// keep toggling it. The pop-up group shows when ServicePack is "SP2" or "SP3". Any
        /// other value shows labelFirewall instead.
        /// </summary>
        private void SubModuleInternet_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Runs on every paint and reads project, so the control must not paint before
            // ModuleWinConfig is set.
            if (project.windowsInformation.ServicePack != "SP2" && project.windowsInformation.ServicePack != "SP3")
            {
                if (groupPopup.Visible == true)
                {
                    groupPopup.Visible = false;
                    labelFirewall.Visible = true;
                }
            }
            if (project.windowsInformation.ServicePack == "SP2" || project.windowsInformation.ServicePack == "SP3")
            {
                if (groupPopup.Visible == false)
                {
                    groupPopup.Visible = true;
                    labelFirewall.Visible = false;
                }
            }
        }
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 3 is tabPageAdvanced, the fourth page added. Focus moves into its scrolling
            // panel.
            if (tabControl.SelectedIndex == 3) // Advanced
            {
                panelAdvanced.Focus();
            }
        }
        public void LoadExtras()
        {
            // Filter 1 is skipped. Any other value selects an entry such as "195Xa" for 0 or
            // "195Xc" for 2, and its TrueReg is written under "195X".
            if (project.popupSettings.Filter != 1)
            {
                string id = ("195X") + (char)(97 + project.popupSettings.Filter);
                Database.Registry registry = database.configRegistry.FindByID(id);
                project.configRegistryFile.ProcessRegular(registry.Id.Substring(0, registry.Id.Length - 1), registry.TrueReg);
            }
            // Sound and Infobar are written only when turned off, using the FalseReg text of 195Y
            // and 195W.
            if (project.popupSettings.Sound == false)
            {
                Database.Registry registry = database.configRegistry.FindByID("195Y");
                project.configRegistryFile.ProcessRegular(registry.Id, registry.FalseReg);
            }
            if (project.popupSettings.Infobar == false)
            {
                Database.Registry registry = database.configRegistry.FindByID("195W");
                project.configRegistryFile.ProcessRegular(registry.Id, registry.FalseReg);
            }
            project.popupSettings.WriteToRegistry(project.configRegistryFile);
            // Zone levels equal to 2, 1 and 0 for Internet, Local Intranet and Trusted Sites are
            // skipped. Any other level is written as in trackBarLevel_ValueChanged; for example,
            // Internet at 3 writes "135Xd" under "135X". The Restricted zone gets no such entry
            // here.
            if (project.internetSecurityZones.Zones[0].Security != 2)
            {
                string id = "135" + 'X' + (char)(97 + project.internetSecurityZones.Zones[0].Security);
                Database.Registry registry = database.configRegistry.FindByID(id);
                project.configRegistryFile.ProcessRegular(registry.Id.Substring(0, registry.Id.Length - 1), registry.TrueReg);
            }
            if (project.internetSecurityZones.Zones[1].Security != 1)
            {
                string id = "135" + 'Y' + (char)(97 + project.internetSecurityZones.Zones[1].Security);
                Database.Registry registry = database.configRegistry.FindByID(id);
                project.configRegistryFile.ProcessRegular(registry.Id.Substring(0, registry.Id.Length - 1), registry.TrueReg);
            }
            if (project.internetSecurityZones.Zones[2].Security != 0)
            {
                string id = "135" + 'Z' + (char)(97 + project.internetSecurityZones.Zones[2].Security);
                Database.Registry registry = database.configRegistry.FindByID(id);
                project.configRegistryFile.ProcessRegular(registry.Id.Substring(0, registry.Id.Length - 1), registry.TrueReg);
            }
            // Runs after the per-zone entries, so the zone collection writes its own data last.
            project.internetSecurityZones.WriteToRegistry(project.configRegistryFile);
        }

        private void checkBlock_CheckedChanged(object sender, EventArgs e)
        {
            // The Settings button is usable only while automatic pop-up blocking is checked.
            buttonSettings.Enabled = checkBlock.Checked;
            Check(sender, e);
        }
    }
}
