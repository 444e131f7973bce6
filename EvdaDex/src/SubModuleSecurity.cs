/*
 * Builds a fixed Windows Forms panel of security alert and monitoring checkboxes and forwards
 * every checkbox change to the attached winconfig_module. All five checkboxes share the Check
 * handler and each carries a numeric string Tag, so the module's Check receives the sender and can
 * read its Tag. The host must assign ModuleWinConfig before any box is toggled. Assigning it also
 * caches the module's Project, database and settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using project_class;

namespace EvdaDex
{
    public class SubModuleSecurity : UserControl
    {
        Project project;
        Database.t_database database;
        SettingsClass.Settings settings;
        winconfig_module moduleWinConfig;
        IContainer components;
        TabControl tabControl;
        TabPage tabPageAlerts;
        GroupBox groupMonitoring;
        Label labelInfo12;
        Label labelInfo14;
        Label labelInfo13;
        CheckBox checkHaveAntivirus;
        CheckBox checkHaveFirewall;
        GroupBox groupAlerts;
        Label labelInfo8;
        Label labelInfo11;
        Label labelInfo10;
        Label labelInfo9;
        CheckBox checkVirusProtection;
        CheckBox checkAutoUpdates;
        CheckBox checkFirewall;
        IconPictureBox iconPictureMonitoring;
        IconPictureBox iconPictureVirusProtection;
        IconPictureBox iconPictureAlertsAutoUpdates;
        IconPictureBox iconPictureAlertsFirewall;
        IconPictureBox iconPictureAlerts;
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
        public SubModuleSecurity()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The three alert boxes are set to Checked before their CheckedChanged handlers are
        /// attached, so that starting state does not reach Check.
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubModuleSecurity));
            tabControl = new TabControl();
            tabPageAlerts = new TabPage();
            groupMonitoring = new GroupBox();
            iconPictureMonitoring = new IconPictureBox();
            labelInfo12 = new Label();
            labelInfo14 = new Label();
            labelInfo13 = new Label();
            checkHaveAntivirus = new CheckBox();
            checkHaveFirewall = new CheckBox();
            groupAlerts = new GroupBox();
            iconPictureVirusProtection = new IconPictureBox();
            iconPictureAlertsAutoUpdates = new IconPictureBox();
            iconPictureAlertsFirewall = new IconPictureBox();
            iconPictureAlerts = new IconPictureBox();
            labelInfo8 = new Label();
            labelInfo11 = new Label();
            labelInfo10 = new Label();
            labelInfo9 = new Label();
            checkVirusProtection = new CheckBox();
            checkAutoUpdates = new CheckBox();
            checkFirewall = new CheckBox();
            tabControl.SuspendLayout();
            tabPageAlerts.SuspendLayout();
            groupMonitoring.SuspendLayout();
            ((ISupportInitialize)iconPictureMonitoring).BeginInit();
            groupAlerts.SuspendLayout();
            ((ISupportInitialize)iconPictureVirusProtection).BeginInit();
            ((ISupportInitialize)iconPictureAlertsAutoUpdates).BeginInit();
            ((ISupportInitialize)iconPictureAlertsFirewall).BeginInit();
            ((ISupportInitialize)iconPictureAlerts).BeginInit();
            SuspendLayout();
            // tabControl
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tabPageAlerts);
            tabControl.Font = new Font("Tahoma", 8.25f);
            tabControl.Location = new Point(3, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(378, 494);
            tabControl.TabIndex = 0;
            // tabPageAlerts
            tabPageAlerts.Controls.Add(groupMonitoring);
            tabPageAlerts.Controls.Add(groupAlerts);
            tabPageAlerts.Location = new Point(4, 22);
            tabPageAlerts.Name = "tabPageAlerts";
            tabPageAlerts.Padding = new Padding(3);
            tabPageAlerts.Size = new Size(370, 468);
            tabPageAlerts.TabIndex = 2;
            tabPageAlerts.Text = "Alerts and Monitoring";
            tabPageAlerts.UseVisualStyleBackColor = true;
            // groupMonitoring
            groupMonitoring.Controls.Add(iconPictureMonitoring);
            groupMonitoring.Controls.Add(labelInfo12);
            groupMonitoring.Controls.Add(labelInfo14);
            groupMonitoring.Controls.Add(labelInfo13);
            groupMonitoring.Controls.Add(checkHaveAntivirus);
            groupMonitoring.Controls.Add(checkHaveFirewall);
            groupMonitoring.Location = new Point(2, 276);
            groupMonitoring.Name = "groupMonitoring";
            groupMonitoring.Size = new Size(365, 187);
            groupMonitoring.TabIndex = 1;
            groupMonitoring.TabStop = false;
            groupMonitoring.Text = "Monitoring";
            // iconPictureMonitoring
            iconPictureMonitoring.Image = (Image)resources.GetObject("iconPictureMonitoring.Image");
            iconPictureMonitoring.Index = 53;
            iconPictureMonitoring.LargeIcon = true;
            iconPictureMonitoring.Location = new Point(6, 19);
            iconPictureMonitoring.Name = "iconPictureMonitoring";
            iconPictureMonitoring.Size = new Size(32, 32);
            iconPictureMonitoring.TabIndex = 22;
            iconPictureMonitoring.TabStop = false;
            // labelInfo12
            labelInfo12.Location = new Point(48, 19);
            labelInfo12.Name = "labelInfo12";
            labelInfo12.Size = new Size(314, 44);
            labelInfo12.TabIndex = 0;
            labelInfo12.Text = "Turn off monitoring if you have third-party firewall or antivirus solution that is not recognised by security center and when security center is causing false alarms.";
            // labelInfo14
            labelInfo14.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelInfo14.Location = new Point(37, 149);
            labelInfo14.Name = "labelInfo14";
            labelInfo14.Size = new Size(325, 32);
            labelInfo14.TabIndex = 4;
            labelInfo14.Text = "Windows will not monitor the antivirus protection status and will not send alert if it is off.";
            // labelInfo13
            labelInfo13.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelInfo13.Location = new Point(37, 94);
            labelInfo13.Name = "labelInfo13";
            labelInfo13.Size = new Size(325, 32);
            labelInfo13.TabIndex = 2;
            labelInfo13.Text = "Windows will not monitor the firewall status and will not send alert if the firewall is off.";
            // checkHaveAntivirus
            checkHaveAntivirus.AutoSize = true;
            checkHaveAntivirus.Location = new Point(19, 129);
            checkHaveAntivirus.Name = "checkHaveAntivirus";
            checkHaveAntivirus.Size = new Size(280, 17);
            checkHaveAntivirus.TabIndex = 3;
            checkHaveAntivirus.Tag = "240";
            checkHaveAntivirus.Text = "I have an antivirus solution that I will monitor myself.";
            checkHaveAntivirus.UseVisualStyleBackColor = true;
            checkHaveAntivirus.CheckedChanged += new EventHandler(Check);
            // checkHaveFirewall
            checkHaveFirewall.AutoSize = true;
            checkHaveFirewall.Location = new Point(19, 74);
            checkHaveFirewall.Name = "checkHaveFirewall";
            checkHaveFirewall.Size = new Size(269, 17);
            checkHaveFirewall.TabIndex = 1;
            checkHaveFirewall.Tag = "239";
            checkHaveFirewall.Text = "I have a firewall solution that I willl monitor myself.";
            checkHaveFirewall.UseVisualStyleBackColor = true;
            checkHaveFirewall.CheckedChanged += new EventHandler(Check);
            // groupAlerts
            groupAlerts.Controls.Add(iconPictureVirusProtection);
            groupAlerts.Controls.Add(iconPictureAlertsAutoUpdates);
            groupAlerts.Controls.Add(iconPictureAlertsFirewall);
            groupAlerts.Controls.Add(iconPictureAlerts);
            groupAlerts.Controls.Add(labelInfo8);
            groupAlerts.Controls.Add(labelInfo11);
            groupAlerts.Controls.Add(labelInfo10);
            groupAlerts.Controls.Add(labelInfo9);
            groupAlerts.Controls.Add(checkVirusProtection);
            groupAlerts.Controls.Add(checkAutoUpdates);
            groupAlerts.Controls.Add(checkFirewall);
            groupAlerts.Location = new Point(2, 6);
            groupAlerts.Name = "groupAlerts";
            groupAlerts.Size = new Size(365, 264);
            groupAlerts.TabIndex = 0;
            groupAlerts.TabStop = false;
            groupAlerts.Text = "Alerts";
            // iconPictureVirusProtection
            iconPictureVirusProtection.Image = (Image)resources.GetObject("iconPictureVirusProtection.Image");
            iconPictureVirusProtection.Index = 101;
            iconPictureVirusProtection.LargeIcon = true;
            iconPictureVirusProtection.Location = new Point(33, 219);
            iconPictureVirusProtection.Name = "iconPictureVirusProtection";
            iconPictureVirusProtection.Size = new Size(32, 32);
            iconPictureVirusProtection.TabIndex = 24;
            iconPictureVirusProtection.TabStop = false;
            // iconPictureAlertsAutoUpdates
            iconPictureAlertsAutoUpdates.Image = (Image)resources.GetObject("iconPictureAlertsAutoUpdates.Image");
            iconPictureAlertsAutoUpdates.Index = 19;
            iconPictureAlertsAutoUpdates.LargeIcon = true;
            iconPictureAlertsAutoUpdates.Location = new Point(33, 155);
            iconPictureAlertsAutoUpdates.Name = "iconPictureAlertsAutoUpdates";
            iconPictureAlertsAutoUpdates.Size = new Size(32, 32);
            iconPictureAlertsAutoUpdates.TabIndex = 23;
            iconPictureAlertsAutoUpdates.TabStop = false;
            // iconPictureAlertsFirewall
            iconPictureAlertsFirewall.Image = (Image)resources.GetObject("iconPictureAlertsFirewall.Image");
            iconPictureAlertsFirewall.Index = 78;
            iconPictureAlertsFirewall.LargeIcon = true;
            iconPictureAlertsFirewall.Location = new Point(33, 88);
            iconPictureAlertsFirewall.Name = "iconPictureAlertsFirewall";
            iconPictureAlertsFirewall.Size = new Size(32, 32);
            iconPictureAlertsFirewall.TabIndex = 22;
            iconPictureAlertsFirewall.TabStop = false;
            // iconPictureAlerts
            iconPictureAlerts.Image = (Image)resources.GetObject("iconPictureAlerts.Image");
            iconPictureAlerts.Index = 51;
            iconPictureAlerts.LargeIcon = true;
            iconPictureAlerts.Location = new Point(10, 19);
            iconPictureAlerts.Name = "iconPictureAlerts";
            iconPictureAlerts.Size = new Size(32, 32);
            iconPictureAlerts.TabIndex = 21;
            iconPictureAlerts.TabStop = false;
            // labelInfo8
            labelInfo8.Location = new Point(48, 20);
            labelInfo8.Name = "labelInfo8";
            labelInfo8.Size = new Size(310, 34);
            labelInfo8.TabIndex = 0;
            labelInfo8.Text = "Security center Alerts inform you about possible security risks using ballon tips. ";
            // labelInfo11
            labelInfo11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelInfo11.Location = new Point(71, 219);
            labelInfo11.Name = "labelInfo11";
            labelInfo11.Size = new Size(287, 32);
            labelInfo11.TabIndex = 6;
            labelInfo11.Text = "Alert me if my computer might be at risk because of my virus protection software settings";
            // labelInfo10
            labelInfo10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelInfo10.Location = new Point(71, 155);
            labelInfo10.Name = "labelInfo10";
            labelInfo10.Size = new Size(287, 32);
            labelInfo10.TabIndex = 4;
            labelInfo10.Text = "Alert me if my computer might be at risk because of my automatic Updates settings";
            // labelInfo9
            labelInfo9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelInfo9.Location = new Point(71, 88);
            labelInfo9.Name = "labelInfo9";
            labelInfo9.Size = new Size(288, 32);
            labelInfo9.TabIndex = 2;
            labelInfo9.Text = "Alert me if my computer might be at risk because of my firewall settings";
            // checkVirusProtection
            checkVirusProtection.AutoSize = true;
            checkVirusProtection.Checked = true;
            checkVirusProtection.CheckState = CheckState.Checked;
            checkVirusProtection.Location = new Point(19, 196);
            checkVirusProtection.Name = "checkVirusProtection";
            checkVirusProtection.Size = new Size(101, 17);
            checkVirusProtection.TabIndex = 5;
            checkVirusProtection.Tag = "238";
            checkVirusProtection.Text = "Virus Protection";
            checkVirusProtection.UseVisualStyleBackColor = true;
            checkVirusProtection.CheckedChanged += new EventHandler(Check);
            // checkAutoUpdates
            checkAutoUpdates.AutoSize = true;
            checkAutoUpdates.Checked = true;
            checkAutoUpdates.CheckState = CheckState.Checked;
            checkAutoUpdates.Location = new Point(19, 132);
            checkAutoUpdates.Name = "checkAutoUpdates";
            checkAutoUpdates.Size = new Size(117, 17);
            checkAutoUpdates.TabIndex = 3;
            checkAutoUpdates.Tag = "237";
            checkAutoUpdates.Text = "Automatic Updates";
            checkAutoUpdates.UseVisualStyleBackColor = true;
            checkAutoUpdates.CheckedChanged += new EventHandler(Check);
            // checkFirewall
            checkFirewall.AutoSize = true;
            checkFirewall.Checked = true;
            checkFirewall.CheckState = CheckState.Checked;
            checkFirewall.Location = new Point(19, 68);
            checkFirewall.Name = "checkFirewall";
            checkFirewall.Size = new Size(62, 17);
            checkFirewall.TabIndex = 1;
            checkFirewall.Tag = "236";
            checkFirewall.Text = "Firewall";
            checkFirewall.UseVisualStyleBackColor = true;
            checkFirewall.CheckedChanged += new EventHandler(Check);
            // SubModuleSecurity
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tabControl);
            Name = "SubModuleSecurity";
            Size = new Size(383, 499);
            Tag = "499";
            tabControl.ResumeLayout(false);
            tabPageAlerts.ResumeLayout(false);
            groupMonitoring.ResumeLayout(false);
            groupMonitoring.PerformLayout();
            ((ISupportInitialize)iconPictureMonitoring).EndInit();
            groupAlerts.ResumeLayout(false);
            groupAlerts.PerformLayout();
            ((ISupportInitialize)iconPictureVirusProtection).EndInit();
            ((ISupportInitialize)iconPictureAlertsAutoUpdates).EndInit();
            ((ISupportInitialize)iconPictureAlertsFirewall).EndInit();
            ((ISupportInitialize)iconPictureAlerts).EndInit();
            ResumeLayout(false);
        }
    }
}
