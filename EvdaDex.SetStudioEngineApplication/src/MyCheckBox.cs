using System;
using System.Windows.Forms;

namespace EvdaDex.SetStudioEngineApplication {
    /// <summary>
    /// Task check box; Check is raised on every change of Checked, by the user or by code.
    /// </summary>
    public class MyCheckBox : CheckBox {
        public MyCheckBox() {
            AutoSize = true;
        }

        public event EventHandler Check;

        protected override void OnCheckedChanged(EventArgs e) {
            base.OnCheckedChanged(e);
            if (Check != null)
                Check(this, e);
        }
    }
}
