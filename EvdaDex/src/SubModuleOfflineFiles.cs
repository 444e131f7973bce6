/*
 * A user control that shows offline-file options on one tab and passes each edit to the owning
 * winconfig_module. ModuleWinConfig must be assigned first, because it caches the module's
 * project, database and settings, which the handlers use. Most controls forward changes straight
 * to the module's Check method. The enable box first resolves a clash with fast user switching on
 * the linked logon control, then gates the options panel. The reminder box gates the minutes
 * field, and the slider handler builds a new registry value itself and hands it to the project's
 * registry file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using SettingsClass;

namespace EvdaDex
{
    public class SubModuleOfflineFiles : System.Windows.Forms.UserControl
    {

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageOfflineFiles;
        private System.Windows.Forms.GroupBox groupOfflineFiles;
        private System.Windows.Forms.Label labelInfo4;
        private System.Windows.Forms.Label labelSpec2;
        private Dotnetrix.Controls.TrackBar trackBarEncrypt;
        private System.Windows.Forms.Label labelSpec1;
        private System.Windows.Forms.NumericUpDown numericUpDownMinutes;
        private System.Windows.Forms.CheckBox checkEncryptOfflineFiles;
        private System.Windows.Forms.CheckBox checkCreateShortcut;
        private System.Windows.Forms.CheckBox checkDisplayReminder;
        private System.Windows.Forms.CheckBox checkSyncOnLogoff;
        private System.Windows.Forms.CheckBox checkSyncOnLogon;
        private System.Windows.Forms.CheckBox checkEnableOfflineFiles;
        private IconPictureBox iconPictureOfflineFiles;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Copied from moduleWinConfig when ModuleWinConfig is assigned and null until then.
        /// </summary>
        private project_class.Project project;
        private Database.t_database database;
        private SettingsClass.Settings settings;
        private winconfig_module moduleWinConfig;

        /// <summary>
        /// The logon sub-module is checked when offline files are enabled; if it is left null, the
        /// fast-user-switching prompt is skipped.
        /// </summary>
        public SubModuleLogon subModuleLogon;
       

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SubModuleOfflineFiles));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageOfflineFiles = new System.Windows.Forms.TabPage();
            this.groupOfflineFiles = new System.Windows.Forms.GroupBox();
            this.trackBarEncrypt = new Dotnetrix.Controls.TrackBar();
            this.panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.checkSyncOnLogon = new System.Windows.Forms.CheckBox();
            this.checkSyncOnLogoff = new System.Windows.Forms.CheckBox();
            this.checkDisplayReminder = new System.Windows.Forms.CheckBox();
            this.labelSpec2 = new System.Windows.Forms.Label();
            this.checkCreateShortcut = new System.Windows.Forms.CheckBox();
            this.checkEncryptOfflineFiles = new System.Windows.Forms.CheckBox();
            this.labelSpec1 = new System.Windows.Forms.Label();
            this.numericUpDownMinutes = new System.Windows.Forms.NumericUpDown();
            this.iconPictureOfflineFiles = new IconPictureBox();
            this.labelInfo4 = new System.Windows.Forms.Label();
            this.checkEnableOfflineFiles = new System.Windows.Forms.CheckBox();
            this.tabControl.SuspendLayout();
            this.tabPageOfflineFiles.SuspendLayout();
            this.groupOfflineFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEncrypt)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureOfflineFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabControl.Controls.Add(this.tabPageOfflineFiles);
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(378, 364);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageOfflineFiles
            // 
            this.tabPageOfflineFiles.Controls.Add(this.groupOfflineFiles);
            this.tabPageOfflineFiles.Location = new System.Drawing.Point(4, 22);
            this.tabPageOfflineFiles.Name = "tabPageOfflineFiles";
            this.tabPageOfflineFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOfflineFiles.Size = new System.Drawing.Size(370, 338);
            this.tabPageOfflineFiles.TabIndex = 2;
            this.tabPageOfflineFiles.Text = "Offline Files";
            this.tabPageOfflineFiles.UseVisualStyleBackColor = true;
            // 
            // groupOfflineFiles
            // 
            this.groupOfflineFiles.Controls.Add(this.trackBarEncrypt);
            this.groupOfflineFiles.Controls.Add(this.panel);
            this.groupOfflineFiles.Controls.Add(this.iconPictureOfflineFiles);
            this.groupOfflineFiles.Controls.Add(this.labelInfo4);
            this.groupOfflineFiles.Controls.Add(this.checkEnableOfflineFiles);
            this.groupOfflineFiles.Location = new System.Drawing.Point(2, 6);
            this.groupOfflineFiles.Name = "groupOfflineFiles";
            this.groupOfflineFiles.Size = new System.Drawing.Size(365, 325);
            this.groupOfflineFiles.TabIndex = 0;
            this.groupOfflineFiles.TabStop = false;
            this.groupOfflineFiles.Text = "Offline Files";
            // 
            // trackBarEncrypt
            // 
            this.trackBarEncrypt.Location = new System.Drawing.Point(50, 260);
            this.trackBarEncrypt.Maximum = 100;
            this.trackBarEncrypt.Name = "trackBarEncrypt";
            this.trackBarEncrypt.Size = new System.Drawing.Size(104, 42);
            this.trackBarEncrypt.TabIndex = 2;
            this.trackBarEncrypt.Tag = "132";
            this.trackBarEncrypt.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarEncrypt.Value = 3;
            this.trackBarEncrypt.Visible = false;
            this.trackBarEncrypt.ValueChanged += new System.EventHandler(this.trackBarEncrypt_ValueChanged);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.checkSyncOnLogon);
            this.panel.Controls.Add(this.checkSyncOnLogoff);
            this.panel.Controls.Add(this.checkDisplayReminder);
            this.panel.Controls.Add(this.labelSpec2);
            this.panel.Controls.Add(this.checkCreateShortcut);
            this.panel.Controls.Add(this.checkEncryptOfflineFiles);
            this.panel.Controls.Add(this.labelSpec1);
            this.panel.Controls.Add(this.numericUpDownMinutes);
            this.panel.Enabled = false;
            this.panel.Location = new System.Drawing.Point(5, 106);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(329, 213);
            this.panel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Amount of disk space to use for temporary offline files:";
            this.label1.Visible = false;
            // 
            // checkSyncOnLogon
            // 
            this.checkSyncOnLogon.AutoSize = true;
            this.checkSyncOnLogon.Location = new System.Drawing.Point(3, 3);
            this.checkSyncOnLogon.Name = "checkSyncOnLogon";
            this.checkSyncOnLogon.Size = new System.Drawing.Size(233, 17);
            this.checkSyncOnLogon.TabIndex = 0;
            this.checkSyncOnLogon.Tag = "127";
            this.checkSyncOnLogon.Text = "Synchronize all offline files when logging on";
            this.checkSyncOnLogon.UseVisualStyleBackColor = true;
            this.checkSyncOnLogon.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkSyncOnLogoff
            // 
            this.checkSyncOnLogoff.AutoSize = true;
            this.checkSyncOnLogoff.Checked = true;
            this.checkSyncOnLogoff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSyncOnLogoff.Location = new System.Drawing.Point(3, 25);
            this.checkSyncOnLogoff.Name = "checkSyncOnLogoff";
            this.checkSyncOnLogoff.Size = new System.Drawing.Size(235, 17);
            this.checkSyncOnLogoff.TabIndex = 1;
            this.checkSyncOnLogoff.Tag = "128";
            this.checkSyncOnLogoff.Text = "Synchronize all offline files when logging off";
            this.checkSyncOnLogoff.UseVisualStyleBackColor = true;
            this.checkSyncOnLogoff.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkDisplayReminder
            // 
            this.checkDisplayReminder.AutoSize = true;
            this.checkDisplayReminder.Checked = true;
            this.checkDisplayReminder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDisplayReminder.Location = new System.Drawing.Point(3, 48);
            this.checkDisplayReminder.Name = "checkDisplayReminder";
            this.checkDisplayReminder.Size = new System.Drawing.Size(149, 17);
            this.checkDisplayReminder.TabIndex = 2;
            this.checkDisplayReminder.Tag = "129";
            this.checkDisplayReminder.Text = "Display a reminder every:";
            this.checkDisplayReminder.UseVisualStyleBackColor = true;
            this.checkDisplayReminder.CheckedChanged += new System.EventHandler(this.checkDisplayReminder_CheckedChanged);
            // 
            // labelSpec2
            // 
            this.labelSpec2.AutoSize = true;
            this.labelSpec2.Location = new System.Drawing.Point(150, 160);
            this.labelSpec2.Name = "labelSpec2";
            this.labelSpec2.Size = new System.Drawing.Size(129, 13);
            this.labelSpec2.TabIndex = 1;
            this.labelSpec2.Text = "3 % of the drive capacity";
            this.labelSpec2.Visible = false;
            // 
            // checkCreateShortcut
            // 
            this.checkCreateShortcut.AutoSize = true;
            this.checkCreateShortcut.Location = new System.Drawing.Point(3, 95);
            this.checkCreateShortcut.Name = "checkCreateShortcut";
            this.checkCreateShortcut.Size = new System.Drawing.Size(251, 17);
            this.checkCreateShortcut.TabIndex = 4;
            this.checkCreateShortcut.Tag = "130";
            this.checkCreateShortcut.Text = "Create an Offline Files shortcut on the desktop";
            this.checkCreateShortcut.UseVisualStyleBackColor = true;
            this.checkCreateShortcut.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // checkEncryptOfflineFiles
            // 
            this.checkEncryptOfflineFiles.AutoSize = true;
            this.checkEncryptOfflineFiles.Location = new System.Drawing.Point(3, 116);
            this.checkEncryptOfflineFiles.Name = "checkEncryptOfflineFiles";
            this.checkEncryptOfflineFiles.Size = new System.Drawing.Size(191, 17);
            this.checkEncryptOfflineFiles.TabIndex = 5;
            this.checkEncryptOfflineFiles.Tag = "131";
            this.checkEncryptOfflineFiles.Text = "Encrypt offline files to secure data";
            this.checkEncryptOfflineFiles.UseVisualStyleBackColor = true;
            this.checkEncryptOfflineFiles.Visible = false;
            this.checkEncryptOfflineFiles.CheckedChanged += new System.EventHandler(this.Check);
            // 
            // labelSpec1
            // 
            this.labelSpec1.AutoSize = true;
            this.labelSpec1.Location = new System.Drawing.Point(118, 70);
            this.labelSpec1.Name = "labelSpec1";
            this.labelSpec1.Size = new System.Drawing.Size(48, 13);
            this.labelSpec1.TabIndex = 6;
            this.labelSpec1.Text = "minutes.";
            // 
            // numericUpDownMinutes
            // 
            this.numericUpDownMinutes.Location = new System.Drawing.Point(59, 69);
            this.numericUpDownMinutes.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownMinutes.Name = "numericUpDownMinutes";
            this.numericUpDownMinutes.Size = new System.Drawing.Size(53, 21);
            this.numericUpDownMinutes.TabIndex = 3;
            this.numericUpDownMinutes.Tag = "129X";
            this.numericUpDownMinutes.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownMinutes.ValueChanged += new System.EventHandler(this.Check);
            this.numericUpDownMinutes.EnabledChanged += new System.EventHandler(this.numericUpDownMinutes_EnabledChanged);
            // 
            // iconPictureOfflineFiles
            // 
            this.iconPictureOfflineFiles.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("iconPictureOfflineFiles.Image")));
            this.iconPictureOfflineFiles.Index = 103;
            this.iconPictureOfflineFiles.LargeIcon = true;
            this.iconPictureOfflineFiles.Location = new System.Drawing.Point(8, 20);
            this.iconPictureOfflineFiles.Name = "iconPictureOfflineFiles";
            this.iconPictureOfflineFiles.Size = new System.Drawing.Size(37, 37);
            this.iconPictureOfflineFiles.TabIndex = 12;
            this.iconPictureOfflineFiles.TabStop = false;
            // 
            // labelInfo4
            // 
            this.labelInfo4.Location = new System.Drawing.Point(51, 20);
            this.labelInfo4.Name = "labelInfo4";
            this.labelInfo4.Size = new System.Drawing.Size(310, 28);
            this.labelInfo4.TabIndex = 1;
            this.labelInfo4.Text = "Use Offline Files to work with files and programs stored on the network even when " +
                "you are not connected.";
            // 
            // checkEnableOfflineFiles
            // 
            this.checkEnableOfflineFiles.AutoSize = true;
            this.checkEnableOfflineFiles.Location = new System.Drawing.Point(8, 83);
            this.checkEnableOfflineFiles.Name = "checkEnableOfflineFiles";
            this.checkEnableOfflineFiles.Size = new System.Drawing.Size(115, 17);
            this.checkEnableOfflineFiles.TabIndex = 0;
            this.checkEnableOfflineFiles.Tag = "126";
            this.checkEnableOfflineFiles.Text = "Enable Offline files";
            this.checkEnableOfflineFiles.UseVisualStyleBackColor = true;
            this.checkEnableOfflineFiles.CheckedChanged += new System.EventHandler(this.checkEnableOfflineFiles_CheckedChanged);
            // 
            // SubModuleOfflineFiles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubModuleOfflineFiles";
            this.Size = new System.Drawing.Size(384, 370);
            this.Tag = "372";
            this.tabControl.ResumeLayout(false);
            this.tabPageOfflineFiles.ResumeLayout(false);
            this.groupOfflineFiles.ResumeLayout(false);
            this.groupOfflineFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEncrypt)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureOfflineFiles)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public winconfig_module ModuleWinConfig
        {
            get { return this.moduleWinConfig; }
            set
            {
                // This setter must run before any handler fires, since Check and the slider
                // handler dereference these cached references.
                this.moduleWinConfig = value;
                this.project = moduleWinConfig.Project;
                this.database = moduleWinConfig.database;
                this.settings = moduleWinConfig.settings;
            }
        }

        /// <summary>
        /// The shared handler for most controls passes the sender and event to the owning module,
        /// so it throws if ModuleWinConfig was never set.
        /// </summary>
        private void Check(object sender, System.EventArgs e)
        {
            this.moduleWinConfig.Check(sender, e);
        }

        public SubModuleOfflineFiles()
        {
            InitializeComponent();
        }

        private void trackBarEncrypt_ValueChanged(object sender, System.EventArgs e)
        {
            this.labelSpec2.Text = trackBarEncrypt.Value.ToString() + " % " + PritaTia.UIlibrary.LocalizationManager.GetString("smOff_DriveCapacity");

            char[] hex = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f' };
            // The slider value is multiplied by 100 and written as lowercase hex, zero-padded to
            // eight digits; for example, the default 3 gives 300, then "12c", then "0000012c".
            int l = (trackBarEncrypt.Value * 100);
            string id = (string)trackBarEncrypt.Tag;
            string win_hex = "";

            do
            {
                win_hex = hex[l % 16] + win_hex;
                l = l / 16;
            }
            while (l != 0);

            while (win_hex.Length != 8)
                win_hex = "0" + win_hex;

            // The slider's Tag holds the ID of its registry entry.
            Database.Registry reg = database.configRegistry.FindByID(id);
            string newvalue = reg.TrueReg;

            // Inserting at colon+9 and then removing the eight characters after the colon swaps
            // exactly those eight characters for win_hex, so the stored value needs a colon
            // followed by at least eight characters.
            newvalue = newvalue.Insert(newvalue.IndexOf(":") + 9, win_hex);
            newvalue = newvalue.Remove(newvalue.IndexOf(":") + 1, 8);

            project.configRegistryFile.ProcessRegular(id, newvalue);
        }

        private void checkEnableOfflineFiles_CheckedChanged(object sender, System.EventArgs e)
        {
            // This expects the logon control to contain, at any depth, a checkbox named
            // checkUseFastUserSwitching.
            if (subModuleLogon != null)
                if (((System.Windows.Forms.CheckBox)subModuleLogon.Controls.Find("checkUseFastUserSwitching", true)[0]).Checked && checkEnableOfflineFiles.Checked)
                {
                    if (System.Windows.Forms.MessageBox.Show(PritaTia.UIlibrary.LocalizationManager.GetString("smOff_FastSwitchingQuestion"), PritaTia.UIlibrary.LocalizationManager.GetString("GeneralQuestionTitle"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        // Unchecking raises this handler again with Checked false; that pass skips
                        // the prompt, disables the panel and reports the change, so the return
                        // stops this pass from doing the same work twice.
                        this.checkEnableOfflineFiles.Checked = false;
                        return;
                    }
                    else
                        ((System.Windows.Forms.CheckBox)subModuleLogon.Controls.Find("checkUseFastUserSwitching", true)[0]).Checked = false;
                }

            // The slider is enabled separately because it sits outside the panel.
            this.panel.Enabled = this.checkEnableOfflineFiles.Checked;
            this.trackBarEncrypt.Enabled = this.checkEnableOfflineFiles.Checked;
            this.Check(sender, e);
        }

        private void numericUpDownMinutes_EnabledChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.NumericUpDown numericUpDown = (System.Windows.Forms.NumericUpDown)sender;
            // The colour is set by hand so that a disabled field looks greyed rather than white.
            numericUpDown.BackColor = numericUpDown.Enabled ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;   
        }

        private void checkDisplayReminder_CheckedChanged(object sender, System.EventArgs e)
        {
            // Turning the reminder off disables the minutes field, which raises its EnabledChanged
            // colour update.
            this.numericUpDownMinutes.Enabled = this.checkDisplayReminder.Checked;
            this.Check(sender, e);
        }
    }
}
