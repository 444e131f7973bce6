using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Data;
using PritaTia.UIlibrary;
using Dotnetrix.Controls;
using System.Net.NetworkInformation;
using System.Reflection;
using project_class;


namespace EvdaDex
{
    /// <summary>
    /// Display Module (Visual Tweaks) Sub Module
    /// </summary>
    public class SubModuleDisplay : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageThemes;
        private System.Windows.Forms.GroupBox groupThemes;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Label labelSpec1;
        private System.Windows.Forms.ComboBox comboBoxFont;
        private System.Windows.Forms.GroupBox groupImported;
        private System.Windows.Forms.ComboBox comboBoxStyle;
        private System.Windows.Forms.Label labelSpec2;
        private System.Windows.Forms.Label labelInfo2;
        private System.Windows.Forms.Label labelSpec3;
        private System.Windows.Forms.ComboBox comboBoxColor;
        private System.Windows.Forms.RadioButton radioCustomize;
        private System.Windows.Forms.RadioButton radioImport;
        private System.Windows.Forms.PictureBox pictureThemes;
        private System.Windows.Forms.Label labelInfo1;
        private System.Windows.Forms.TabPage tabPageEffects;
        private System.Windows.Forms.GroupBox groupBoxEffects;
        private System.Windows.Forms.ComboBox comboBoxSmooth;
        private System.Windows.Forms.CheckBox checkBoxSmooth;
        private System.Windows.Forms.ComboBox comboBoxEffects;
        private System.Windows.Forms.CheckBox checkBoxTransition;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxHideUnderlinedLetters;
        private System.Windows.Forms.CheckBox checkBoxUseLargeIcons;
        private System.Windows.Forms.CheckBox checkBoxShadowsIconLabels;
        private System.Windows.Forms.CheckBox checkBoxBackgroundImage;
        private System.Windows.Forms.CheckBox checkBoxSmoothEdges;
        private System.Windows.Forms.CheckBox checkBoxSlideButtons;
        private System.Windows.Forms.CheckBox checkBoxSlideCombo;
        private System.Windows.Forms.CheckBox checkBoxShowDraggedContent;
        private System.Windows.Forms.CheckBox checkBoxTranslucentSelect;
        private System.Windows.Forms.CheckBox checkBoxShadowsMouse;
        private System.Windows.Forms.CheckBox checkBoxShadowsMenus;
        private System.Windows.Forms.CheckBox checkBoxFadeMenus;
        private System.Windows.Forms.CheckBox checkBoxSlideTooltips;
        private System.Windows.Forms.CheckBox checkBoxSlideMenus;
        private System.Windows.Forms.CheckBox checkBoxAnimate;
        private System.Windows.Forms.RadioButton radioCustom;
        private System.Windows.Forms.Label labelInfo3;
        private System.Windows.Forms.RadioButton radioBestPerformance;
        private System.Windows.Forms.RadioButton radioBestAppearance;
        private System.Windows.Forms.TabPage tabPageWallpaper;
        private System.Windows.Forms.GroupBox groupBoxWallpaper;
        private System.Windows.Forms.GroupBox groupWallpaperSettings;
        private System.Windows.Forms.Label labelSpec5;
        private System.Windows.Forms.Button buttonBrowseColor;
        private System.Windows.Forms.Label labelSpec4;
        private System.Windows.Forms.ComboBox comboBoxPosition;
        private System.Windows.Forms.Button buttonBrowseWallpaper;
        private System.Windows.Forms.PictureBox pictureWallpaper;
        private System.Windows.Forms.TabPage tabPageScreensaver;
        private System.Windows.Forms.GroupBox groupScreensaver;
        private System.Windows.Forms.GroupBox groupScreensaverSettings;
        private System.Windows.Forms.ListBox listBoxScreensavers;
        private System.Windows.Forms.CheckBox checkPasswordProtect;
        private System.Windows.Forms.Label labelSpec7;
        private System.Windows.Forms.Label labelSpec6;
        private System.Windows.Forms.NumericUpDown numericUpDownScreensaver;
        private System.Windows.Forms.Button buttonAddScreensaver;
        private System.Windows.Forms.Button buttonPreviewScreensaver;
        private System.Windows.Forms.PictureBox pictureScreensaver;
        private System.Windows.Forms.TabPage tabPageScreen;
        private System.Windows.Forms.GroupBox groupResolution;
        private System.Windows.Forms.GroupBox groupCompatibility;
        private System.Windows.Forms.RadioButton radioAsk;
        private System.Windows.Forms.RadioButton radioApply;
        private System.Windows.Forms.RadioButton radioRestart;
        private System.Windows.Forms.Label labelInfo5;
        private System.Windows.Forms.GroupBox groupColorQuality;
        private System.Windows.Forms.PictureBox pictureColorQuality;
        private System.Windows.Forms.ComboBox comboBoxColorQuality;
        private System.Windows.Forms.GroupBox groupAdvancedSettings;
        private System.Windows.Forms.ComboBox comboBoxRefreshRate;
        private System.Windows.Forms.Label labelInfo4;
        private System.Windows.Forms.Label labelSpec11;
        private System.Windows.Forms.ComboBox comboBoxDPI;
        private System.Windows.Forms.Label labelSpec10;
        private System.Windows.Forms.GroupBox groupScreenResolution;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.Label labelSpec9;
        private System.Windows.Forms.Label labelSpec8;
        private Dotnetrix.Controls.TrackBar trackBarResolution;
        private System.Windows.Forms.PictureBox pictureResolution;
        private IconPictureBox iconPictureTheme;
        private CheckBox checkBoxSmoothScrollListBoxes;
        private OpenFileDialog openFileDialog;
        private Label labelTheme;
        private OpenFileDialog openWallpaperDialog;
        private PictureBox pictureBoxViewWallpaper;
        private ListView listViewWallpapers;
        private ImageList imageList;
        private ColumnHeader columnHeader;
        private ColorDialog colorDialog;
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleDisplay));
        private System.Resources.ResourceManager rest = new System.Resources.ResourceManager("EvdaDex.ResourceDataFiles", typeof(ResourceDataFiles).Assembly);
        private OpenFileDialog openScreensaverDialog;
        private List<string> wallpapers = new List<string>();
        private List<string> screensavers = new List<string>();
        private Color myColor = new Color();
        private PictureBox pictureScreensaverView;
        private PictureBox pictureResolutionView;

        /// <summary>
        /// Parallel arrays indexed by the resolution track bar. They must stay the same length and
        /// cover every track bar value.
        /// </summary>
        System.Int32[] resX = new System.Int32[] { 640, 800, 1024, 1152, 1280, 1600 };
        System.Int32[] resY = new System.Int32[] { 480, 600, 768, 864, 1024, 1200 };

        /// <summary>
        /// Contructor.
        /// </summary>
        public SubModuleDisplay()
        {
            InitializeComponent();
            comboBoxStyle.SelectedIndex = 0;
            comboBoxColor.SelectedIndex = 0;
            comboBoxFont.SelectedIndex = 0;
            comboBoxEffects.SelectedIndex = 0;
            comboBoxSmooth.SelectedIndex = 0;
            comboBoxPosition.SelectedIndex = 2;
            comboBoxDPI.SelectedIndex = 1;
            comboBoxColorQuality.SelectedIndex = 3;
            comboBoxRefreshRate.SelectedIndex = 0;
            // The "1024" key matches the default track bar value 2; trackBarResolution_Scroll uses
            // the same width-keyed images.
            pictureResolutionView.Image = (Image)resources.GetObject("1024");
            pictureScreensaverView.Image = (Image)resources.GetObject("Blank");
            // "32" matches the default colour quality index 3, "True Color (32 bit)".
            pictureColorQuality.Image = (Image)resources.GetObject("32");
            // Set last so that the SelectedIndex assignments above do not run the handlers gated
            // on initialized. Those handlers use database and project, which are only available
            // after ModuleWinConfig has been assigned.
            initialized = true;
        }

        /// <summary>
        /// Loads wallpapers and screensavers and reapplies the saved selections.
        /// </summary>
        public void LoadExtras()
        {
            LoadWallpapers();
            LoadScreensavers();
            // wallpapers[0] is the empty "None" entry. A saved index past the end of the reloaded
            // list throws ArgumentOutOfRangeException. The preview writes the position entry again.
            imageAddress = wallpapers[project.winConfigSettings.wallpaperIndex];
            ViewWallpaper(imageAddress);
            listViewWallpapers.Items[project.winConfigSettings.wallpaperIndex].Selected = true;
            listBoxScreensavers.SelectedIndex = project.winConfigSettings.screensaverIndex;
            Color backColor = project.winConfigSettings.backgroundColor;
            // The default colour matches the designer's preview background, and nothing is written
            // for it. Any other colour is written as a quoted "R G B" triple, for example
            // 255,128,0 gives "255 128 0".
            if (backColor != Color.FromArgb(0, 78, 152))
            {
                Database.Registry reg = database.configRegistry.FindByID(buttonBrowseColor.Tag.ToString());
                // Keeps TrueReg without its last two characters and appends the quoted colour, the
                // same way buttonBrowseColor_Click does.
                project.configRegistryFile.ProcessRegular(reg.Id, reg.TrueReg.Substring(0, reg.TrueReg.Length - 2) + "\"" + backColor.R + " " + backColor.G + " " + backColor.B + "\"");
            }
        }


        /// <summary>
        /// Disposes resources used by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleDisplay));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageThemes = new System.Windows.Forms.TabPage();
            this.groupThemes = new System.Windows.Forms.GroupBox();
            this.iconPictureTheme = new EvdaDex.IconPictureBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.labelSpec1 = new System.Windows.Forms.Label();
            this.comboBoxFont = new System.Windows.Forms.ComboBox();
            this.groupImported = new System.Windows.Forms.GroupBox();
            this.labelTheme = new System.Windows.Forms.Label();
            this.comboBoxStyle = new System.Windows.Forms.ComboBox();
            this.labelSpec2 = new System.Windows.Forms.Label();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.labelSpec3 = new System.Windows.Forms.Label();
            this.comboBoxColor = new System.Windows.Forms.ComboBox();
            this.radioCustomize = new System.Windows.Forms.RadioButton();
            this.radioImport = new System.Windows.Forms.RadioButton();
            this.pictureThemes = new System.Windows.Forms.PictureBox();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.tabPageEffects = new System.Windows.Forms.TabPage();
            this.groupBoxEffects = new System.Windows.Forms.GroupBox();
            this.comboBoxSmooth = new System.Windows.Forms.ComboBox();
            this.checkBoxHideUnderlinedLetters = new System.Windows.Forms.CheckBox();
            this.checkBoxSmooth = new System.Windows.Forms.CheckBox();
            this.checkBoxUseLargeIcons = new System.Windows.Forms.CheckBox();
            this.comboBoxEffects = new System.Windows.Forms.ComboBox();
            this.checkBoxTransition = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxSmoothScrollListBoxes = new System.Windows.Forms.CheckBox();
            this.checkBoxShadowsIconLabels = new System.Windows.Forms.CheckBox();
            this.checkBoxBackgroundImage = new System.Windows.Forms.CheckBox();
            this.checkBoxSmoothEdges = new System.Windows.Forms.CheckBox();
            this.checkBoxSlideButtons = new System.Windows.Forms.CheckBox();
            this.checkBoxSlideCombo = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDraggedContent = new System.Windows.Forms.CheckBox();
            this.checkBoxTranslucentSelect = new System.Windows.Forms.CheckBox();
            this.checkBoxShadowsMouse = new System.Windows.Forms.CheckBox();
            this.checkBoxShadowsMenus = new System.Windows.Forms.CheckBox();
            this.checkBoxFadeMenus = new System.Windows.Forms.CheckBox();
            this.checkBoxSlideTooltips = new System.Windows.Forms.CheckBox();
            this.checkBoxSlideMenus = new System.Windows.Forms.CheckBox();
            this.checkBoxAnimate = new System.Windows.Forms.CheckBox();
            this.radioCustom = new System.Windows.Forms.RadioButton();
            this.labelInfo3 = new System.Windows.Forms.Label();
            this.radioBestPerformance = new System.Windows.Forms.RadioButton();
            this.radioBestAppearance = new System.Windows.Forms.RadioButton();
            this.tabPageWallpaper = new System.Windows.Forms.TabPage();
            this.groupBoxWallpaper = new System.Windows.Forms.GroupBox();
            this.pictureBoxViewWallpaper = new System.Windows.Forms.PictureBox();
            this.groupWallpaperSettings = new System.Windows.Forms.GroupBox();
            this.listViewWallpapers = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.labelSpec5 = new System.Windows.Forms.Label();
            this.buttonBrowseColor = new System.Windows.Forms.Button();
            this.labelSpec4 = new System.Windows.Forms.Label();
            this.comboBoxPosition = new System.Windows.Forms.ComboBox();
            this.buttonBrowseWallpaper = new System.Windows.Forms.Button();
            this.pictureWallpaper = new System.Windows.Forms.PictureBox();
            this.tabPageScreensaver = new System.Windows.Forms.TabPage();
            this.groupScreensaver = new System.Windows.Forms.GroupBox();
            this.pictureScreensaverView = new System.Windows.Forms.PictureBox();
            this.groupScreensaverSettings = new System.Windows.Forms.GroupBox();
            this.listBoxScreensavers = new System.Windows.Forms.ListBox();
            this.checkPasswordProtect = new System.Windows.Forms.CheckBox();
            this.labelSpec7 = new System.Windows.Forms.Label();
            this.labelSpec6 = new System.Windows.Forms.Label();
            this.numericUpDownScreensaver = new System.Windows.Forms.NumericUpDown();
            this.buttonAddScreensaver = new System.Windows.Forms.Button();
            this.buttonPreviewScreensaver = new System.Windows.Forms.Button();
            this.pictureScreensaver = new System.Windows.Forms.PictureBox();
            this.tabPageScreen = new System.Windows.Forms.TabPage();
            this.groupResolution = new System.Windows.Forms.GroupBox();
            this.pictureResolutionView = new System.Windows.Forms.PictureBox();
            this.groupCompatibility = new System.Windows.Forms.GroupBox();
            this.radioAsk = new System.Windows.Forms.RadioButton();
            this.radioApply = new System.Windows.Forms.RadioButton();
            this.radioRestart = new System.Windows.Forms.RadioButton();
            this.labelInfo5 = new System.Windows.Forms.Label();
            this.labelSpec11 = new System.Windows.Forms.Label();
            this.comboBoxDPI = new System.Windows.Forms.ComboBox();
            this.groupColorQuality = new System.Windows.Forms.GroupBox();
            this.pictureColorQuality = new System.Windows.Forms.PictureBox();
            this.comboBoxColorQuality = new System.Windows.Forms.ComboBox();
            this.groupAdvancedSettings = new System.Windows.Forms.GroupBox();
            this.comboBoxRefreshRate = new System.Windows.Forms.ComboBox();
            this.labelInfo4 = new System.Windows.Forms.Label();
            this.labelSpec10 = new System.Windows.Forms.Label();
            this.groupScreenResolution = new System.Windows.Forms.GroupBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.labelSpec9 = new System.Windows.Forms.Label();
            this.labelSpec8 = new System.Windows.Forms.Label();
            this.trackBarResolution = new Dotnetrix.Controls.TrackBar();
            this.pictureResolution = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openWallpaperDialog = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.openScreensaverDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControl.SuspendLayout();
            this.tabPageThemes.SuspendLayout();
            this.groupThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureTheme)).BeginInit();
            this.groupImported.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureThemes)).BeginInit();
            this.tabPageEffects.SuspendLayout();
            this.groupBoxEffects.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageWallpaper.SuspendLayout();
            this.groupBoxWallpaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxViewWallpaper)).BeginInit();
            this.groupWallpaperSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWallpaper)).BeginInit();
            this.tabPageScreensaver.SuspendLayout();
            this.groupScreensaver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureScreensaverView)).BeginInit();
            this.groupScreensaverSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreensaver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureScreensaver)).BeginInit();
            this.tabPageScreen.SuspendLayout();
            this.groupResolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureResolutionView)).BeginInit();
            this.groupCompatibility.SuspendLayout();
            this.groupColorQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureColorQuality)).BeginInit();
            this.groupAdvancedSettings.SuspendLayout();
            this.groupScreenResolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureResolution)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageThemes);
            this.tabControl.Controls.Add(this.tabPageEffects);
            this.tabControl.Controls.Add(this.tabPageWallpaper);
            this.tabControl.Controls.Add(this.tabPageScreensaver);
            this.tabControl.Controls.Add(this.tabPageScreen);
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 601);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 0;
            // 
            // tabPageThemes
            // 
            this.tabPageThemes.Controls.Add(this.groupThemes);
            this.tabPageThemes.Location = new System.Drawing.Point(4, 22);
            this.tabPageThemes.Name = "tabPageThemes";
            this.tabPageThemes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageThemes.Size = new System.Drawing.Size(370, 575);
            this.tabPageThemes.TabIndex = 0;
            this.tabPageThemes.Text = "Themes";
            this.tabPageThemes.UseVisualStyleBackColor = true;
            // 
            // groupThemes
            // 
            this.groupThemes.Controls.Add(this.iconPictureTheme);
            this.groupThemes.Controls.Add(this.buttonImport);
            this.groupThemes.Controls.Add(this.labelSpec1);
            this.groupThemes.Controls.Add(this.comboBoxFont);
            this.groupThemes.Controls.Add(this.groupImported);
            this.groupThemes.Controls.Add(this.comboBoxStyle);
            this.groupThemes.Controls.Add(this.labelSpec2);
            this.groupThemes.Controls.Add(this.labelInfo2);
            this.groupThemes.Controls.Add(this.labelSpec3);
            this.groupThemes.Controls.Add(this.comboBoxColor);
            this.groupThemes.Controls.Add(this.radioCustomize);
            this.groupThemes.Controls.Add(this.radioImport);
            this.groupThemes.Controls.Add(this.pictureThemes);
            this.groupThemes.Controls.Add(this.labelInfo1);
            this.groupThemes.Location = new System.Drawing.Point(3, 3);
            this.groupThemes.Name = "groupThemes";
            this.groupThemes.Size = new System.Drawing.Size(361, 569);
            this.groupThemes.TabIndex = 0;
            this.groupThemes.TabStop = false;
            this.groupThemes.Text = "Themes";
            // 
            // iconPictureTheme
            // 
            this.iconPictureTheme.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureTheme.Image")));
            this.iconPictureTheme.Index = 12;
            this.iconPictureTheme.LargeIcon = true;
            this.iconPictureTheme.Location = new System.Drawing.Point(6, 208);
            this.iconPictureTheme.Name = "iconPictureTheme";
            this.iconPictureTheme.Size = new System.Drawing.Size(32, 32);
            this.iconPictureTheme.TabIndex = 10;
            this.iconPictureTheme.TabStop = false;
            // 
            // buttonImport
            // 
            this.buttonImport.Enabled = false;
            this.buttonImport.Location = new System.Drawing.Point(278, 401);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(75, 23);
            this.buttonImport.TabIndex = 9;
            this.buttonImport.Text = "Import...";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Visible = false;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // labelSpec1
            // 
            this.labelSpec1.Location = new System.Drawing.Point(63, 277);
            this.labelSpec1.Name = "labelSpec1";
            this.labelSpec1.Size = new System.Drawing.Size(141, 13);
            this.labelSpec1.TabIndex = 2;
            this.labelSpec1.Text = "Windows and Buttons style:";
            // 
            // comboBoxFont
            // 
            this.comboBoxFont.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxFont.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFont.FormattingEnabled = true;
            this.comboBoxFont.Items.AddRange(new object[] {
            "Normal",
            "Large",
            "Extra Large"});
            this.comboBoxFont.Location = new System.Drawing.Point(66, 373);
            this.comboBoxFont.Name = "comboBoxFont";
            this.comboBoxFont.Size = new System.Drawing.Size(178, 21);
            this.comboBoxFont.TabIndex = 7;
            this.comboBoxFont.Tag = "S7";
            this.comboBoxFont.SelectedIndexChanged += new System.EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // groupImported
            // 
            this.groupImported.Controls.Add(this.labelTheme);
            this.groupImported.Enabled = false;
            this.groupImported.Location = new System.Drawing.Point(6, 462);
            this.groupImported.Name = "groupImported";
            this.groupImported.Size = new System.Drawing.Size(349, 52);
            this.groupImported.TabIndex = 11;
            this.groupImported.TabStop = false;
            this.groupImported.Text = "Imported Theme";
            this.groupImported.Visible = false;
            // 
            // labelTheme
            // 
            this.labelTheme.AutoSize = true;
            this.labelTheme.Location = new System.Drawing.Point(6, 24);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new System.Drawing.Size(144, 13);
            this.labelTheme.TabIndex = 0;
            this.labelTheme.Text = "There is no imported Theme.";
            // 
            // comboBoxStyle
            // 
            this.comboBoxStyle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxStyle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStyle.FormattingEnabled = true;
            this.comboBoxStyle.Items.AddRange(new object[] {
            "XP style",
            "Classic style"});
            this.comboBoxStyle.Location = new System.Drawing.Point(66, 293);
            this.comboBoxStyle.Name = "comboBoxStyle";
            this.comboBoxStyle.Size = new System.Drawing.Size(178, 21);
            this.comboBoxStyle.TabIndex = 3;
            this.comboBoxStyle.Tag = "S5";
            this.comboBoxStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxStyle_SelectedIndexChanged);
            // 
            // labelSpec2
            // 
            this.labelSpec2.Location = new System.Drawing.Point(63, 317);
            this.labelSpec2.Name = "labelSpec2";
            this.labelSpec2.Size = new System.Drawing.Size(76, 13);
            this.labelSpec2.TabIndex = 4;
            this.labelSpec2.Text = "Color Scheme:";
            // 
            // labelInfo2
            // 
            this.labelInfo2.Location = new System.Drawing.Point(66, 430);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(289, 29);
            this.labelInfo2.TabIndex = 10;
            this.labelInfo2.Text = "Customize the theme in your present Windows installation, save it in Themes tab a" +
                "nd then import into EvdaDex.";
            this.labelInfo2.Visible = false;
            // 
            // labelSpec3
            // 
            this.labelSpec3.Location = new System.Drawing.Point(63, 357);
            this.labelSpec3.Name = "labelSpec3";
            this.labelSpec3.Size = new System.Drawing.Size(54, 13);
            this.labelSpec3.TabIndex = 6;
            this.labelSpec3.Text = "Font size:";
            // 
            // comboBoxColor
            // 
            this.comboBoxColor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxColor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColor.FormattingEnabled = true;
            this.comboBoxColor.Items.AddRange(new object[] {
            "Blue",
            "Silver",
            "Olive Green"});
            this.comboBoxColor.Location = new System.Drawing.Point(66, 333);
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.Size = new System.Drawing.Size(178, 21);
            this.comboBoxColor.TabIndex = 5;
            this.comboBoxColor.Tag = "S6";
            this.comboBoxColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxColor_SelectedIndexChanged);
            // 
            // radioCustomize
            // 
            this.radioCustomize.AutoSize = true;
            this.radioCustomize.Checked = true;
            this.radioCustomize.Location = new System.Drawing.Point(47, 255);
            this.radioCustomize.Name = "radioCustomize";
            this.radioCustomize.Size = new System.Drawing.Size(182, 17);
            this.radioCustomize.TabIndex = 1;
            this.radioCustomize.TabStop = true;
            this.radioCustomize.Tag = "S4";
            this.radioCustomize.Text = "Customize theme in EvdaDex";
            this.radioCustomize.UseVisualStyleBackColor = true;
            this.radioCustomize.Visible = false;
            this.radioCustomize.CheckedChanged += new System.EventHandler(this.radioCustomize_CheckedChanged);
            // 
            // radioImport
            // 
            this.radioImport.AutoSize = true;
            this.radioImport.Location = new System.Drawing.Point(47, 404);
            this.radioImport.Name = "radioImport";
            this.radioImport.Size = new System.Drawing.Size(90, 17);
            this.radioImport.TabIndex = 8;
            this.radioImport.Tag = "S8";
            this.radioImport.Text = "Import theme";
            this.radioImport.UseVisualStyleBackColor = true;
            this.radioImport.Visible = false;
            // 
            // pictureThemes
            // 
            this.pictureThemes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureThemes.Image = ((System.Drawing.Image)(resources.GetObject("pictureThemes.Image")));
            this.pictureThemes.Location = new System.Drawing.Point(6, 19);
            this.pictureThemes.Name = "pictureThemes";
            this.pictureThemes.Size = new System.Drawing.Size(347, 185);
            this.pictureThemes.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureThemes.TabIndex = 0;
            this.pictureThemes.TabStop = false;
            // 
            // labelInfo1
            // 
            this.labelInfo1.Location = new System.Drawing.Point(44, 208);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(311, 47);
            this.labelInfo1.TabIndex = 0;
            this.labelInfo1.Text = "A theme is a wallpaper, icons, windows skin, and other elements that are packed t" +
                "ogether into one single file to help you personalize visual aspects of your comp" +
                "uter by one click.";
            // 
            // tabPageEffects
            // 
            this.tabPageEffects.Controls.Add(this.groupBoxEffects);
            this.tabPageEffects.Location = new System.Drawing.Point(4, 22);
            this.tabPageEffects.Name = "tabPageEffects";
            this.tabPageEffects.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEffects.Size = new System.Drawing.Size(370, 575);
            this.tabPageEffects.TabIndex = 1;
            this.tabPageEffects.Text = "Visual Effects";
            this.tabPageEffects.UseVisualStyleBackColor = true;
            // 
            // groupBoxEffects
            // 
            this.groupBoxEffects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEffects.Controls.Add(this.comboBoxSmooth);
            this.groupBoxEffects.Controls.Add(this.checkBoxHideUnderlinedLetters);
            this.groupBoxEffects.Controls.Add(this.checkBoxSmooth);
            this.groupBoxEffects.Controls.Add(this.checkBoxUseLargeIcons);
            this.groupBoxEffects.Controls.Add(this.comboBoxEffects);
            this.groupBoxEffects.Controls.Add(this.checkBoxTransition);
            this.groupBoxEffects.Controls.Add(this.panel1);
            this.groupBoxEffects.Controls.Add(this.radioCustom);
            this.groupBoxEffects.Controls.Add(this.labelInfo3);
            this.groupBoxEffects.Controls.Add(this.radioBestPerformance);
            this.groupBoxEffects.Controls.Add(this.radioBestAppearance);
            this.groupBoxEffects.Location = new System.Drawing.Point(3, 3);
            this.groupBoxEffects.Name = "groupBoxEffects";
            this.groupBoxEffects.Size = new System.Drawing.Size(364, 569);
            this.groupBoxEffects.TabIndex = 0;
            this.groupBoxEffects.TabStop = false;
            this.groupBoxEffects.Text = "Visual Effects";
            // 
            // comboBoxSmooth
            // 
            this.comboBoxSmooth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxSmooth.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxSmooth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSmooth.Enabled = false;
            this.comboBoxSmooth.FormattingEnabled = true;
            this.comboBoxSmooth.Items.AddRange(new object[] {
            "Standard",
            "Clear Type"});
            this.comboBoxSmooth.Location = new System.Drawing.Point(28, 124);
            this.comboBoxSmooth.Name = "comboBoxSmooth";
            this.comboBoxSmooth.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSmooth.TabIndex = 3;
            this.comboBoxSmooth.Tag = "99";
            this.comboBoxSmooth.SelectedIndexChanged += new System.EventHandler(this.comboBoxSmooth_SelectedIndexChanged);
            // 
            // checkBoxHideUnderlinedLetters
            // 
            this.checkBoxHideUnderlinedLetters.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxHideUnderlinedLetters.Checked = true;
            this.checkBoxHideUnderlinedLetters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHideUnderlinedLetters.Location = new System.Drawing.Point(9, 155);
            this.checkBoxHideUnderlinedLetters.Name = "checkBoxHideUnderlinedLetters";
            this.checkBoxHideUnderlinedLetters.Size = new System.Drawing.Size(327, 31);
            this.checkBoxHideUnderlinedLetters.TabIndex = 4;
            this.checkBoxHideUnderlinedLetters.Tag = "103";
            this.checkBoxHideUnderlinedLetters.Text = "Hide underlined letters for keyboard navigation until I press the Alt key";
            this.checkBoxHideUnderlinedLetters.UseVisualStyleBackColor = true;
            this.checkBoxHideUnderlinedLetters.CheckedChanged += new System.EventHandler(this.checkBoxHideUnderlinedLetters_CheckedChanged);
            // 
            // checkBoxSmooth
            // 
            this.checkBoxSmooth.AutoSize = true;
            this.checkBoxSmooth.Checked = true;
            this.checkBoxSmooth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSmooth.Enabled = false;
            this.checkBoxSmooth.Location = new System.Drawing.Point(9, 102);
            this.checkBoxSmooth.Name = "checkBoxSmooth";
            this.checkBoxSmooth.Size = new System.Drawing.Size(310, 17);
            this.checkBoxSmooth.TabIndex = 2;
            this.checkBoxSmooth.Tag = "S73";
            this.checkBoxSmooth.Text = "Use the following method to smooth edges of screen fonts:";
            this.checkBoxSmooth.UseVisualStyleBackColor = true;
            this.checkBoxSmooth.CheckedChanged += new System.EventHandler(this.checkBoxSmooth_CheckedChanged);
            // 
            // checkBoxUseLargeIcons
            // 
            this.checkBoxUseLargeIcons.AutoSize = true;
            this.checkBoxUseLargeIcons.Location = new System.Drawing.Point(9, 186);
            this.checkBoxUseLargeIcons.Name = "checkBoxUseLargeIcons";
            this.checkBoxUseLargeIcons.Size = new System.Drawing.Size(98, 17);
            this.checkBoxUseLargeIcons.TabIndex = 5;
            this.checkBoxUseLargeIcons.Tag = "100";
            this.checkBoxUseLargeIcons.Text = "Use large icons";
            this.checkBoxUseLargeIcons.UseVisualStyleBackColor = true;
            this.checkBoxUseLargeIcons.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // comboBoxEffects
            // 
            this.comboBoxEffects.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxEffects.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxEffects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEffects.Enabled = false;
            this.comboBoxEffects.FormattingEnabled = true;
            this.comboBoxEffects.Items.AddRange(new object[] {
            "Fade effect",
            "Scroll effect"});
            this.comboBoxEffects.Location = new System.Drawing.Point(28, 75);
            this.comboBoxEffects.Name = "comboBoxEffects";
            this.comboBoxEffects.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEffects.TabIndex = 1;
            this.comboBoxEffects.Tag = "S10";
            this.comboBoxEffects.SelectedIndexChanged += new System.EventHandler(this.comboBoxEffects_SelectedIndexChanged);
            // 
            // checkBoxTransition
            // 
            this.checkBoxTransition.AutoSize = true;
            this.checkBoxTransition.Checked = true;
            this.checkBoxTransition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTransition.Enabled = false;
            this.checkBoxTransition.Location = new System.Drawing.Point(9, 55);
            this.checkBoxTransition.Name = "checkBoxTransition";
            this.checkBoxTransition.Size = new System.Drawing.Size(302, 17);
            this.checkBoxTransition.TabIndex = 0;
            this.checkBoxTransition.Tag = "S9";
            this.checkBoxTransition.Text = "Use the following transition effect for menus and tooltips:";
            this.checkBoxTransition.UseVisualStyleBackColor = true;
            this.checkBoxTransition.CheckedChanged += new System.EventHandler(this.checkBoxTransition_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.checkBoxSmoothScrollListBoxes);
            this.panel1.Controls.Add(this.checkBoxShadowsIconLabels);
            this.panel1.Controls.Add(this.checkBoxBackgroundImage);
            this.panel1.Controls.Add(this.checkBoxSmoothEdges);
            this.panel1.Controls.Add(this.checkBoxSlideButtons);
            this.panel1.Controls.Add(this.checkBoxSlideCombo);
            this.panel1.Controls.Add(this.checkBoxShowDraggedContent);
            this.panel1.Controls.Add(this.checkBoxTranslucentSelect);
            this.panel1.Controls.Add(this.checkBoxShadowsMouse);
            this.panel1.Controls.Add(this.checkBoxShadowsMenus);
            this.panel1.Controls.Add(this.checkBoxFadeMenus);
            this.panel1.Controls.Add(this.checkBoxSlideTooltips);
            this.panel1.Controls.Add(this.checkBoxSlideMenus);
            this.panel1.Controls.Add(this.checkBoxAnimate);
            this.panel1.Location = new System.Drawing.Point(3, 269);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 294);
            this.panel1.TabIndex = 9;
            // 
            // checkBoxSmoothScrollListBoxes
            // 
            this.checkBoxSmoothScrollListBoxes.AutoSize = true;
            this.checkBoxSmoothScrollListBoxes.Checked = true;
            this.checkBoxSmoothScrollListBoxes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSmoothScrollListBoxes.Enabled = false;
            this.checkBoxSmoothScrollListBoxes.Location = new System.Drawing.Point(8, 197);
            this.checkBoxSmoothScrollListBoxes.Name = "checkBoxSmoothScrollListBoxes";
            this.checkBoxSmoothScrollListBoxes.Size = new System.Drawing.Size(138, 17);
            this.checkBoxSmoothScrollListBoxes.TabIndex = 11;
            this.checkBoxSmoothScrollListBoxes.Tag = "214";
            this.checkBoxSmoothScrollListBoxes.Text = "Smooth-scroll list boxes";
            this.checkBoxSmoothScrollListBoxes.UseVisualStyleBackColor = true;
            this.checkBoxSmoothScrollListBoxes.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxShadowsIconLabels
            // 
            this.checkBoxShadowsIconLabels.AutoSize = true;
            this.checkBoxShadowsIconLabels.Checked = true;
            this.checkBoxShadowsIconLabels.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShadowsIconLabels.Enabled = false;
            this.checkBoxShadowsIconLabels.Location = new System.Drawing.Point(8, 234);
            this.checkBoxShadowsIconLabels.Name = "checkBoxShadowsIconLabels";
            this.checkBoxShadowsIconLabels.Size = new System.Drawing.Size(258, 17);
            this.checkBoxShadowsIconLabels.TabIndex = 14;
            this.checkBoxShadowsIconLabels.Tag = "217";
            this.checkBoxShadowsIconLabels.Text = "Use drop shadows for icon labels on the desktop";
            this.checkBoxShadowsIconLabels.UseVisualStyleBackColor = true;
            this.checkBoxShadowsIconLabels.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxBackgroundImage
            // 
            this.checkBoxBackgroundImage.AutoSize = true;
            this.checkBoxBackgroundImage.Checked = true;
            this.checkBoxBackgroundImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBackgroundImage.Enabled = false;
            this.checkBoxBackgroundImage.Location = new System.Drawing.Point(8, 215);
            this.checkBoxBackgroundImage.Name = "checkBoxBackgroundImage";
            this.checkBoxBackgroundImage.Size = new System.Drawing.Size(242, 17);
            this.checkBoxBackgroundImage.TabIndex = 12;
            this.checkBoxBackgroundImage.Tag = "215";
            this.checkBoxBackgroundImage.Text = "Use a background image for each folder type";
            this.checkBoxBackgroundImage.UseVisualStyleBackColor = true;
            this.checkBoxBackgroundImage.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxSmoothEdges
            // 
            this.checkBoxSmoothEdges.AutoSize = true;
            this.checkBoxSmoothEdges.Checked = true;
            this.checkBoxSmoothEdges.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSmoothEdges.Enabled = false;
            this.checkBoxSmoothEdges.Location = new System.Drawing.Point(8, 180);
            this.checkBoxSmoothEdges.Name = "checkBoxSmoothEdges";
            this.checkBoxSmoothEdges.Size = new System.Drawing.Size(170, 17);
            this.checkBoxSmoothEdges.TabIndex = 10;
            this.checkBoxSmoothEdges.Tag = "213";
            this.checkBoxSmoothEdges.Text = "Smooth edges of screen fonts";
            this.checkBoxSmoothEdges.UseVisualStyleBackColor = true;
            this.checkBoxSmoothEdges.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxSlideButtons
            // 
            this.checkBoxSlideButtons.AutoSize = true;
            this.checkBoxSlideButtons.Checked = true;
            this.checkBoxSlideButtons.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSlideButtons.Enabled = false;
            this.checkBoxSlideButtons.Location = new System.Drawing.Point(8, 163);
            this.checkBoxSlideButtons.Name = "checkBoxSlideButtons";
            this.checkBoxSlideButtons.Size = new System.Drawing.Size(127, 17);
            this.checkBoxSlideButtons.TabIndex = 9;
            this.checkBoxSlideButtons.Tag = "212";
            this.checkBoxSlideButtons.Text = "Slide taskbar buttons";
            this.checkBoxSlideButtons.UseVisualStyleBackColor = true;
            this.checkBoxSlideButtons.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxSlideCombo
            // 
            this.checkBoxSlideCombo.AutoSize = true;
            this.checkBoxSlideCombo.Checked = true;
            this.checkBoxSlideCombo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSlideCombo.Enabled = false;
            this.checkBoxSlideCombo.Location = new System.Drawing.Point(8, 146);
            this.checkBoxSlideCombo.Name = "checkBoxSlideCombo";
            this.checkBoxSlideCombo.Size = new System.Drawing.Size(141, 17);
            this.checkBoxSlideCombo.TabIndex = 8;
            this.checkBoxSlideCombo.Tag = "211";
            this.checkBoxSlideCombo.Text = "Slide open combo boxes";
            this.checkBoxSlideCombo.UseVisualStyleBackColor = true;
            this.checkBoxSlideCombo.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxShowDraggedContent
            // 
            this.checkBoxShowDraggedContent.AutoSize = true;
            this.checkBoxShowDraggedContent.Checked = true;
            this.checkBoxShowDraggedContent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowDraggedContent.Enabled = false;
            this.checkBoxShowDraggedContent.Location = new System.Drawing.Point(8, 129);
            this.checkBoxShowDraggedContent.Name = "checkBoxShowDraggedContent";
            this.checkBoxShowDraggedContent.Size = new System.Drawing.Size(208, 17);
            this.checkBoxShowDraggedContent.TabIndex = 7;
            this.checkBoxShowDraggedContent.Tag = "210";
            this.checkBoxShowDraggedContent.Text = "Show window contents while dragging";
            this.checkBoxShowDraggedContent.UseVisualStyleBackColor = true;
            this.checkBoxShowDraggedContent.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxTranslucentSelect
            // 
            this.checkBoxTranslucentSelect.AutoSize = true;
            this.checkBoxTranslucentSelect.Checked = true;
            this.checkBoxTranslucentSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTranslucentSelect.Enabled = false;
            this.checkBoxTranslucentSelect.Location = new System.Drawing.Point(8, 112);
            this.checkBoxTranslucentSelect.Name = "checkBoxTranslucentSelect";
            this.checkBoxTranslucentSelect.Size = new System.Drawing.Size(202, 17);
            this.checkBoxTranslucentSelect.TabIndex = 6;
            this.checkBoxTranslucentSelect.Tag = "209";
            this.checkBoxTranslucentSelect.Text = "Show translucent selection rectangle";
            this.checkBoxTranslucentSelect.UseVisualStyleBackColor = true;
            this.checkBoxTranslucentSelect.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxShadowsMouse
            // 
            this.checkBoxShadowsMouse.AutoSize = true;
            this.checkBoxShadowsMouse.Checked = true;
            this.checkBoxShadowsMouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShadowsMouse.Enabled = false;
            this.checkBoxShadowsMouse.Location = new System.Drawing.Point(8, 95);
            this.checkBoxShadowsMouse.Name = "checkBoxShadowsMouse";
            this.checkBoxShadowsMouse.Size = new System.Drawing.Size(199, 17);
            this.checkBoxShadowsMouse.TabIndex = 5;
            this.checkBoxShadowsMouse.Tag = "208";
            this.checkBoxShadowsMouse.Text = "Show shadows under mouse pointer";
            this.checkBoxShadowsMouse.UseVisualStyleBackColor = true;
            this.checkBoxShadowsMouse.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxShadowsMenus
            // 
            this.checkBoxShadowsMenus.AutoSize = true;
            this.checkBoxShadowsMenus.Checked = true;
            this.checkBoxShadowsMenus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShadowsMenus.Enabled = false;
            this.checkBoxShadowsMenus.Location = new System.Drawing.Point(8, 78);
            this.checkBoxShadowsMenus.Name = "checkBoxShadowsMenus";
            this.checkBoxShadowsMenus.Size = new System.Drawing.Size(162, 17);
            this.checkBoxShadowsMenus.TabIndex = 4;
            this.checkBoxShadowsMenus.Tag = "207";
            this.checkBoxShadowsMenus.Text = "Show shadows under menus";
            this.checkBoxShadowsMenus.UseVisualStyleBackColor = true;
            this.checkBoxShadowsMenus.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxFadeMenus
            // 
            this.checkBoxFadeMenus.AutoSize = true;
            this.checkBoxFadeMenus.Checked = true;
            this.checkBoxFadeMenus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFadeMenus.Enabled = false;
            this.checkBoxFadeMenus.Location = new System.Drawing.Point(8, 61);
            this.checkBoxFadeMenus.Name = "checkBoxFadeMenus";
            this.checkBoxFadeMenus.Size = new System.Drawing.Size(189, 17);
            this.checkBoxFadeMenus.TabIndex = 3;
            this.checkBoxFadeMenus.Tag = "206";
            this.checkBoxFadeMenus.Text = "Fade out menu items after clicking";
            this.checkBoxFadeMenus.UseVisualStyleBackColor = true;
            this.checkBoxFadeMenus.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxSlideTooltips
            // 
            this.checkBoxSlideTooltips.AutoSize = true;
            this.checkBoxSlideTooltips.Checked = true;
            this.checkBoxSlideTooltips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSlideTooltips.Enabled = false;
            this.checkBoxSlideTooltips.Location = new System.Drawing.Point(8, 44);
            this.checkBoxSlideTooltips.Name = "checkBoxSlideTooltips";
            this.checkBoxSlideTooltips.Size = new System.Drawing.Size(175, 17);
            this.checkBoxSlideTooltips.TabIndex = 2;
            this.checkBoxSlideTooltips.Tag = "205";
            this.checkBoxSlideTooltips.Text = "Fade or slide ToolTips into view";
            this.checkBoxSlideTooltips.UseVisualStyleBackColor = true;
            this.checkBoxSlideTooltips.CheckedChanged += new System.EventHandler(this.checkBoxSlideTooltips_CheckedChanged);
            // 
            // checkBoxSlideMenus
            // 
            this.checkBoxSlideMenus.AutoSize = true;
            this.checkBoxSlideMenus.Checked = true;
            this.checkBoxSlideMenus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSlideMenus.Enabled = false;
            this.checkBoxSlideMenus.Location = new System.Drawing.Point(8, 27);
            this.checkBoxSlideMenus.Name = "checkBoxSlideMenus";
            this.checkBoxSlideMenus.Size = new System.Drawing.Size(167, 17);
            this.checkBoxSlideMenus.TabIndex = 1;
            this.checkBoxSlideMenus.Tag = "204";
            this.checkBoxSlideMenus.Text = "Fade or slide menus into view";
            this.checkBoxSlideMenus.UseVisualStyleBackColor = true;
            this.checkBoxSlideMenus.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkBoxAnimate
            // 
            this.checkBoxAnimate.AutoSize = true;
            this.checkBoxAnimate.Checked = true;
            this.checkBoxAnimate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAnimate.Enabled = false;
            this.checkBoxAnimate.Location = new System.Drawing.Point(8, 10);
            this.checkBoxAnimate.Name = "checkBoxAnimate";
            this.checkBoxAnimate.Size = new System.Drawing.Size(265, 17);
            this.checkBoxAnimate.TabIndex = 0;
            this.checkBoxAnimate.Tag = "203";
            this.checkBoxAnimate.Text = "Animate Windows when minimizing and maximizing";
            this.checkBoxAnimate.UseVisualStyleBackColor = true;
            this.checkBoxAnimate.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioCustom
            // 
            this.radioCustom.AutoSize = true;
            this.radioCustom.Location = new System.Drawing.Point(9, 246);
            this.radioCustom.Name = "radioCustom";
            this.radioCustom.Size = new System.Drawing.Size(61, 17);
            this.radioCustom.TabIndex = 8;
            this.radioCustom.Tag = "202c";
            this.radioCustom.Text = "Custom";
            this.radioCustom.UseVisualStyleBackColor = true;
            this.radioCustom.CheckedChanged += new System.EventHandler(this.radioCustom_CheckedChanged);
            // 
            // labelInfo3
            // 
            this.labelInfo3.Location = new System.Drawing.Point(6, 17);
            this.labelInfo3.Name = "labelInfo3";
            this.labelInfo3.Size = new System.Drawing.Size(346, 33);
            this.labelInfo3.TabIndex = 0;
            this.labelInfo3.Text = "Select the settings you want to use for the appearance and performance of Window" +
                "s on this computer.";
            // 
            // radioBestPerformance
            // 
            this.radioBestPerformance.AutoSize = true;
            this.radioBestPerformance.Location = new System.Drawing.Point(9, 229);
            this.radioBestPerformance.Name = "radioBestPerformance";
            this.radioBestPerformance.Size = new System.Drawing.Size(161, 17);
            this.radioBestPerformance.TabIndex = 7;
            this.radioBestPerformance.Tag = "202b";
            this.radioBestPerformance.Text = "Adjust for best performance";
            this.radioBestPerformance.UseVisualStyleBackColor = true;
            this.radioBestPerformance.CheckedChanged += new System.EventHandler(this.radioBestPerformance_CheckedChanged);
            // 
            // radioBestAppearance
            // 
            this.radioBestAppearance.AutoSize = true;
            this.radioBestAppearance.Checked = true;
            this.radioBestAppearance.Location = new System.Drawing.Point(9, 211);
            this.radioBestAppearance.Name = "radioBestAppearance";
            this.radioBestAppearance.Size = new System.Drawing.Size(157, 17);
            this.radioBestAppearance.TabIndex = 6;
            this.radioBestAppearance.TabStop = true;
            this.radioBestAppearance.Tag = "202a";
            this.radioBestAppearance.Text = "Adjust for best appearance";
            this.radioBestAppearance.UseVisualStyleBackColor = true;
            this.radioBestAppearance.CheckedChanged += new System.EventHandler(this.radioBestAppearance_CheckedChanged);
            // 
            // tabPageWallpaper
            // 
            this.tabPageWallpaper.Controls.Add(this.groupBoxWallpaper);
            this.tabPageWallpaper.Location = new System.Drawing.Point(4, 22);
            this.tabPageWallpaper.Name = "tabPageWallpaper";
            this.tabPageWallpaper.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallpaper.Size = new System.Drawing.Size(370, 575);
            this.tabPageWallpaper.TabIndex = 2;
            this.tabPageWallpaper.Text = "Wallpaper";
            this.tabPageWallpaper.UseVisualStyleBackColor = true;
            // 
            // groupBoxWallpaper
            // 
            this.groupBoxWallpaper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxWallpaper.Controls.Add(this.pictureBoxViewWallpaper);
            this.groupBoxWallpaper.Controls.Add(this.groupWallpaperSettings);
            this.groupBoxWallpaper.Controls.Add(this.pictureWallpaper);
            this.groupBoxWallpaper.Location = new System.Drawing.Point(3, 3);
            this.groupBoxWallpaper.Name = "groupBoxWallpaper";
            this.groupBoxWallpaper.Size = new System.Drawing.Size(364, 569);
            this.groupBoxWallpaper.TabIndex = 0;
            this.groupBoxWallpaper.TabStop = false;
            this.groupBoxWallpaper.Text = "Wallpaper and Screensaver";
            // 
            // pictureBoxViewWallpaper
            // 
            this.pictureBoxViewWallpaper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.pictureBoxViewWallpaper.Location = new System.Drawing.Point(93, 38);
            this.pictureBoxViewWallpaper.Name = "pictureBoxViewWallpaper";
            this.pictureBoxViewWallpaper.Size = new System.Drawing.Size(152, 113);
            this.pictureBoxViewWallpaper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxViewWallpaper.TabIndex = 8;
            this.pictureBoxViewWallpaper.TabStop = false;
            // 
            // groupWallpaperSettings
            // 
            this.groupWallpaperSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupWallpaperSettings.Controls.Add(this.listViewWallpapers);
            this.groupWallpaperSettings.Controls.Add(this.labelSpec5);
            this.groupWallpaperSettings.Controls.Add(this.buttonBrowseColor);
            this.groupWallpaperSettings.Controls.Add(this.labelSpec4);
            this.groupWallpaperSettings.Controls.Add(this.comboBoxPosition);
            this.groupWallpaperSettings.Controls.Add(this.buttonBrowseWallpaper);
            this.groupWallpaperSettings.Location = new System.Drawing.Point(6, 192);
            this.groupWallpaperSettings.Name = "groupWallpaperSettings";
            this.groupWallpaperSettings.Size = new System.Drawing.Size(352, 371);
            this.groupWallpaperSettings.TabIndex = 0;
            this.groupWallpaperSettings.TabStop = false;
            this.groupWallpaperSettings.Text = "Wallpaper Settings";
            // 
            // listViewWallpapers
            // 
            this.listViewWallpapers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewWallpapers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.listViewWallpapers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewWallpapers.HideSelection = false;
            this.listViewWallpapers.Location = new System.Drawing.Point(6, 20);
            this.listViewWallpapers.MultiSelect = false;
            this.listViewWallpapers.Name = "listViewWallpapers";
            this.listViewWallpapers.Size = new System.Drawing.Size(243, 345);
            this.listViewWallpapers.SmallImageList = this.imageList;
            this.listViewWallpapers.TabIndex = 0;
            this.listViewWallpapers.UseCompatibleStateImageBehavior = false;
            this.listViewWallpapers.View = System.Windows.Forms.View.Details;
            this.listViewWallpapers.SelectedIndexChanged += new System.EventHandler(this.listViewWallpapers_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Width = 200;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "none.bmp");
            this.imageList.Images.SetKeyName(1, "bmp.bmp");
            this.imageList.Images.SetKeyName(2, "jpg.bmp");
            // 
            // labelSpec5
            // 
            this.labelSpec5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSpec5.Location = new System.Drawing.Point(252, 100);
            this.labelSpec5.Name = "labelSpec5";
            this.labelSpec5.Size = new System.Drawing.Size(36, 13);
            this.labelSpec5.TabIndex = 4;
            this.labelSpec5.Text = "Color:";
            // 
            // buttonBrowseColor
            // 
            this.buttonBrowseColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseColor.BackColor = System.Drawing.Color.Transparent;
            this.buttonBrowseColor.Location = new System.Drawing.Point(255, 116);
            this.buttonBrowseColor.Name = "buttonBrowseColor";
            this.buttonBrowseColor.Size = new System.Drawing.Size(91, 23);
            this.buttonBrowseColor.TabIndex = 5;
            this.buttonBrowseColor.Tag = "77";
            this.buttonBrowseColor.Text = "Change...";
            this.buttonBrowseColor.UseVisualStyleBackColor = false;
            this.buttonBrowseColor.Click += new System.EventHandler(this.buttonBrowseColor_Click);
            // 
            // labelSpec4
            // 
            this.labelSpec4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSpec4.Location = new System.Drawing.Point(252, 56);
            this.labelSpec4.Name = "labelSpec4";
            this.labelSpec4.Size = new System.Drawing.Size(48, 13);
            this.labelSpec4.TabIndex = 2;
            this.labelSpec4.Text = "Position:";
            // 
            // comboBoxPosition
            // 
            this.comboBoxPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPosition.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxPosition.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosition.FormattingEnabled = true;
            this.comboBoxPosition.Items.AddRange(new object[] {
            "Center",
            "Tile",
            "Stretch"});
            this.comboBoxPosition.Location = new System.Drawing.Point(255, 72);
            this.comboBoxPosition.Name = "comboBoxPosition";
            this.comboBoxPosition.Size = new System.Drawing.Size(91, 21);
            this.comboBoxPosition.TabIndex = 3;
            this.comboBoxPosition.Tag = "76";
            this.comboBoxPosition.SelectedIndexChanged += new System.EventHandler(this.comboBoxPosition_SelectedIndexChanged);
            // 
            // buttonBrowseWallpaper
            // 
            this.buttonBrowseWallpaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseWallpaper.Location = new System.Drawing.Point(255, 20);
            this.buttonBrowseWallpaper.Name = "buttonBrowseWallpaper";
            this.buttonBrowseWallpaper.Size = new System.Drawing.Size(91, 23);
            this.buttonBrowseWallpaper.TabIndex = 1;
            this.buttonBrowseWallpaper.Text = "Browse...";
            this.buttonBrowseWallpaper.UseVisualStyleBackColor = true;
            this.buttonBrowseWallpaper.Click += new System.EventHandler(this.buttonBrowseWallpaper_Click);
            // 
            // pictureWallpaper
            // 
            this.pictureWallpaper.Image = ((System.Drawing.Image)(resources.GetObject("pictureWallpaper.Image")));
            this.pictureWallpaper.Location = new System.Drawing.Point(82, 24);
            this.pictureWallpaper.Name = "pictureWallpaper";
            this.pictureWallpaper.Size = new System.Drawing.Size(178, 152);
            this.pictureWallpaper.TabIndex = 4;
            this.pictureWallpaper.TabStop = false;
            // 
            // tabPageScreensaver
            // 
            this.tabPageScreensaver.Controls.Add(this.groupScreensaver);
            this.tabPageScreensaver.Location = new System.Drawing.Point(4, 22);
            this.tabPageScreensaver.Name = "tabPageScreensaver";
            this.tabPageScreensaver.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScreensaver.Size = new System.Drawing.Size(370, 575);
            this.tabPageScreensaver.TabIndex = 3;
            this.tabPageScreensaver.Text = "Screensaver";
            this.tabPageScreensaver.UseVisualStyleBackColor = true;
            // 
            // groupScreensaver
            // 
            this.groupScreensaver.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupScreensaver.Controls.Add(this.pictureScreensaverView);
            this.groupScreensaver.Controls.Add(this.groupScreensaverSettings);
            this.groupScreensaver.Controls.Add(this.pictureScreensaver);
            this.groupScreensaver.Location = new System.Drawing.Point(3, 3);
            this.groupScreensaver.Name = "groupScreensaver";
            this.groupScreensaver.Size = new System.Drawing.Size(364, 569);
            this.groupScreensaver.TabIndex = 0;
            this.groupScreensaver.TabStop = false;
            this.groupScreensaver.Text = "Wallpaper and Screensaver";
            // 
            // pictureScreensaverView
            // 
            this.pictureScreensaverView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.pictureScreensaverView.Location = new System.Drawing.Point(94, 38);
            this.pictureScreensaverView.Name = "pictureScreensaverView";
            this.pictureScreensaverView.Size = new System.Drawing.Size(152, 113);
            this.pictureScreensaverView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureScreensaverView.TabIndex = 9;
            this.pictureScreensaverView.TabStop = false;
            // 
            // groupScreensaverSettings
            // 
            this.groupScreensaverSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupScreensaverSettings.Controls.Add(this.listBoxScreensavers);
            this.groupScreensaverSettings.Controls.Add(this.checkPasswordProtect);
            this.groupScreensaverSettings.Controls.Add(this.labelSpec7);
            this.groupScreensaverSettings.Controls.Add(this.labelSpec6);
            this.groupScreensaverSettings.Controls.Add(this.numericUpDownScreensaver);
            this.groupScreensaverSettings.Controls.Add(this.buttonAddScreensaver);
            this.groupScreensaverSettings.Controls.Add(this.buttonPreviewScreensaver);
            this.groupScreensaverSettings.Location = new System.Drawing.Point(6, 192);
            this.groupScreensaverSettings.Name = "groupScreensaverSettings";
            this.groupScreensaverSettings.Size = new System.Drawing.Size(352, 371);
            this.groupScreensaverSettings.TabIndex = 0;
            this.groupScreensaverSettings.TabStop = false;
            this.groupScreensaverSettings.Text = "Screensaver Settings";
            // 
            // listBoxScreensavers
            // 
            this.listBoxScreensavers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxScreensavers.FormattingEnabled = true;
            this.listBoxScreensavers.IntegralHeight = false;
            this.listBoxScreensavers.Location = new System.Drawing.Point(6, 20);
            this.listBoxScreensavers.Name = "listBoxScreensavers";
            this.listBoxScreensavers.Size = new System.Drawing.Size(243, 322);
            this.listBoxScreensavers.TabIndex = 0;
            this.listBoxScreensavers.SelectedIndexChanged += new System.EventHandler(this.listBoxScreensavers_SelectedIndexChanged);
            // 
            // checkPasswordProtect
            // 
            this.checkPasswordProtect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkPasswordProtect.AutoSize = true;
            this.checkPasswordProtect.Location = new System.Drawing.Point(6, 348);
            this.checkPasswordProtect.Name = "checkPasswordProtect";
            this.checkPasswordProtect.Size = new System.Drawing.Size(169, 17);
            this.checkPasswordProtect.TabIndex = 6;
            this.checkPasswordProtect.Tag = "85";
            this.checkPasswordProtect.Text = "On resume, password protect";
            this.checkPasswordProtect.UseVisualStyleBackColor = true;
            this.checkPasswordProtect.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelSpec7
            // 
            this.labelSpec7.AutoSize = true;
            this.labelSpec7.Location = new System.Drawing.Point(298, 103);
            this.labelSpec7.Name = "labelSpec7";
            this.labelSpec7.Size = new System.Drawing.Size(44, 13);
            this.labelSpec7.TabIndex = 5;
            this.labelSpec7.Text = "minutes";
            // 
            // labelSpec6
            // 
            this.labelSpec6.Location = new System.Drawing.Point(249, 85);
            this.labelSpec6.Name = "labelSpec6";
            this.labelSpec6.Size = new System.Drawing.Size(33, 13);
            this.labelSpec6.TabIndex = 3;
            this.labelSpec6.Text = "Wait:";
            // 
            // numericUpDownScreensaver
            // 
            this.numericUpDownScreensaver.Location = new System.Drawing.Point(252, 101);
            this.numericUpDownScreensaver.Name = "numericUpDownScreensaver";
            this.numericUpDownScreensaver.Size = new System.Drawing.Size(40, 21);
            this.numericUpDownScreensaver.TabIndex = 4;
            this.numericUpDownScreensaver.Tag = "S14";
            this.numericUpDownScreensaver.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownScreensaver.ValueChanged += new System.EventHandler(this.numericUpDownScreensaver_ValueChanged);
            // 
            // buttonAddScreensaver
            // 
            this.buttonAddScreensaver.Location = new System.Drawing.Point(252, 20);
            this.buttonAddScreensaver.Name = "buttonAddScreensaver";
            this.buttonAddScreensaver.Size = new System.Drawing.Size(91, 23);
            this.buttonAddScreensaver.TabIndex = 1;
            this.buttonAddScreensaver.Text = "Add..";
            this.buttonAddScreensaver.UseVisualStyleBackColor = true;
            this.buttonAddScreensaver.Click += new System.EventHandler(this.buttonAddScreensaver_Click);
            // 
            // buttonPreviewScreensaver
            // 
            this.buttonPreviewScreensaver.Location = new System.Drawing.Point(252, 49);
            this.buttonPreviewScreensaver.Name = "buttonPreviewScreensaver";
            this.buttonPreviewScreensaver.Size = new System.Drawing.Size(91, 23);
            this.buttonPreviewScreensaver.TabIndex = 2;
            this.buttonPreviewScreensaver.Text = "Preview";
            this.buttonPreviewScreensaver.UseVisualStyleBackColor = true;
            this.buttonPreviewScreensaver.Click += new System.EventHandler(this.buttonPreviewScreensaver_Click);
            // 
            // pictureScreensaver
            // 
            this.pictureScreensaver.Image = ((System.Drawing.Image)(resources.GetObject("pictureScreensaver.Image")));
            this.pictureScreensaver.Location = new System.Drawing.Point(82, 24);
            this.pictureScreensaver.Name = "pictureScreensaver";
            this.pictureScreensaver.Size = new System.Drawing.Size(178, 152);
            this.pictureScreensaver.TabIndex = 4;
            this.pictureScreensaver.TabStop = false;
            // 
            // tabPageScreen
            // 
            this.tabPageScreen.Controls.Add(this.groupResolution);
            this.tabPageScreen.Location = new System.Drawing.Point(4, 22);
            this.tabPageScreen.Name = "tabPageScreen";
            this.tabPageScreen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScreen.Size = new System.Drawing.Size(370, 575);
            this.tabPageScreen.TabIndex = 4;
            this.tabPageScreen.Text = "Screen Resolution";
            this.tabPageScreen.UseVisualStyleBackColor = true;
            // 
            // groupResolution
            // 
            this.groupResolution.Controls.Add(this.pictureResolutionView);
            this.groupResolution.Controls.Add(this.groupCompatibility);
            this.groupResolution.Controls.Add(this.labelSpec11);
            this.groupResolution.Controls.Add(this.comboBoxDPI);
            this.groupResolution.Controls.Add(this.groupColorQuality);
            this.groupResolution.Controls.Add(this.groupAdvancedSettings);
            this.groupResolution.Controls.Add(this.groupScreenResolution);
            this.groupResolution.Controls.Add(this.pictureResolution);
            this.groupResolution.Location = new System.Drawing.Point(3, 3);
            this.groupResolution.Name = "groupResolution";
            this.groupResolution.Size = new System.Drawing.Size(361, 569);
            this.groupResolution.TabIndex = 0;
            this.groupResolution.TabStop = false;
            this.groupResolution.Text = "Resolution";
            // 
            // pictureResolutionView
            // 
            this.pictureResolutionView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.pictureResolutionView.Location = new System.Drawing.Point(93, 39);
            this.pictureResolutionView.Name = "pictureResolutionView";
            this.pictureResolutionView.Size = new System.Drawing.Size(152, 113);
            this.pictureResolutionView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureResolutionView.TabIndex = 10;
            this.pictureResolutionView.TabStop = false;
            // 
            // groupCompatibility
            // 
            this.groupCompatibility.Controls.Add(this.radioAsk);
            this.groupCompatibility.Controls.Add(this.radioApply);
            this.groupCompatibility.Controls.Add(this.radioRestart);
            this.groupCompatibility.Controls.Add(this.labelInfo5);
            this.groupCompatibility.Location = new System.Drawing.Point(6, 354);
            this.groupCompatibility.Name = "groupCompatibility";
            this.groupCompatibility.Size = new System.Drawing.Size(349, 128);
            this.groupCompatibility.TabIndex = 3;
            this.groupCompatibility.TabStop = false;
            this.groupCompatibility.Text = "Compatibility";
            // 
            // radioAsk
            // 
            this.radioAsk.AutoSize = true;
            this.radioAsk.Location = new System.Drawing.Point(19, 100);
            this.radioAsk.Name = "radioAsk";
            this.radioAsk.Size = new System.Drawing.Size(256, 17);
            this.radioAsk.TabIndex = 3;
            this.radioAsk.Tag = "105a";
            this.radioAsk.Text = "Ask me before applying the new display settings";
            this.radioAsk.UseVisualStyleBackColor = true;
            this.radioAsk.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioApply
            // 
            this.radioApply.AutoSize = true;
            this.radioApply.Checked = true;
            this.radioApply.Location = new System.Drawing.Point(19, 77);
            this.radioApply.Name = "radioApply";
            this.radioApply.Size = new System.Drawing.Size(224, 17);
            this.radioApply.TabIndex = 2;
            this.radioApply.TabStop = true;
            this.radioApply.Tag = "105b";
            this.radioApply.Text = "Apply the new settings without restarting";
            this.radioApply.UseVisualStyleBackColor = true;
            this.radioApply.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // radioRestart
            // 
            this.radioRestart.AutoSize = true;
            this.radioRestart.Location = new System.Drawing.Point(19, 54);
            this.radioRestart.Name = "radioRestart";
            this.radioRestart.Size = new System.Drawing.Size(321, 17);
            this.radioRestart.TabIndex = 1;
            this.radioRestart.Tag = "105c";
            this.radioRestart.Text = "Restart the computer before applying the new display setings";
            this.radioRestart.UseVisualStyleBackColor = true;
            this.radioRestart.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelInfo5
            // 
            this.labelInfo5.Location = new System.Drawing.Point(12, 17);
            this.labelInfo5.Name = "labelInfo5";
            this.labelInfo5.Size = new System.Drawing.Size(334, 31);
            this.labelInfo5.TabIndex = 0;
            this.labelInfo5.Text = "Some programs might not operate properly unless you restart the computer after c" +
                "hanging the resolution:";
            // 
            // labelSpec11
            // 
            this.labelSpec11.Location = new System.Drawing.Point(99, 507);
            this.labelSpec11.Name = "labelSpec11";
            this.labelSpec11.Size = new System.Drawing.Size(70, 13);
            this.labelSpec11.TabIndex = 3;
            this.labelSpec11.Text = "DPI Settings:";
            this.labelSpec11.Visible = false;
            // 
            // comboBoxDPI
            // 
            this.comboBoxDPI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxDPI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxDPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDPI.FormattingEnabled = true;
            this.comboBoxDPI.Items.AddRange(new object[] {
            "120 DPI",
            "96 DPI"});
            this.comboBoxDPI.Location = new System.Drawing.Point(103, 522);
            this.comboBoxDPI.Name = "comboBoxDPI";
            this.comboBoxDPI.Size = new System.Drawing.Size(161, 21);
            this.comboBoxDPI.TabIndex = 4;
            this.comboBoxDPI.Tag = "104";
            this.comboBoxDPI.Visible = false;
            this.comboBoxDPI.SelectedIndexChanged += new System.EventHandler(this.comboBoxDPI_SelectedIndexChanged);
            // 
            // groupColorQuality
            // 
            this.groupColorQuality.Controls.Add(this.pictureColorQuality);
            this.groupColorQuality.Controls.Add(this.comboBoxColorQuality);
            this.groupColorQuality.Location = new System.Drawing.Point(185, 192);
            this.groupColorQuality.Name = "groupColorQuality";
            this.groupColorQuality.Size = new System.Drawing.Size(170, 85);
            this.groupColorQuality.TabIndex = 1;
            this.groupColorQuality.TabStop = false;
            this.groupColorQuality.Text = "Color Quality";
            // 
            // pictureColorQuality
            // 
            this.pictureColorQuality.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureColorQuality.Location = new System.Drawing.Point(7, 54);
            this.pictureColorQuality.Name = "pictureColorQuality";
            this.pictureColorQuality.Size = new System.Drawing.Size(155, 15);
            this.pictureColorQuality.TabIndex = 1;
            this.pictureColorQuality.TabStop = false;
            // 
            // comboBoxColorQuality
            // 
            this.comboBoxColorQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxColorQuality.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxColorQuality.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxColorQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColorQuality.FormattingEnabled = true;
            this.comboBoxColorQuality.Items.AddRange(new object[] {
            "16 color (4 bit)",
            "256 Color (16 bit)",
            "High Color (24 bit)",
            "True Color (32 bit)"});
            this.comboBoxColorQuality.Location = new System.Drawing.Point(7, 21);
            this.comboBoxColorQuality.Name = "comboBoxColorQuality";
            this.comboBoxColorQuality.Size = new System.Drawing.Size(155, 21);
            this.comboBoxColorQuality.TabIndex = 0;
            this.comboBoxColorQuality.Tag = "S16";
            this.comboBoxColorQuality.SelectedIndexChanged += new System.EventHandler(this.comboBoxColorQuality_SelectedIndexChanged);
            // 
            // groupAdvancedSettings
            // 
            this.groupAdvancedSettings.Controls.Add(this.comboBoxRefreshRate);
            this.groupAdvancedSettings.Controls.Add(this.labelInfo4);
            this.groupAdvancedSettings.Controls.Add(this.labelSpec10);
            this.groupAdvancedSettings.Location = new System.Drawing.Point(6, 283);
            this.groupAdvancedSettings.Name = "groupAdvancedSettings";
            this.groupAdvancedSettings.Size = new System.Drawing.Size(349, 65);
            this.groupAdvancedSettings.TabIndex = 2;
            this.groupAdvancedSettings.TabStop = false;
            this.groupAdvancedSettings.Text = "Refresh Rate";
            // 
            // comboBoxRefreshRate
            // 
            this.comboBoxRefreshRate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxRefreshRate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxRefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRefreshRate.FormattingEnabled = true;
            this.comboBoxRefreshRate.Items.AddRange(new object[] {
            "60 Hz",
            "70 Hz",
            "75 Hz",
            "85 Hz",
            "100 Hz",
            "120 Hz"});
            this.comboBoxRefreshRate.Location = new System.Drawing.Point(186, 30);
            this.comboBoxRefreshRate.Name = "comboBoxRefreshRate";
            this.comboBoxRefreshRate.Size = new System.Drawing.Size(155, 21);
            this.comboBoxRefreshRate.TabIndex = 2;
            this.comboBoxRefreshRate.Tag = "S17";
            this.comboBoxRefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxRefreshRate_SelectedIndexChanged);
            // 
            // labelInfo4
            // 
            this.labelInfo4.Location = new System.Drawing.Point(12, 24);
            this.labelInfo4.Name = "labelInfo4";
            this.labelInfo4.Size = new System.Drawing.Size(161, 27);
            this.labelInfo4.TabIndex = 0;
            this.labelInfo4.Text = "Select your preferred refresh rate here.";
            // 
            // labelSpec10
            // 
            this.labelSpec10.AutoSize = true;
            this.labelSpec10.Location = new System.Drawing.Point(183, 14);
            this.labelSpec10.Name = "labelSpec10";
            this.labelSpec10.Size = new System.Drawing.Size(75, 13);
            this.labelSpec10.TabIndex = 1;
            this.labelSpec10.Text = "Refresh Rate:";
            this.labelSpec10.Click += new System.EventHandler(this.labelSpec10_Click);
            // 
            // groupScreenResolution
            // 
            this.groupScreenResolution.Controls.Add(this.labelResolution);
            this.groupScreenResolution.Controls.Add(this.labelSpec9);
            this.groupScreenResolution.Controls.Add(this.labelSpec8);
            this.groupScreenResolution.Controls.Add(this.trackBarResolution);
            this.groupScreenResolution.Location = new System.Drawing.Point(6, 192);
            this.groupScreenResolution.Name = "groupScreenResolution";
            this.groupScreenResolution.Size = new System.Drawing.Size(173, 85);
            this.groupScreenResolution.TabIndex = 0;
            this.groupScreenResolution.TabStop = false;
            this.groupScreenResolution.Text = "Screen Resolution";
            // 
            // labelResolution
            // 
            this.labelResolution.Location = new System.Drawing.Point(6, 66);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(161, 16);
            this.labelResolution.TabIndex = 3;
            this.labelResolution.Text = "1024 x 768 pixels";
            this.labelResolution.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSpec9
            // 
            this.labelSpec9.AutoSize = true;
            this.labelSpec9.Location = new System.Drawing.Point(138, 24);
            this.labelSpec9.Name = "labelSpec9";
            this.labelSpec9.Size = new System.Drawing.Size(31, 13);
            this.labelSpec9.TabIndex = 2;
            this.labelSpec9.Text = "More";
            // 
            // labelSpec8
            // 
            this.labelSpec8.AutoSize = true;
            this.labelSpec8.Location = new System.Drawing.Point(6, 24);
            this.labelSpec8.Name = "labelSpec8";
            this.labelSpec8.Size = new System.Drawing.Size(28, 13);
            this.labelSpec8.TabIndex = 0;
            this.labelSpec8.Text = "Less";
            // 
            // trackBarResolution
            // 
            this.trackBarResolution.Location = new System.Drawing.Point(32, 21);
            this.trackBarResolution.Maximum = 5;
            this.trackBarResolution.Name = "trackBarResolution";
            this.trackBarResolution.Size = new System.Drawing.Size(105, 42);
            this.trackBarResolution.TabIndex = 1;
            this.trackBarResolution.Tag = "S15";
            this.trackBarResolution.Value = 2;
            this.trackBarResolution.Scroll += new System.EventHandler(this.trackBarResolution_Scroll);
            // 
            // pictureResolution
            // 
            this.pictureResolution.Image = ((System.Drawing.Image)(resources.GetObject("pictureResolution.Image")));
            this.pictureResolution.Location = new System.Drawing.Point(82, 24);
            this.pictureResolution.Name = "pictureResolution";
            this.pictureResolution.Size = new System.Drawing.Size(178, 152);
            this.pictureResolution.TabIndex = 4;
            this.pictureResolution.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Themes (*.theme)|*.theme|All Files(*.*)|*.*";
            // 
            // openWallpaperDialog
            // 
            this.openWallpaperDialog.Filter = "Images(*.bmp,*.jpg)|*.bmp;*.jpg|Bitmap Files(*.bmp)|*.bmp|JPEG Files(*.jpg)|*.jpg|" +
                "All Files(*.*)|*.*";
            this.openWallpaperDialog.Multiselect = true;
            // 
            // openScreensaverDialog
            // 
            this.openScreensaverDialog.Filter = "Screensavers(*.scr)|*.scr|All Files(*.*)|*.scr";
            // 
            // SubModuleDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubModuleDisplay";
            this.Size = new System.Drawing.Size(381, 607);
            this.Tag = "607";
            this.Load += new System.EventHandler(this.SubModuleDisplay_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageThemes.ResumeLayout(false);
            this.groupThemes.ResumeLayout(false);
            this.groupThemes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureTheme)).EndInit();
            this.groupImported.ResumeLayout(false);
            this.groupImported.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureThemes)).EndInit();
            this.tabPageEffects.ResumeLayout(false);
            this.groupBoxEffects.ResumeLayout(false);
            this.groupBoxEffects.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPageWallpaper.ResumeLayout(false);
            this.groupBoxWallpaper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxViewWallpaper)).EndInit();
            this.groupWallpaperSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureWallpaper)).EndInit();
            this.tabPageScreensaver.ResumeLayout(false);
            this.groupScreensaver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureScreensaverView)).EndInit();
            this.groupScreensaverSettings.ResumeLayout(false);
            this.groupScreensaverSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScreensaver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureScreensaver)).EndInit();
            this.tabPageScreen.ResumeLayout(false);
            this.groupResolution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureResolutionView)).EndInit();
            this.groupCompatibility.ResumeLayout(false);
            this.groupCompatibility.PerformLayout();
            this.groupColorQuality.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureColorQuality)).EndInit();
            this.groupAdvancedSettings.ResumeLayout(false);
            this.groupAdvancedSettings.PerformLayout();
            this.groupScreenResolution.ResumeLayout(false);
            this.groupScreenResolution.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureResolution)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private bool loaded = false;
        private string imageAddress;
        private winconfig_module moduleWinConfig;
        /// <summary>
        /// Must be assigned before the control loads or LoadExtras runs. The setter caches project,
        /// database and settings, and almost every handler reads them.
        /// </summary>
        public  winconfig_module ModuleWinConfig
        {
            set
            {
                moduleWinConfig = value;
                project = moduleWinConfig.Project;
                database = moduleWinConfig.database;
                settings = moduleWinConfig.settings;
            }
            get { return moduleWinConfig; }
        }
        private project_class.Project project;
        private Database.t_database database;
        private SettingsClass.Settings settings;

        private void Check(object sender, System.EventArgs e)
        {
            // Many controls, such as the visual effect boxes, the password option and the
            // compatibility radios, are wired here and handled by the module's shared Check.
            moduleWinConfig.Check(sender, e);
        }

        public int ColorIndex
        {
            // Setting the index fires comboBoxColor_SelectedIndexChanged, which refreshes the
            // theme once the control has loaded.
            set { comboBoxColor.SelectedIndex = value; }
        }

        #region Themes

        /// <summary>
        /// Themes - Theme string
        /// </summary>
        private void UpdateTheme()
        {
            string strTheme = "";
            // The Classic style ignores the colour scheme, giving keys such as "Classic-Large".
            if (comboBoxStyle.SelectedIndex == 0)
            {
                strTheme += "XP-";
                if (comboBoxColor.SelectedIndex == 0)
                {
                    strTheme += "Blue-";
                }
                else if (comboBoxColor.SelectedIndex == 1)
                {
                    strTheme += "Silver-";
                }
                else
                {
                    strTheme += "Olive-";
                }
            }
            else
            {
                strTheme += "Classic-";
            }
            if (comboBoxFont.SelectedIndex == 0)
            {
                strTheme += "Normal";
            }
            else if (comboBoxFont.SelectedIndex == 1)
            {
                strTheme += "Large";
            }
            else
            {
                strTheme += "ExtraLarge";
            }

            pictureThemes.Image = (Image)resources.GetObject(strTheme);

            // Picture resources use dashed keys such as "XP-Blue-Normal". The registry text in
            // ResourceDataFiles uses underscores, as in "XP_Blue_Normal".
            strTheme = strTheme.Replace('-', '_');

            // Creates Themes Folder (in case it doesn't exist)
            string destination = settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Resources\\Themes\\";
            // The Themes folder is created on every update so that buttonImport_Click can copy
            // into it.
            if (!System.IO.Directory.Exists(destination))
            {
                System.IO.Directory.CreateDirectory(destination);
            }

            // themeReg is only recorded once the control has loaded. Earlier calls only refresh
            // the picture and folder.
            if (loaded)
            {
                project.winConfigSettings.themeReg = (string)rest.GetObject(strTheme);
            }
        }

        /// <summary>
        /// Themes - Style Change
        /// </summary>
        private void comboBoxStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A colour scheme only applies to the XP style.
            comboBoxColor.Enabled = (comboBoxStyle.SelectedIndex == 0);
            //XP Styles
            if (!DesignMode && loaded)
            {
                UpdateTheme();
            }
        }

        /// <summary>
        /// Themes - Customize Radio
        /// </summary>
        private void radioCustomize_CheckedChanged(object sender, EventArgs e)
        {
            // Resets the working colour to the default background.
            myColor = Color.FromArgb(0, 78, 152);
            comboBoxColor.Enabled = radioCustomize.Checked;
            comboBoxStyle.Enabled = radioCustomize.Checked;
            comboBoxFont.Enabled = radioCustomize.Checked;
            buttonImport.Enabled = !radioCustomize.Checked;
            groupImported.Enabled = !radioCustomize.Checked;

            UpdateTheme();
        }
        #endregion

        #region Effects

        private void checkBoxTransition_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxEffects.Enabled = checkBoxTransition.Checked;
            // Turning transitions off unchecks the six animation boxes it governs. It moves the
            // group to Custom unless Best Performance is active, and writes tags 98 and 98X as
            // false.
            if (!checkBoxTransition.Checked)
            {
                checkBoxAnimate.Checked = false;
                checkBoxFadeMenus.Checked = false;
                checkBoxSlideTooltips.Checked = false;
                checkBoxSlideMenus.Checked = false;
                checkBoxSlideCombo.Checked = false;
                checkBoxSmoothScrollListBoxes.Checked = false;
                if (!radioBestPerformance.Checked)
                {
                    radioCustom.Checked = true;
                }
                // Tag 98
                Database.Registry reg = database.configRegistry.FindByID("98");
                project.configRegistryFile.ProcessBitBastard("BB" + reg.BbIndex, reg.CypherIndex, reg.PropertyIndex, reg.OriginalReg, false);
                reg = database.configRegistry.FindByID("98X");
                project.configRegistryFile.ProcessBitBastard("BB" + reg.BbIndex, reg.CypherIndex, reg.PropertyIndex, reg.OriginalReg, false);
            }
            else
            {
                // Turning transitions back on reapplies the effect currently selected in the combo
                // box.
                comboBoxEffects_SelectedIndexChanged(sender, e);
            }
        }

        private void checkBoxSmooth_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxSmooth.Enabled = checkBoxSmooth.Checked;
            // Smooth-edges in the panel mirrors this box so the two cannot disagree.
            checkBoxSmoothEdges.Checked = checkBoxSmooth.Checked;
        }

        private void radioBestAppearance_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBestAppearance.Checked)
            {
                // The foreach casts every child of panel1 to CheckBox, so adding any other kind of
                // control to panel1 throws InvalidCastException here and in the two other preset
                // handlers. Each Checked change fires that box's own handler, which forwards to
                // the module's Check or writes its registry bit.
                foreach (CheckBox check in panel1.Controls)
                {
                    check.Checked = true;
                    check.Enabled = false;
                }
                checkBoxTransition.Checked = true;
                // radioBestAppearance is already checked at this point, so the fade preset that
                // this selection triggers does not switch the group over to Custom.
                comboBoxEffects.SelectedIndex = 0;
                checkBoxTransition.Enabled = false;
                comboBoxEffects.Enabled = false;
                checkBoxSmooth.Checked = true;
                checkBoxSmooth.Enabled = false;
                comboBoxSmooth.Enabled = false;
            }
            Check(sender, e);
        }

        private void radioBestPerformance_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBestPerformance.Checked)
            {
                foreach (CheckBox check in panel1.Controls)
                {
                    check.Checked = false;
                    check.Enabled = false;
                }
                // Unchecking the transition box runs its handler. That handler leaves radioCustom
                // alone because radioBestPerformance is already checked.
                checkBoxTransition.Checked = false;
                checkBoxTransition.Enabled = false;
                comboBoxEffects.Enabled = false;
                checkBoxSmooth.Checked = false;
                checkBoxSmooth.Enabled = false;
                comboBoxSmooth.Enabled = false;
            }
            Check(sender, e);
        }

        private void SubModuleDisplay_Load(object sender, EventArgs e)
        {
            if (!loaded && !DesignMode)
            {
                // Set first so that UpdateTheme records themeReg. The lists must be loaded before
                // the saved indices below are applied to them.
                loaded = true;
                UpdateTheme();
                LoadWallpapers();
                LoadScreensavers();
                ViewWallpaper("");
                // The first load of a project seeds the default background colour once. Later
                // loads keep the saved colour.
                if (project.winConfigSettings.colorInitialized == false)
                {
                    project.winConfigSettings.backgroundColor = Color.FromArgb(0, 78, 152);
                    project.winConfigSettings.colorInitialized = true;
                }
                myColor = project.winConfigSettings.backgroundColor;
                pictureBoxViewWallpaper.BackColor = myColor;
                listBoxScreensavers.SelectedIndex = project.winConfigSettings.screensaverIndex;
                // Throws if the saved wallpaper index is past the end of the list that was just
                // loaded.
                listViewWallpapers.Items[project.winConfigSettings.wallpaperIndex].Selected = true;
                // trackBarResolution.Value indexes resX and resY directly.
                labelResolution.Text = resX[trackBarResolution.Value].ToString() + " x " + resY[trackBarResolution.Value].ToString() + " " + LocalizationManager.GetString("smDis_Pixels");
            }
        }

        private void comboBoxColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!DesignMode && loaded)
            {
                UpdateTheme();
            }
        }

        private void comboBoxFont_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!DesignMode && loaded)
            {
                UpdateTheme();
            }
        }

        private void radioCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (radioCustom.Checked)
            {
                foreach (CheckBox check in panel1.Controls)
                {
                    check.Enabled = true;
                }
                checkBoxTransition.Enabled = true;
                if (checkBoxTransition.Checked)
                {
                    comboBoxEffects.Enabled = true;
                }
                checkBoxSmooth.Enabled = true;
                if (checkBoxSmooth.Checked)
                {
                    comboBoxSmooth.Enabled = true;
                }
            }
            Check(sender, e);
        }

        private bool initialized = false;
        private void comboBoxEffects_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DesignMode && initialized == true)
            {
                // Index 0 is the fade effect: all six animation boxes on and tags 98/98X written
                // true. Best Appearance keeps its own radio; any other state becomes Custom.
                if (comboBoxEffects.SelectedIndex == 0)
                {
                    checkBoxAnimate.Checked = true;
                    checkBoxFadeMenus.Checked = true;
                    checkBoxSlideTooltips.Checked = true;
                    checkBoxSlideMenus.Checked = true;
                    checkBoxSlideCombo.Checked = true;
                    checkBoxSmoothScrollListBoxes.Checked = true;
                    if (!radioBestAppearance.Checked)
                    {
                        radioCustom.Checked = true;
                    }
                    // Tag 98
                    Database.Registry reg = database.configRegistry.FindByID("98");
                    project.configRegistryFile.ProcessBitBastard("BB" + reg.BbIndex, reg.CypherIndex, reg.PropertyIndex, reg.OriginalReg, true);
                    reg = database.configRegistry.FindByID("98X");
                    project.configRegistryFile.ProcessBitBastard("BB" + reg.BbIndex, reg.CypherIndex, reg.PropertyIndex, reg.OriginalReg, true);
                    return;
                }

                // The scroll effect turns fade-out of menu items off, writes 98/98X as false and
                // always switches to Custom.
                checkBoxAnimate.Checked = true;
                checkBoxFadeMenus.Checked = false;
                checkBoxSlideTooltips.Checked = true;
                checkBoxSlideMenus.Checked = true;
                checkBoxSlideCombo.Checked = true;
                checkBoxSmoothScrollListBoxes.Checked = true;
                radioCustom.Checked = true;
                // Tag 98
                Database.Registry reg2 = database.configRegistry.FindByID("98");
                project.configRegistryFile.ProcessBitBastard("BB" + reg2.BbIndex, reg2.CypherIndex, reg2.PropertyIndex, reg2.OriginalReg, false);
                reg2 = database.configRegistry.FindByID("98X");
                project.configRegistryFile.ProcessBitBastard("BB" + reg2.BbIndex, reg2.CypherIndex, reg2.PropertyIndex, reg2.OriginalReg, false);
            }
        }

        private void comboBoxSmooth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DesignMode && initialized == true)
            {
                // Standard writes TrueReg for this control's tag and Clear Type writes FalseReg.
                if (comboBoxSmooth.SelectedIndex == 0)
                {
                    Database.Registry reg = database.configRegistry.FindByID(comboBoxSmooth.Tag.ToString());
                    project.configRegistryFile.ProcessRegular(reg.Id, reg.TrueReg);
                    return;
                }

                Database.Registry reg2 = database.configRegistry.FindByID(comboBoxSmooth.Tag.ToString());
                project.configRegistryFile.ProcessRegular(reg2.Id, reg2.FalseReg);
            }
        }
        #endregion

        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                labelTheme.Text = openFileDialog.FileName;
                // Paths longer than 55 characters keep only their last 55, prefixed with "...". A
                // 70-character path loses its first 15.
                if (labelTheme.Text.Length > 55)
                {
                    labelTheme.Text = "..." + labelTheme.Text.Remove(0, labelTheme.Text.Length - 55);
                }
                string destination = settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Resources\\Themes\\";
                // Any earlier import is overwritten, since the copy always lands as mytheme.theme.
                System.IO.File.Copy(openFileDialog.FileName, destination + "mytheme.theme", true);
                if (System.IO.File.Exists(destination + "mytheme.theme"))
                {
                    // Clears attributes such as read-only that File.Copy brings over from the
                    // source.
                    System.IO.File.SetAttributes(destination + "mytheme.theme", FileAttributes.Normal);
                }
            }
        }

        /// <summary>
        /// Load Wallpapers
        /// </summary>
        private void LoadWallpapers()
        {
            // Index 0 is always the empty "None" entry, so wallpapers stays index-aligned with
            // listViewWallpapers, whose first item is "None".
            wallpapers.Clear();
            wallpapers.Add("");
            listViewWallpapers.Items.Clear();
            listViewWallpapers.Items.Add(LocalizationManager.GetString("smDis_None"), 0);
            string[] files = new string[0];
            if (System.IO.Directory.Exists(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Web"))
            {
                files = System.IO.Directory.GetFileSystemEntries(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Web");
            }
            foreach (string file in files)
            {
                string exts = System.IO.Path.GetExtension(file).ToLower();
                if (exts == ".jpg" || exts == ".bmp")
                {
                    wallpapers.Add(file);
                    // The image list index selects the icon: 0 for none, 1 for bmp, 2 for jpg.
                    if (exts == ".bmp")
                    {
                        listViewWallpapers.Items.Add(System.IO.Path.GetFileNameWithoutExtension(file), 1);
                    }
                    else
                    {
                        listViewWallpapers.Items.Add(System.IO.Path.GetFileNameWithoutExtension(file), 2);
                    }
                }
            }
        }

        /// <summary>
        /// Wallpaper - View Wallpaper
        /// </summary>
        private void ViewWallpaper(string filename)
        {
            if (filename == "")
            {
                // The empty path is the "None" entry. It clears the preview and skips the position
                // update.
                pictureBoxViewWallpaper.BackgroundImage = null;
                return;
            }
            try
            {
                Bitmap bmp = new Bitmap(System.IO.Path.GetFullPath(filename));
                // ErrorImage holds the full-size source for the position preview. If loading
                // fails, the previous image stays there and is shown instead.
                pictureBoxViewWallpaper.ErrorImage = bmp;
            }
            catch
            {
            }
            comboBoxPosition_SelectedIndexChanged(null, null);
        }

        private void buttonUnpack_Click(object sender, EventArgs e)
        {
            LoadWallpapers();
        }

        private void buttonBrowseWallpaper_Click(object sender, EventArgs e)
        {
            if (openWallpaperDialog.ShowDialog() == DialogResult.OK)
            {
                int errors = 0;
                foreach (string filename in openWallpaperDialog.FileNames)
                {
                    // LoadWallpapers lists only .jpg and .bmp files, so any other file is skipped.
                    if (System.IO.Path.GetExtension(filename).ToLower() != ".jpg" && System.IO.Path.GetExtension(filename).ToLower() != ".bmp")
                    {
                        continue;
                    }
                    if (!System.IO.Directory.Exists(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Web\\"))
                    {
                        System.IO.Directory.CreateDirectory(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Web\\");
                    }
                    // A file name already in the Web folder is reported and skipped rather than
                    // overwritten.
                    if (System.IO.File.Exists(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Web\\" + System.IO.Path.GetFileName(filename)))
                    {
                        MessageBox.Show(LocalizationManager.GetString("smDis_WallpaperThere", new object[] { System.IO.Path.GetFileName(filename) }), LocalizationManager.GetString("GeneralInformationTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        errors++;
                        continue;
                    }
                    System.IO.File.Copy(filename, settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Web\\" + System.IO.Path.GetFileName(filename), true);
                    System.IO.File.SetAttributes(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Web\\" + System.IO.Path.GetFileName(filename), FileAttributes.Normal);
                    System.IO.FileInfo progInfo = new System.IO.FileInfo(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\Web\\" + System.IO.Path.GetFileName(filename));
                    // Counts the copied size towards the project's added wallpaper total.
                    project.miscFiles.SizeAddedWallpapers += progInfo.Length;
                    LoadWallpapers();
                    listViewWallpapers.SelectedItems.Clear();
                    // The list is rebuilt for each file, so the new entry is located by its file
                    // name.
                    listViewWallpapers.Items[wallpapers.FindIndex(delegate(string w) { return System.IO.Path.GetFileName(w) == System.IO.Path.GetFileName(filename); })].Selected = true;
                }
            }
        }

        public void SwitchWallpaper()
        {
        }

        private void listViewWallpapers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewWallpapers.SelectedIndices.Count > 0)
            {
                imageAddress = wallpapers[listViewWallpapers.SelectedIndices[0]];
                ViewWallpaper(imageAddress);
                // Position settings only apply when an actual wallpaper, not "None", is selected.
                comboBoxPosition.Enabled = (listViewWallpapers.SelectedIndices[0] != 0);
                labelSpec4.Enabled = (listViewWallpapers.SelectedIndices[0] != 0);
                project.winConfigSettings.wallpaperIndex = listViewWallpapers.SelectedIndices[0];
                project.winConfigSettings.wallpaperName = System.IO.Path.GetFileName(imageAddress);
            }
        }

        private void comboBoxPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DesignMode && initialized == true)
            {
                Database.Registry reg;
                if (comboBoxPosition.SelectedIndex == 0)
                {
                    reg = database.configRegistry.FindByID(comboBoxPosition.Tag.ToString() + "a");
                    pictureBoxViewWallpaper.BackgroundImageLayout = ImageLayout.Center;
                    // Centre and tile previews scale the image to one seventh of its size. For
                    // example, 1024 x 768 becomes 146 x 109, roughly fitting the 152 x 113 preview
                    // as a screen would.
                    pictureBoxViewWallpaper.BackgroundImage = new Bitmap(pictureBoxViewWallpaper.ErrorImage, pictureBoxViewWallpaper.ErrorImage.Width / 7, pictureBoxViewWallpaper.ErrorImage.Height / 7);
                }
                else if (comboBoxPosition.SelectedIndex == 1)
                {
                    reg = database.configRegistry.FindByID(comboBoxPosition.Tag.ToString() + "b");
                    pictureBoxViewWallpaper.BackgroundImageLayout = ImageLayout.Tile;
                    pictureBoxViewWallpaper.BackgroundImage = new Bitmap(pictureBoxViewWallpaper.ErrorImage, pictureBoxViewWallpaper.ErrorImage.Width / 7, pictureBoxViewWallpaper.ErrorImage.Height / 7);
                }
                else
                {
                    reg = database.configRegistry.FindByID(comboBoxPosition.Tag.ToString() + "c");
                    pictureBoxViewWallpaper.BackgroundImageLayout = ImageLayout.Stretch;
                    // Stretch uses the full image and lets the layout scale it to the box.
                    pictureBoxViewWallpaper.BackgroundImage = pictureBoxViewWallpaper.ErrorImage;
                }
                // The ids end in a, b or c, one per position. Dropping the last character stores
                // all three under one shared id, so only the latest position stays recorded.
                project.configRegistryFile.ProcessRegular(reg.Id.Substring(0, reg.Id.Length - 1), reg.TrueReg);
            }
        }

        private void buttonBrowseColor_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                project.winConfigSettings.backgroundColor = colorDialog.Color;
                myColor = colorDialog.Color;
                pictureBoxViewWallpaper.BackColor = myColor;
                Database.Registry reg = database.configRegistry.FindByID(buttonBrowseColor.Tag.ToString());
                // The chosen colour is written as a quoted "R G B" triple after TrueReg minus its
                // last two characters.
                project.configRegistryFile.ProcessRegular(reg.Id, reg.TrueReg.Substring(0, reg.TrueReg.Length - 2) + "\"" + myColor.R + " " + myColor.G + " " + myColor.B + "\"");
            }
        }

        private void LoadScreensavers()
        {
            screensavers.Clear();
            // The empty first entry pairs with the "None" display name added to screenList below.
            screensavers.Add("");
            listBoxScreensavers.Items.Clear();
            string[] files = new string[0];
            if (System.IO.Directory.Exists(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32"))
            {
               files = System.IO.Directory.GetFileSystemEntries(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32");
            }
            List<string> screenList = new List<string>();
            screenList.Add(LocalizationManager.GetString("smDis_None"));
            foreach (string file in files)
            {
                string exts = System.IO.Path.GetExtension(file);
                if (exts.ToLower() == ".scr")
                {
                    screensavers.Add(file);
                    // Falls back to the bare file name when the database has no display name for
                    // this file.
                    string disName = database.screensavers.GetSecondPair(System.IO.Path.GetFileNameWithoutExtension(file));
                    if (disName == null)
                    {
                        disName = System.IO.Path.GetFileNameWithoutExtension(file);
                    }
                    screenList.Add(disName);
                }
            }
            // Bubble sort on display names below "None". The screensavers list swaps in step with screenList,
            // so a position in the list box keeps pointing at the matching file path.
            for (int i = 0; i < screenList.Count; i++)
            {
                for (int j = 1; j < screenList.Count - 1; j++)
                {
                    if (string.Compare(screenList[j], screenList[j + 1]) > 0)
                    {
                        string temp = screenList[j];
                        screenList[j] = screenList[j + 1];
                        screenList[j + 1] = temp;
                        temp = screensavers[j];
                        screensavers[j] = screensavers[j + 1];
                        screensavers[j + 1] = temp;
                    }
                }
            }
            foreach (string screensaver in screenList)
            {
                listBoxScreensavers.Items.Add(screensaver);
            }
        }

        /// <summary>
        /// Screensaver - Add Button
        /// </summary>
        private void buttonAddScreensaver_Click(object sender, EventArgs e)
        {
            if (openScreensaverDialog.ShowDialog() == DialogResult.OK)
            {
                int errors = 0;
                foreach (string filename in openScreensaverDialog.FileNames)
                {
                    if (!System.IO.Directory.Exists(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32\\"))
                    {
                        System.IO.Directory.CreateDirectory(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32\\");
                    }
                    // An existing screensaver with the same name is overwritten, so its size is
                    // taken off the total first.
                    if (System.IO.File.Exists(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32\\" + System.IO.Path.GetFileName(filename)))
                    {
                        project.miscFiles.SizeAddedScreensavers -= new System.IO.FileInfo(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32\\" + System.IO.Path.GetFileName(filename)).Length;
                    }
                    System.IO.File.Copy(filename, settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32\\" + System.IO.Path.GetFileName(filename), true);
                    System.IO.FileInfo progInfo = new System.IO.FileInfo(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32\\" + System.IO.Path.GetFileName(filename));
                    project.miscFiles.SizeAddedScreensavers += progInfo.Length;
                    LoadScreensavers();
                    listBoxScreensavers.SelectedItems.Clear();
                    // Selects the new file by full path, because sorting may have moved it.
                    listBoxScreensavers.SelectedIndex = screensavers.IndexOf(System.IO.Path.Combine(settings.ProjectFolder + "\\" + project.Name + "\\Burn\\$OEM$\\$$\\System32", System.IO.Path.GetFileName(filename)));
                    errors++;
                }
            }
        }

        /// <summary>
        /// Screensaver - Selection Changed
        /// </summary>
        private void listBoxScreensavers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxScreensavers.SelectedIndex != -1)
            {
                Database.Registry reg = database.configRegistry.FindByID("83");
                if (listBoxScreensavers.SelectedIndex == 0)
                {
                    // Index 0 is "None". TrueReg is cut by two characters and "-" is appended
                    // instead of a path.
                    project.configRegistryFile.ProcessRegular(reg.Id, reg.TrueReg.Substring(0, reg.TrueReg.Length - 2) + "-");
                }
                else
                {
                    // The verbatim string keeps the doubled backslashes literally in the written
                    // value. Only the file name comes from the chosen entry.
                    project.configRegistryFile.ProcessRegular(reg.Id, reg.TrueReg.Substring(0, reg.TrueReg.Length - 2) + "\"" + @"C:\\WINDOWS\\System32\\" + System.IO.Path.GetFileNameWithoutExtension(screensavers[listBoxScreensavers.SelectedIndex]) + ".scr" + "\"");
                }
                // Preview images are keyed by the display name shown in the list.
                pictureScreensaverView.Image = (Image)resources.GetObject(listBoxScreensavers.SelectedItem.ToString());
                // Password, preview and wait settings only make sense with a screensaver selected.
                checkPasswordProtect.Enabled = (listBoxScreensavers.SelectedIndex != 0);
                buttonPreviewScreensaver.Enabled = (listBoxScreensavers.SelectedIndex != 0);
                numericUpDownScreensaver.Enabled = (listBoxScreensavers.SelectedIndex != 0);
                labelSpec6.Enabled = (listBoxScreensavers.SelectedIndex != 0);
                labelSpec7.Enabled = (listBoxScreensavers.SelectedIndex != 0);
                project.winConfigSettings.screensaverIndex = listBoxScreensavers.SelectedIndex;
            }
        }

        private void numericUpDownScreensaver_ValueChanged(object sender, EventArgs e)
        {
            // Tag 84
            Database.Registry reg = database.configRegistry.FindByID("84");
            // Minutes are converted to seconds, for example a wait of 10 writes "600".
            project.configRegistryFile.ProcessRegular(reg.Id, reg.TrueReg.Substring(0, reg.TrueReg.Length - 2) + "\"" + (numericUpDownScreensaver.Value * new decimal(60)).ToString() + "\"");
        }

        private void buttonPreviewScreensaver_Click(object sender, EventArgs e)
        {
            if (listBoxScreensavers.SelectedIndex != 0)
            {
                try
                {
                    // Launch failures are ignored, so a missing or unrunnable file simply shows
                    // nothing.
                    System.Diagnostics.Process.Start(screensavers[listBoxScreensavers.SelectedIndex]);
                }
                catch
                {
                    //Do Nothing
                }
            }
        }

        /// <summary>
        /// Screen Resolution
        /// </summary>
        private void comboBoxDPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DesignMode && initialized == true)
            {
                if (comboBoxDPI.SelectedIndex == 0)
                {
                    // Tag 104A
                    Database.Registry reg = database.configRegistry.FindByID("104a");
                    // Both DPI choices are written under the single id "104", so each choice
                    // replaces the other.
                    project.configRegistryFile.ProcessRegular("104", reg.TrueReg);
                }
                if (comboBoxDPI.SelectedIndex == 1)
                {
                    // Tag 104B
                    Database.Registry reg = database.configRegistry.FindByID("104b");
                    project.configRegistryFile.ProcessRegular("104", reg.TrueReg);
                }
            }
        }

        private void trackBarResolution_Scroll(object sender, EventArgs e)
        {
            // Value runs 0 to 5 (the track bar Maximum), matching the six entries in resX and
            // resY. The default 2 gives 1024 x 768.
            labelResolution.Text = resX[trackBarResolution.Value].ToString() + " x " + resY[trackBarResolution.Value].ToString() + " " + LocalizationManager.GetString("smDis_Pixels");
            project.displaySettings.ResolutionX = resX[trackBarResolution.Value];
            project.displaySettings.ResolutionY = resY[trackBarResolution.Value];
            // Preview images are keyed by width, for example "1280".
            pictureResolutionView.Image = (Image)resources.GetObject(resX[trackBarResolution.Value].ToString());
        }
       
        private void comboBoxRefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRefreshRate.SelectedIndex != -1 && loaded == true)
            {
                // Strips the three-character " Hz" suffix, so "85 Hz" becomes 85. Every item must
                // end in such a suffix.
                project.displaySettings.Frequency = Convert.ToInt32(comboBoxRefreshRate.Items[comboBoxRefreshRate.SelectedIndex].ToString().Substring(0, comboBoxRefreshRate.Items[comboBoxRefreshRate.SelectedIndex].ToString().Length - 3));
            }
        }

        private void comboBoxColorQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxColorQuality.SelectedIndex != -1 && initialized == true)
            {
                string strFileName = comboBoxColorQuality.Items[comboBoxColorQuality.SelectedIndex].ToString();
                // Takes the text between "(" and the next space. "True Color (32 bit)" yields
                // "32", which is both the image key and the colour depth.
                strFileName = strFileName.Substring(strFileName.IndexOf("(") + 1);
                strFileName = strFileName.Remove(strFileName.IndexOf(" "));
                pictureColorQuality.Image = (Image)resources.GetObject(strFileName);
                project.displaySettings.Colors = Convert.ToInt32(strFileName);
            }
        }

        private void checkBoxHideUnderlinedLetters_CheckedChanged(object sender, EventArgs e)
        {
            // Tag 103
            Database.Registry reg = database.configRegistry.FindByID(((CheckBox)sender).Tag.ToString());
            // The bit is written as the inverse of the check state.
            project.configRegistryFile.ProcessBitBastard("BB" + reg.BbIndex, reg.CypherIndex, reg.PropertyIndex, reg.OriginalReg, !((CheckBox)sender).Checked);
        }

        private void checkBoxSlideTooltips_CheckedChanged(object sender, EventArgs e)
        {
            Database.Registry reg = database.configRegistry.FindByID(((CheckBox)sender).Tag.ToString());
            project.configRegistryFile.ProcessBitBastard("BB" + reg.BbIndex, reg.CypherIndex, reg.PropertyIndex, reg.OriginalReg, ((CheckBox)sender).Checked);
        }

        private void labelSpec10_Click(object sender, EventArgs e)
        {

        }
    }
}
