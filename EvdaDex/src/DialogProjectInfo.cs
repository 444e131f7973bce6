/*
 * A modal confirmation dialog for bringing a project in. ShowDialog fills the title and a
 * multi-line label from the given name, description and date, then reduces the result to Yes or
 * No. The fromDisc flag picks both the window title and whether the date is labelled as a creation
 * or an export time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Shows a project about to be imported (from an export file, or copied from a disc) and asks
    /// to go on: Yes goes on, anything else gives No.
    /// </summary>
    public class DialogProjectInfo : Form
    {
        Label labelInfo = new Label();

        public DialogProjectInfo()
        {
            // Sized to hold the name, description and date that ShowDialog writes as paragraphs
            // separated by blank lines.
            labelInfo.SetBounds(12, 12, 360, 110);
            Button buttonYes = new Button();
            buttonYes.SetBounds(216, 130, 75, 23);
            buttonYes.Text = "Import";
            buttonYes.DialogResult = DialogResult.Yes;
            Button buttonNo = new Button();
            buttonNo.SetBounds(297, 130, 75, 23);
            buttonNo.Text = "Cancel";
            buttonNo.DialogResult = DialogResult.No;
            Controls.AddRange(new Control[] { labelInfo, buttonYes, buttonNo });
            ClientSize = new Size(384, 165);
            AcceptButton = buttonYes;
            // Escape triggers the Cancel button, which returns No.
            CancelButton = buttonNo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public DialogResult ShowDialog(string name, string description, string date, bool fromDisc)
        {
            Text = fromDisc ? "Copy project from disc" : "Import project";
            labelInfo.Text = "Name: " + name + Environment.NewLine + Environment.NewLine + "Description: " + description +
                Environment.NewLine + Environment.NewLine + (fromDisc ? "Created: " : "Exported: ") + date;
            // The close box gives Cancel, which is folded into No, so only the Import button
            // yields Yes.
            return ShowDialog() == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
        }
    }
}
