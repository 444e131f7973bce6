/*
 * Hosts the System Restore page, with a checkbox and a disk-usage slider, and passes each change
 * to the owning winconfig_module through Check. The module has to be assigned through
 * ModuleWinConfig before any control event fires, because Check calls it directly. The Tag strings
 * on the controls travel with the sender into the module.
 */
using System;
using System.Windows.Forms;

namespace EvdaDex
{
    public partial class SubModuleSystemRestore : UserControl
    {
        // Needed Classes* NULL values
        private project_class.Project project = null;
        private Database.t_database database = null;
        private SettingsClass.Settings settings = null;
        private winconfig_module moduleWinConfig;
        
       
        /// <summary>
        /// Passing Parameters
        /// </summary>
        public winconfig_module ModuleWinConfig
        {
            get { return moduleWinConfig; }
            set
            {
                // Caches the module's project, database and settings in this control's own fields
                // when the module is assigned.
                moduleWinConfig = value;
                project = moduleWinConfig.Project;
                database = moduleWinConfig.database;
                settings = moduleWinConfig.settings;
            }
        }

        /// <summary>
        /// Controls Checked Method
        /// </summary>
        /// <param name="sender">The current object</param>
        /// <param name="e">EventArgs</param>
        private void Check(object sender, System.EventArgs e)
        {
            // Every handler here goes through this call, so a null moduleWinConfig would throw.
            moduleWinConfig.Check(sender, e);
        }


        /// <summary>
        /// Default Constructor
        /// </summary>
        public SubModuleSystemRestore()
        {
            InitializeComponent();
        }

        private void trackBarUsage_ValueChanged(object sender, EventArgs e)
        {
            Check(trackBarUsage, e);
            // The module gets the slider twice, first under "230" and then under "230X"; the tag
            // is then set back so the next change starts from "230" again.
            trackBarUsage.Tag = "230X";
            Check(trackBarUsage, e);
            trackBarUsage.Tag = "230";
            // A value of 12, the designer maximum, shows "12 %".
            labelPercentage.Text = trackBarUsage.Value + " %";
        }

        private void labelSpec4_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxTurnOffRestore_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box disables the slider panel, and an unchecked box enables it.
            this.panel.Enabled = !this.checkBoxTurnOffRestore.Checked;
            Check(sender, e);
        }
    }
}
