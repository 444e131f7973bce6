/*
 * Builds the logon page with one check box for fast user switching and passes its changes to the
 * owning module. ModuleWinConfig must be set before the box is toggled, since Check calls
 * moduleWinConfig directly. Setting it also copies the module's project, database and settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using project_class;

namespace EvdaDex
{
    /// <summary>
    /// Logon page. SubModuleOfflineFiles finds checkUseFastUserSwitching by name, since offline
    /// files and fast user switching are not both left on.
    /// </summary>
    public class SubModuleLogon : UserControl
    {
        Project project;
        Database.t_database database;
        SettingsClass.Settings settings;
        winconfig_module moduleWinConfig;
        TabControl tabControl;
        TabPage tabPageLogon;
        GroupBox groupLogon;
        CheckBox checkUseFastUserSwitching;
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
        void Check(object sender, EventArgs e)
        {
            moduleWinConfig.Check(sender, e);
        }
        public SubModuleLogon()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Checked is set before CheckedChanged is wired, so building the page never calls Check
        /// while moduleWinConfig is still null.
        /// </summary>
        void InitializeComponent()
        {
            tabControl = new TabControl();
            tabPageLogon = new TabPage();
            groupLogon = new GroupBox();
            checkUseFastUserSwitching = new CheckBox();
            tabControl.SuspendLayout();
            tabPageLogon.SuspendLayout();
            groupLogon.SuspendLayout();
            SuspendLayout();
            // tabControl
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tabPageLogon);
            tabControl.Location = new Point(3, 3);
            tabControl.Name = "tabControl";
            tabControl.Size = new Size(378, 114);
            // tabPageLogon
            tabPageLogon.Controls.Add(groupLogon);
            tabPageLogon.Name = "tabPageLogon";
            tabPageLogon.Text = "Logon";
            tabPageLogon.UseVisualStyleBackColor = true;
            // groupLogon
            groupLogon.Controls.Add(checkUseFastUserSwitching);
            groupLogon.Location = new Point(6, 6);
            groupLogon.Name = "groupLogon";
            groupLogon.Size = new Size(358, 60);
            groupLogon.TabStop = false;
            groupLogon.Text = "Logon";
            // checkUseFastUserSwitching: on, as in Windows XP
            checkUseFastUserSwitching.Checked = true;
            checkUseFastUserSwitching.Location = new Point(16, 24);
            checkUseFastUserSwitching.Name = "checkUseFastUserSwitching";
            checkUseFastUserSwitching.Size = new Size(320, 20);
            checkUseFastUserSwitching.Tag = "241";
            checkUseFastUserSwitching.Text = "Use Fast User Switching";
            checkUseFastUserSwitching.CheckedChanged += new EventHandler(Check);
            // SubModuleLogon
            Controls.Add(tabControl);
            Font = new Font("Tahoma", 8.25f);
            Name = "SubModuleLogon";
            Size = new Size(384, 120);
            Tag = "120";
            groupLogon.ResumeLayout(false);
            tabPageLogon.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
