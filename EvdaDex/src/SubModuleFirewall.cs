/*
 * Shows the Windows Firewall choices (On, Off, and no exceptions) and passes every change of those
 * controls to the owning winconfig_module's Check handler. The owner must be assigned through
 * ModuleWinConfig before any control event fires or the control paints, because both use
 * references taken from it. On each paint, the options panel is swapped for a notice unless the
 * service pack is SP2 or SP3.
 */
namespace EvdaDex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using project_class;
    using Database;

    public class SubModuleFirewall : UserControl
    {
        private IContainer components;
        private TabControl tabControl;
        private TabPage tabPageFirewall;
        private Label labelInfo1;
        private Label labelInfo3;
        private RadioButton radioFirewallOn;
        private Label labelInfo4;
        private Label labelInfo2;
        private RadioButton radioFirewallOff;
        private CheckBox checkFirewallNoExceptions;
        private IconPictureBox iconPictureBoxOff;
        private IconPictureBox iconPictureBoxOn;
        private IconPictureBox iconPictureFirewall;
        private Panel panel;
        private Label label;
        private Project project;
        private t_database database;
        private SettingsClass.Settings settings;
        private winconfig_module moduleWinConfig;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleFirewall));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageFirewall = new System.Windows.Forms.TabPage();
            this.label = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.iconPictureFirewall = new EvdaDex.IconPictureBox();
            this.iconPictureBoxOff = new EvdaDex.IconPictureBox();
            this.checkFirewallNoExceptions = new System.Windows.Forms.CheckBox();
            this.iconPictureBoxOn = new EvdaDex.IconPictureBox();
            this.radioFirewallOff = new System.Windows.Forms.RadioButton();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.labelInfo4 = new System.Windows.Forms.Label();
            this.labelInfo3 = new System.Windows.Forms.Label();
            this.radioFirewallOn = new System.Windows.Forms.RadioButton();
            this.tabControl.SuspendLayout();
            this.tabPageFirewall.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureFirewall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxOn)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageFirewall);
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 455);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageFirewall
            // 
            this.tabPageFirewall.Controls.Add(this.label);
            this.tabPageFirewall.Controls.Add(this.panel);
            this.tabPageFirewall.Location = new System.Drawing.Point(4, 22);
            this.tabPageFirewall.Name = "tabPageFirewall";
            this.tabPageFirewall.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFirewall.Size = new System.Drawing.Size(370, 429);
            this.tabPageFirewall.TabIndex = 0;
            this.tabPageFirewall.Text = "Firewall";
            this.tabPageFirewall.UseVisualStyleBackColor = true;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(43, 49);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(278, 13);
            this.label.TabIndex = 14;
            this.label.Text = "Windows Firewall is not available in pre-SP2 installations.";
            this.label.Visible = false;
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.iconPictureFirewall);
            this.panel.Controls.Add(this.iconPictureBoxOff);
            this.panel.Controls.Add(this.checkFirewallNoExceptions);
            this.panel.Controls.Add(this.iconPictureBoxOn);
            this.panel.Controls.Add(this.radioFirewallOff);
            this.panel.Controls.Add(this.labelInfo2);
            this.panel.Controls.Add(this.labelInfo1);
            this.panel.Controls.Add(this.labelInfo4);
            this.panel.Controls.Add(this.labelInfo3);
            this.panel.Controls.Add(this.radioFirewallOn);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(370, 429);
            this.panel.TabIndex = 14;
            // 
            // iconPictureFirewall
            // 
            this.iconPictureFirewall.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureFirewall.Image")));
            this.iconPictureFirewall.Index = 78;
            this.iconPictureFirewall.LargeIcon = true;
            this.iconPictureFirewall.Location = new System.Drawing.Point(6, 6);
            this.iconPictureFirewall.Name = "iconPictureFirewall";
            this.iconPictureFirewall.Size = new System.Drawing.Size(32, 32);
            this.iconPictureFirewall.TabIndex = 11;
            this.iconPictureFirewall.TabStop = false;
            // 
            // iconPictureBoxOff
            // 
            this.iconPictureBoxOff.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBoxOff.Image")));
            this.iconPictureBoxOff.Index = 50;
            this.iconPictureBoxOff.LargeIcon = true;
            this.iconPictureBoxOff.Location = new System.Drawing.Point(31, 223);
            this.iconPictureBoxOff.Name = "iconPictureBoxOff";
            this.iconPictureBoxOff.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBoxOff.TabIndex = 13;
            this.iconPictureBoxOff.TabStop = false;
            // 
            // checkFirewallNoExceptions
            // 
            this.checkFirewallNoExceptions.AutoSize = true;
            this.checkFirewallNoExceptions.Location = new System.Drawing.Point(69, 133);
            this.checkFirewallNoExceptions.Name = "checkFirewallNoExceptions";
            this.checkFirewallNoExceptions.Size = new System.Drawing.Size(144, 17);
            this.checkFirewallNoExceptions.TabIndex = 1;
            this.checkFirewallNoExceptions.Tag = "198";
            this.checkFirewallNoExceptions.Text = "Do not allow exceptions.";
            this.checkFirewallNoExceptions.UseVisualStyleBackColor = true;
            this.checkFirewallNoExceptions.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // iconPictureBoxOn
            // 
            this.iconPictureBoxOn.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBoxOn.Image")));
            this.iconPictureBoxOn.Index = 52;
            this.iconPictureBoxOn.LargeIcon = true;
            this.iconPictureBoxOn.Location = new System.Drawing.Point(31, 80);
            this.iconPictureBoxOn.Name = "iconPictureBoxOn";
            this.iconPictureBoxOn.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBoxOn.TabIndex = 12;
            this.iconPictureBoxOn.TabStop = false;
            // 
            // radioFirewallOff
            // 
            this.radioFirewallOff.AutoSize = true;
            this.radioFirewallOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioFirewallOff.Location = new System.Drawing.Point(13, 200);
            this.radioFirewallOff.Name = "radioFirewallOff";
            this.radioFirewallOff.Size = new System.Drawing.Size(158, 17);
            this.radioFirewallOff.TabIndex = 2;
            this.radioFirewallOff.Tag = "198b";
            this.radioFirewallOff.Text = "Off (not recommended)";
            this.radioFirewallOff.UseVisualStyleBackColor = true;
            this.radioFirewallOff.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelInfo2
            // 
            this.labelInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo2.Location = new System.Drawing.Point(66, 80);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(285, 41);
            this.labelInfo2.TabIndex = 2;
            this.labelInfo2.Text = "This setting blocks all outside sources from connecting to this computer, with th" +
                "e exception of those selected on the exception tab.";
            // 
            // labelInfo1
            // 
            this.labelInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo1.Location = new System.Drawing.Point(44, 6);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(312, 44);
            this.labelInfo1.TabIndex = 0;
            this.labelInfo1.Text = "Windows Firewall helps protect your computer by preventing unauthorised users from" +
                " gaining access to your computer through the internet or a network.";
            // 
            // labelInfo4
            // 
            this.labelInfo4.Location = new System.Drawing.Point(68, 223);
            this.labelInfo4.Name = "labelInfo4";
            this.labelInfo4.Size = new System.Drawing.Size(257, 35);
            this.labelInfo4.TabIndex = 6;
            this.labelInfo4.Text = "Use this setting when you have a third party firewall solution.";
            // 
            // labelInfo3
            // 
            this.labelInfo3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo3.Location = new System.Drawing.Point(86, 153);
            this.labelInfo3.Name = "labelInfo3";
            this.labelInfo3.Size = new System.Drawing.Size(254, 30);
            this.labelInfo3.TabIndex = 4;
            this.labelInfo3.Text = "Select this when you connect to public networks in less secure locations, such as" +
                " airports.";
            // 
            // radioFirewallOn
            // 
            this.radioFirewallOn.AutoSize = true;
            this.radioFirewallOn.Checked = true;
            this.radioFirewallOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioFirewallOn.Location = new System.Drawing.Point(13, 57);
            this.radioFirewallOn.Name = "radioFirewallOn";
            this.radioFirewallOn.Size = new System.Drawing.Size(135, 17);
            this.radioFirewallOn.TabIndex = 0;
            this.radioFirewallOn.TabStop = true;
            this.radioFirewallOn.Tag = "198a";
            this.radioFirewallOn.Text = "On (recommended)";
            this.radioFirewallOn.UseVisualStyleBackColor = true;
            this.radioFirewallOn.CheckedChanged += new System.EventHandler(this.radioFirewallOn_CheckedChanged);
            // 
            // SubModuleFirewall
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubModuleFirewall";
            this.Size = new System.Drawing.Size(387, 461);
            this.Tag = "306";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SubModuleFirewall_Paint);
            this.tabControl.ResumeLayout(false);
            this.tabPageFirewall.ResumeLayout(false);
            this.tabPageFirewall.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureFirewall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBoxOn)).EndInit();
            this.ResumeLayout(false);

        }

        public winconfig_module ModuleWinConfig
        {
            get
            {
                return this.moduleWinConfig;
            }
            set
            {
                // Also caches the owner's Project, database and settings for the paint handler;
                // assigning null throws at the Project read.
                this.moduleWinConfig = value;
                this.project = moduleWinConfig.Project;
                this.database = moduleWinConfig.database;
                this.settings = moduleWinConfig.settings;

            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the no-exceptions box and the Off radio; it calls into
        /// the owner, so it fails until ModuleWinConfig is set.
        /// </summary>
        private void Check(object sender, EventArgs e)
        {
            moduleWinConfig.Check(sender, e);
        }

        public SubModuleFirewall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both radios share one panel, so switching between them unchecks the other and fires each
        /// radio's handler, giving the owner two Check calls. The no-exceptions box is enabled only
        /// while On is checked.
        /// </summary>
        private void radioFirewallOn_CheckedChanged(object sender, EventArgs e)
        {
            Check(sender, e);
            checkFirewallNoExceptions.Enabled = radioFirewallOn.Checked;
        }

        private void SubModuleFirewall_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every paint so the page follows later changes to the service pack. "SP2" or
            // "SP3" shows the options. Each branch acts only when visibility has to flip, so
            // repeated paints don't keep resetting it.
            if (!(project.windowsInformation.ServicePack == "SP2" || project.windowsInformation.ServicePack == "SP3") && this.panel.Visible)
            {
                this.panel.Visible = false;
                this.label.Visible = true;
            }
            if ((project.windowsInformation.ServicePack == "SP2" || project.windowsInformation.ServicePack == "SP3") && !this.panel.Visible)
            {
                this.panel.Visible = true;
                this.label.Visible = false;
            }
        }
    }
}
