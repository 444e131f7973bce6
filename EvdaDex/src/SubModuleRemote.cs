/*
 * A user control with remote-access checkboxes whose changes are forwarded to the module assigned
 * through ModuleWinConfig.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.Win32;
using project_class;
using SettingsClass;
using Database;

namespace EvdaDex
{
    public partial class SubModuleRemote : UserControl
    {
        //constructor
        public SubModuleRemote()
        {
            // Builds the tab, groups and checkboxes, and wires each checkbox's CheckedChanged
            // event to Check.
            InitializeComponent();
        }
    }
}
