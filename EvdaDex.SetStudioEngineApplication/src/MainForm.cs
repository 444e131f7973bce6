using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaDex.SetStudioEngine;
using EvdaDex.SetStudioEngine.Additional;
using System.Runtime.InteropServices;
using PritaTia.UIlibrary;
using System.IO;
using EvdaDex.SetStudioEngine.Win32;
using System.Security.AccessControl;
using System.Security.Principal;
using EvdaDex.SetStudioEngine.Logging;
using System.Threading;
using System.ComponentModel;

namespace EvdaDex.SetStudioEngineApplication {
    public static class Win32 {
        [DllImport("uxtheme", ExactSpelling = true, CharSet = CharSet.Unicode)]
        extern static int SetWindowTheme(IntPtr hWnd, String textSubAppName, String textSubIdList);
        public static void DisableVisualStyles(Control control) {
            SetWindowTheme(control.Handle, "", "");
        }
    }

    public class MainForm : Form {
        public MainForm() {
            InitializeComponent();
        }

        protected override void WndProc(ref Message msg) {
            try {
                if (msg.Msg == 274) {
                    if (msg.WParam.ToInt32() == 61760) {
                        return;
                    }
                }
            }
            catch {
            }
            base.WndProc(ref msg);
        }

        private void MainForm_Load(object sender, EventArgs e) {

            if ((bool)AppDomain.CurrentDomain.GetData("testing")) {
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                Location = new Point(500, 400);
                new LogWindow().Show();
            }
            else {
                Location = new Point(0, 0);
            }

            Log.Logs.Add(new BufferedLog(new FileLog(LogTypes.All), TimeSpan.FromMilliseconds(1000)));
            Activate();

            activityIndicator.Active = true;
            ShowWaitPane();
            backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            
            script = EngineScript.LoadScript((ci) => { try { Invoke(new SetLanguageEventHandler((ci2) => { SetCulture(ci2); }), ci); } catch (InvalidOperationException) {} });

            EvdaDex.SetStudioEngine.Logging.Log.FlushBufferedLogs();

            try
            {
                Invoke(new EventHandler((o, e2) => { ShowWelcomePane(); }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            switch (e.CloseReason) {
                case CloseReason.UserClosing:
                    if ((bool)AppDomain.CurrentDomain.GetData("testing")) {
                        Log.FlushBufferedLogs();
                    }
                    else {
                        e.Cancel = true;
                    }
                    break;
                case CloseReason.WindowsShutDown:
                    if (restartAllowed) {
                        Log.WriteLine(LocalizationManager.GetString("MainForm.WindowsShutdown"), LogTypes.Informational);
                    }
                    else {
                        Log.WriteLine(LocalizationManager.GetString("MainForm.WindowsShutdownNotAllowed"), LogTypes.Informational);

                        if (script != null) {
                            script.SaveScript();
                        }

                        Log.FlushBufferedLogs();

                        e.Cancel = true;
                    }
                    break;
                case CloseReason.MdiFormClosing:
                default:
                    if (!(bool)AppDomain.CurrentDomain.GetData("testing")) {
                        ExitWindows.ShutdownMethod shutdownMethod;

                        if (script != null && script.Executed) {
                            Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon", "Shell", "Explorer.exe");

                            string reportViewerShortCut = Path.Combine(Shell.GetSpecialFolderPath("AllUsersPrograms"), @"Brightfield Tools\EvdaDex\EvdaDex Engine Report Viewer.lnk");

                            if (!Directory.Exists(Path.GetDirectoryName(reportViewerShortCut)))
                                Directory.CreateDirectory(Path.GetDirectoryName(reportViewerShortCut));

                            Shell.CreateShortCut(Path.Combine(Application.StartupPath, "EvdaDexEngineReportViewer.exe"), reportViewerShortCut);

                            if (script.ShowReport) {
                                string reportViewerShortCutStarup = Path.Combine(Shell.GetSpecialFolderPath("AllUsersStartup"), "EvdaDex Engine Report Viewer.lnk");
                                Shell.CreateShortCut(Path.Combine(Application.StartupPath, "EvdaDexEngineReportViewer.exe"), reportViewerShortCutStarup);

                                try {
                                    FileSecurity fs = File.GetAccessControl(reportViewerShortCutStarup);
                                    fs.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier("S-1-1-0"),
                                                                                FileSystemRights.ReadAndExecute, AccessControlType.Allow));
                                    File.SetAccessControl(reportViewerShortCutStarup, fs);
                                }
                                catch (PlatformNotSupportedException) {
                                    Log.WriteLine(string.Format(LocalizationManager.GetString("MainForm.AccessRulesNotApplied"), reportViewerShortCutStarup), LogTypes.Warning);
                                }
                            }

                            try {
                                DirectorySecurity ds = Directory.GetAccessControl(Path.Combine(new string[] { EngineScript.AppFilesPath }));
                                ds.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier("S-1-1-0"),
                                                                            FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None,
                                                                            AccessControlType.Allow));
                                Directory.SetAccessControl(Path.Combine(new string[] { EngineScript.AppFilesPath }), ds);
                            }
                            catch (PlatformNotSupportedException) {
                                Log.WriteLine(string.Format(LocalizationManager.GetString("MainForm.AccessRulesNotApplied"), EngineScript.AppFilesPath), LogTypes.Warning);
                            }

                            if (script.Shutdown)
                                shutdownMethod = ExitWindows.ShutdownMethod.ShutdowForce;
                            else
                                shutdownMethod = ExitWindows.ShutdownMethod.RestartForce;
                        }
                        else {
                            shutdownMethod = ExitWindows.ShutdownMethod.RestartForce;
                        }

                        restartAllowed = true;
                        ExitWindows.Shutdown(shutdownMethod | ExitWindows.ShutdownMethod.PowerOff);
                    }
                    
                    Log.FlushBufferedLogs();
                    break;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null)
                Application.OnThreadException(e.Error);
        }

        private void SetCulture(System.Globalization.CultureInfo ci) {
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            resources.ApplyResources(this, "$this");
        }

        private void ShowWaitPane() {
            WaitPane waitPane = new WaitPane();
            waitPane.Location = new Point(198, 224);
            waitPane.BackColor = Color.Transparent;
            Controls.Add(waitPane);
            currentContent = waitPane;
        }

        private void ShowWelcomePane() {            
            activityIndicator.Active = false;

            if (script.Deserialized || script.Timeout == TimeSpan.MinValue)
                ExecuteScript();
            else if (script.Timeout == TimeSpan.MaxValue) 
                ShowTaskSelector();
            else {
                Log.WriteLine(string.Format(LocalizationManager.GetString("MainForm.WaitingForUserTime"), script.Timeout.TotalSeconds), LogTypes.Informational);
                Controls.Remove(currentContent);
                WelcomePane welcomePane = new WelcomePane(script.Timeout);
                welcomePane.Location = new Point(153, 223);
                welcomePane.BackColor = Color.Transparent;
                welcomePane.KeyPressed += welcomePane_KeyPressed;
                welcomePane.KeyNotPressed += welcomePane_KeyNotPressed;
                Controls.Add(welcomePane);
                currentContent = welcomePane;
            }
        }

        private void ShowInteractiveModePane() {
            interactiveModePane = new InteractiveModePane(this, new InteractiveModeForm(this), script);
            interactiveModePane.BackColor = Color.Transparent;
            Controls.Remove(activityIndicator);
            activityIndicator.Location = new Point(385, 120);
            interactiveModePane.Controls.Add(activityIndicator);
            interactiveModePane.Location = new Point(179, 341);
            interactiveModePane.ShowOn(this);
        }

        private void welcomePane_KeyPressed(object sender, EventArgs e) {
            ShowTaskSelector();
        }

        private void welcomePane_KeyNotPressed(object sender, EventArgs e) {
            ExecuteScript();
        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e) {
            if (currentContent is WelcomePane && e.KeyChar == ' ')
                ((WelcomePane)currentContent).SpacePressed();
            else if (interactiveModePane != null && e.KeyChar == ' ')
                interactiveModePane.SpacePressed();
        }

        private void ShowTaskSelector() {
            BackgroundImage = Properties.Resources.SS_Engine_Main_Background;
            Log.WriteLine(LocalizationManager.GetString("MainForm.ShowingTaksSelector"), LogTypes.Informational);
            Controls.Remove(currentContent);
            TasksSelector taskSelector = new TasksSelector(script);
            taskSelector.Location = new Point(18, 49);
            taskSelector.Launch += taskSelector_Launch;
            taskSelector.BackColor = Color.Transparent;
            Controls.Add(taskSelector);
            currentContent = taskSelector;
        }

        private void taskSelector_Launch(object sender, EventArgs e) {
            ExecuteScript();
        }

        private void ExecuteScript() {
            BackgroundImage = Properties.Resources.SS_Engine_Main_Background;
            Log.WriteLine(LocalizationManager.GetString("MainForm.ExecutingScript"), LogTypes.Informational);
            Controls.Remove(currentContent);
            if (script.Interactive)
                ShowInteractiveModePane();
            activityIndicator.Active = true;
            RunInformer runInformer = new RunInformer(script);
            runInformer.Location = new Point(18, 49);
            runInformer.BackColor = Color.Transparent;
            Controls.Add(runInformer);
            currentContent = runInformer;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.activityIndicator = new EvdaDex.SetStudioEngineApplication.ActivityIndicator();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // activityIndicator
            // 
            this.activityIndicator.Active = false;
            this.activityIndicator.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.activityIndicator, "activityIndicator");
            this.activityIndicator.Name = "activityIndicator";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(90, 123, 220);
            this.BackgroundImage = global::EvdaDex.SetStudioEngineApplication.Properties.Resources.SS_Engine_Main_Background_Clean;
            this.Controls.Add(this.activityIndicator);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.TopMost = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }

        public ActivityIndicator ActivityIndicator {
            get {
                return activityIndicator;
            }
        }

        private Control currentContent;

        private EngineScript script;
        private InteractiveModePane interactiveModePane;
        private bool restartAllowed = false;
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private ActivityIndicator activityIndicator;
    }

    [ToolboxItem(true)]
    public class TaskInformer : UserControl {
        private System.ComponentModel.IContainer components;
        private Label descriptionLabel;
        private ShadowLabel nameLabel;
        private FlowLayoutPanel flowLayoutPanel;

        public TaskInformer() {
            InitializeComponent();
        }

        [Description("Name of task")]
        [Category("Task information")]
        public string TaskName {
            get {
                return nameLabel.Text;
            }
            set {
                nameLabel.Text = value;
            }
        }

        [Category("Task information")]
        [Description("Description of task")]
        public string TaskDescription {
            get {
                return descriptionLabel.Text;
            }
            set {
                descriptionLabel.Text = value;
            }
        }

        public void SetText(string taskName, string taskDescription) {
            SuspendLayout();
            TaskName = taskName;
            TaskDescription = taskDescription;
            ResumeLayout();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.nameLabel = new EvdaDex.SetStudioEngineApplication.ShadowLabel();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.descriptionLabel.ForeColor = System.Drawing.Color.White;
            this.descriptionLabel.Location = new System.Drawing.Point(3, 27);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.descriptionLabel.Size = new System.Drawing.Size(405, 240);
            this.descriptionLabel.TabIndex = 1;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.nameLabel);
            this.flowLayoutPanel.Controls.Add(this.descriptionLabel);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(408, 338);
            this.flowLayoutPanel.TabIndex = 2;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoEllipsis = true;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nameLabel.ForeColor = System.Drawing.Color.White;
            this.nameLabel.Location = new System.Drawing.Point(3, 0);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.nameLabel.Size = new System.Drawing.Size(0, 27);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.UseCompatibleTextRendering = true;
            this.nameLabel.XOffset = 2F;
            this.nameLabel.YOffset = 2F;
            // 
            // TaskInformer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(90, 123, 220);
            this.Controls.Add(this.flowLayoutPanel);
            this.DoubleBuffered = true;
            this.Name = "TaskInformer";
            this.Size = new System.Drawing.Size(408, 338);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
