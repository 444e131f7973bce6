/*
 * Declares the main window's state: menu items, file and folder dialogs, picture-box artwork and
 * buttons, project detail labels, embedded module controls, tool modules, timers and a background
 * worker. It also holds plain fields for sizes, byte counts, pointer positions, a password string
 * and import names. It imports the Win32 RegisterWindowMessage function and overrides Dispose so
 * the form's component container is released along with the form. Every field is private and
 * starts at its default value (null for references, zero for numbers, false for flags) until other
 * code assigns it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Resources;
using System.Threading;
using System.Runtime.InteropServices;
using PritaTia.UIlibrary;
using PritaTia.Rss.RssControl;
using SettingsClass;
using project_class;
using Database;
using PritaTia.SSpacker;

namespace EvdaDex
{
	public partial class evdadex_form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds components owned by the form that are not child controls; it can stay null, which
		/// is why Dispose checks it before releasing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem modulesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem windowsSetupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem servicePacksHotfixesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem driversToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem applicationsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem windowsConfigurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tweakingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem buildProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.PictureBox pictureHorizontalLeft;
		private System.Windows.Forms.PictureBox pictureHorizontalRight;
		private System.Windows.Forms.PictureBox pictureHorizontalCenter;
		private System.Windows.Forms.PictureBox pictureVerticalBottom;
		private System.Windows.Forms.PictureBox pictureVerticalMiddle;
		private System.Windows.Forms.PictureBox pictureVerticalTop;
		private System.Windows.Forms.PictureBox pictureButtonWinSetup;



		private System.Windows.Forms.PictureBox pictureButtonBuild;

		
		private System.Windows.Forms.PictureBox pictureButtonTweaks;



		private System.Windows.Forms.PictureBox pictureButtonWinconfig;

		
		private System.Windows.Forms.PictureBox pictureButtonApps;

	
		private System.Windows.Forms.PictureBox pictureButtonDrivers;

		
		private System.Windows.Forms.PictureBox pictureButtonSPHotfix;



		private System.Windows.Forms.PictureBox pictureButtonAdvanced;



        private System.Windows.Forms.PictureBox pictureBoxRegistered;
        private System.Windows.Forms.PictureBox pictureSideButtonProjects;


        private System.Windows.Forms.PictureBox pictureSideButtonTools;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Panel panelProjects;
        private System.Windows.Forms.Panel panelWelcome;
        private ProjectsList projectsList;
        private System.Windows.Forms.Label labelAllProjects;
        private System.Windows.Forms.Label labelProjectInformation;
        private System.Windows.Forms.PictureBox pictureBoxSeparator;
        private System.Windows.Forms.PictureBox pictureLeftUp;
        private System.Windows.Forms.PictureBox pictureProjectsHorizontalTop;        
        private System.Windows.Forms.PictureBox pictureRightUp;
        private System.Windows.Forms.PictureBox pictureProjectsVerticalRight;
        private System.Windows.Forms.PictureBox pictureProjectsVerticalLeft;
        private System.Windows.Forms.PictureBox pictureRightDown;
        private System.Windows.Forms.PictureBox pictureLeftDown;
        private System.Windows.Forms.PictureBox pictureProjectsHorizontalBottom;
        private System.Windows.Forms.Label labelProjectDescription;
        private System.Windows.Forms.Label labelProjectCreated;
        private System.Windows.Forms.Label labelProjectSize;
        private System.Windows.Forms.Label labelProjectLastChange;
        private System.Windows.Forms.Label labelProjectDescriptionValue;
        private System.Windows.Forms.Label labelProjectLastChangeValue;
        private System.Windows.Forms.Label labelProjectCreatedValue;
        private System.Windows.Forms.Label labelProjectSizeValue;

        /// <summary>
        /// These are long rather than int, so a value above int's limit of 2,147,483,647 (for
        /// example 3,221,225,472) is stored without overflow.
        /// </summary>
        private long sizeDotNet;
        private long sizeEngine;

        /// <summary>
        /// Both start at zero, so any comparison against a new pointer position made before the
        /// first assignment measures from (0, 0).
        /// </summary>
        private int mouseX, mouseY;
        /// <summary>
        /// Starts false and sideMoves starts at 0; code that reads them before setting them gets
        /// those defaults.
        /// </summary>
        private bool lastMove;
        private int sideMoves;

        /// <summary>
        /// Null until assigned, so code reading it before a project name is stored must handle
        /// null.
        /// </summary>
        private string selectedProjectName;
        
        private project_class.Project project;
        private SettingsClass.Settings settings;
        private PritaTia.UIlibrary.ProgressForm progressForm;
        private Label labelProject;
        private Label labelSpec;

        /// <summary>
        /// All three start at zero, and long keeps totals above 2 GB exact: 3,221,225,472 of
        /// 4,294,967,296 bytes is 75 percent, a count int could not hold. Any ratio such as
        /// bytesProcessed * 100 / bytesAll must guard against bytesAll still being zero, or integer
        /// division throws DivideByZeroException.
        /// </summary>
        private long bytesAll;
        private long bytesProcessed;
        private long bytesCurrentFile;
        
        /// <summary>
        /// Null until assigned; as a .NET string it is immutable, so its contents stay in memory
        /// until garbage collected.
        /// </summary>
        private string encryptingPassword;
        
        private PictureBox pictureBox2;
        private Button buttonDelete;
        private Button buttonNew;
        private Button buttonOpen;
        private Panel panelTools;
        private PictureBox pictureBox3;
        private PictureBox pictureBox13;
        private PictureBox pictureBox4;
        /// <summary>
        /// These three fields have the same PictureBox type as the buttons above, so one can hold a
        /// reference to any of those buttons; each is null until assigned.
        /// </summary>
        private System.Windows.Forms.PictureBox selectedModulePicture;
        private PictureBox pictureSideButtonSingleProject;
        private System.Windows.Forms.PictureBox selectedGroupPicture;
        private System.Windows.Forms.PictureBox selectedToolPicture;
        private ToolStripMenuItem closeToolStripMenuItem;
        private Label labelClose;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread, so its handler can touch controls
        /// directly, but a long handler blocks the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timerAutosave;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread, so work there must not touch
        /// controls directly. ProgressChanged and RunWorkerCompleted are raised on the thread that
        /// called RunWorkerAsync; that is the UI thread when it is started from the form.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerAutosave;
        private PictureBox pictureToolsUpdate;
        private ToolStripMenuItem openFromCDToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem exportStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem evdaDexUpdateToolStripMenuItem;
        private ToolStripMenuItem servicePackSlipstreamerToolStripMenuItem;
        private ToolStripMenuItem dataPreserverToolStripMenuItem;
        private ToolStripMenuItem driverPackCreatorToolStripMenuItem;
        private OpenFileDialog importProjectDialog;
        private SaveFileDialog exportProjectDialog;
        /// <summary>
        /// Like timerAutosave, this and timerGesture tick on the UI thread, so their handlers run
        /// one at a time with the other UI events.
        /// </summary>
        private System.Windows.Forms.Timer timerGeneral;
        private windows_setup_module windows_setup_module1;
        private sp_hotfix_module sp_hotfix_module1;
        private drivers_module drivers_module1;
        private applications_module applications_module1;
        private BuildModule build_module1;
        private reports_module reports_module1; 
        private winconfig_module winconfig_module1; 
        private tweaking_module tweaking_module1;
        private PictureBox pictureToolsSlipstreamer;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private PictureBox pictureToolsDriverPackCreator;
        private PictureBox pictureToolsDataPreserver;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureToolsIsoBurner;
        private PictureBox pictureBox10;
        private ToolStripMenuItem iSOBurnerToolStripMenuItem;
        private PritaTia.Rss.RssControl.RssControl rssControl;
        private Panel panel2;
        private PictureBox pictureBox16;
        private PictureBox pictureBox15;
        private PictureBox pictureBox14;
        private PictureBox pictureBox12;
        private PictureBox pictureBox11;
        private PictureBox pictureBox9;
        private PictureBox pictureBox18;
        private PictureBox pictureBox17;
        private PictureBox pictureToolsPlayStudio;
        private PictureBox picturePlayStudioInactive;
        private ToolStripMenuItem playStudioToolStripMenuItem;
        private System.Windows.Forms.Timer timerGesture;
        private PictureBox pictureButtonDataPreserver;
        private PictureBox pictureBox19;
        private ToolStripMenuItem projectDataPreserverToolStripMenuItem;
        private Label newsLabel;
        private ToolStripMenuItem cleanUpToolStripMenuItem;
        private ToolStripMenuItem registrationToolStripMenuItem;
        private PictureBox pictureBoxTrial;
        private Button buttonRename;
        private Button buttonExport;
        private advanced_config_module advanced_config_module1;
        private UpdateModule toolModuleUpdate;
        private ToolModuleSlipStreamer toolModuleSlipstreamer;
        private DriverPackCreator toolModuleDriverPackCreator;
        /// <summary>
        /// This field has the same BuildModule type as build_module1, and toolModuleDataPreserver
        /// shares BackupModule with data_preserver_module1, so a change to either class affects
        /// both places where it is embedded.
        /// </summary>
        private BuildModule toolModuleIsoBurner;
        private ToolModulePlayStudio toolModulePlayStudio;
        private BackupModule toolModuleDataPreserver; 
        private PictureBox pictureBoxCorporate;
        private BackupModule data_preserver_module1;
        private Button button1;
        private ToolStripMenuItem homepageToolStripMenuItem;
        /// <summary>
        /// These four strings start as null and keep their values between calls until reassigned,
        /// so stale names from an earlier import remain unless they are overwritten.
        /// </summary>
        private string importingOriginalProjectName;
        private string importingNewProjectName;
        private string fileToImport;
        private string projectFileNameToImport;

        /// <summary>
        /// RegisterWindowMessage returns the same message number in every process that registers
        /// the same string, or zero on failure. SetLastError = true lets Marshal.GetLastWin32Error
        /// report why the call failed, and CharSet.Auto selects the Unicode entry point on current
        /// Windows.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint RegisterWindowMessage(String lpString);

        /// <summary>
        /// The disposing flag is true when called through Dispose() and false when called from the
        /// finalizer; managed components may only be released in the first case.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components can be null when the form owns no non-control components, so calling
				// Dispose on it without this check would throw NullReferenceException.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called on both paths so the base Form releases its window handle and child controls
			// whether disposal is explicit or comes from finalization.
			base.Dispose( disposing );
		}


	}
}
