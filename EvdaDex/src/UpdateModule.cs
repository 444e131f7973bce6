/*
 * User control showing one full-size Update tab that holds an updater control.
 */
using System.Windows.Forms;

namespace EvdaDex
{
    public partial class UpdateModule : UserControl
    {
        public UpdateModule()
        {
            // Creates the tab and the public updaterControl1, which stays null until this runs.
            InitializeComponent();
        }
    }
}
