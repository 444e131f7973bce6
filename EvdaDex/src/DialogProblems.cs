/*
 * A fixed modal dialog that lists build problems and turns the user's choice into one of two
 * results. ShowDialog(problems) fills the list and maps every way of closing, except the Ignore
 * button, to OK, so the caller only has to test for Ignore.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Lists the problems found before a build. OK cancels the build; only "Build anyway" gives
    /// another result (Ignore), so closing the window also cancels.
    /// </summary>
    public class DialogProblems : Form
    {
        ListBox listProblems = new ListBox();

        public DialogProblems()
        {
            Label labelInfo = new Label();
            labelInfo.SetBounds(12, 9, 460, 20);
            labelInfo.Text = "The project has these problems:";
            listProblems.SetBounds(12, 32, 460, 160);
            listProblems.HorizontalScrollbar = true;
            Button buttonOK = new Button();
            buttonOK.SetBounds(268, 200, 100, 23);
            buttonOK.Text = "Cancel build";
            buttonOK.DialogResult = DialogResult.OK;
            Button buttonIgnore = new Button();
            buttonIgnore.SetBounds(372, 200, 100, 23);
            buttonIgnore.Text = "Build anyway";
            buttonIgnore.DialogResult = DialogResult.Ignore;
            Controls.AddRange(new Control[] { labelInfo, listProblems, buttonOK, buttonIgnore });
            ClientSize = new Size(484, 235);
            Text = "Problems";
            AcceptButton = buttonOK;
            // Escape also triggers the cancel-build button, so it returns OK just as Enter does.
            CancelButton = buttonOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public DialogResult ShowDialog(List<string> problems)
        {
            // Items are added to whatever the list already holds; nothing clears it between calls.
            listProblems.Items.AddRange(problems.ToArray());
            // Closing through the title bar yields Cancel, which is folded into OK here along with
            // every other result except Ignore.
            return ShowDialog() == DialogResult.Ignore ? DialogResult.Ignore : DialogResult.OK;
        }
    }
}
