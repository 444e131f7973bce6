/*
 * A modal prompt that compares an existing file with its replacement, built entirely in the
 * constructor from the values passed in. AddFile places an icon and a size-and-time label for each
 * file at a given top, and AddButton puts each answer button on the bottom row with its result, so
 * the dialog returns Yes, No or Cancel. The caller reads ToAll after closing to decide whether to
 * reuse that answer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaTia.UIlibrary
{
    /// <summary>
    /// Asks whether an existing file is replaced: Yes, No or Cancel (abort); ToAll applies the answer to the rest.
    /// </summary>
    public class OverwriteDialog : Form
    {
        CheckBox checkToAll = new CheckBox();

        public OverwriteDialog(string file, Icon existingIcon, Icon newIcon, long existingSize, long newSize, DateTime existingTime, DateTime newTime)
        {
            Label labelMessage = new Label();
            labelMessage.SetBounds(12, 12, 370, 32);
            labelMessage.Text = "The file \"" + file + "\" already exists. Replace the existing file";
            Controls.Add(labelMessage);
            // The existing file's row sits at top 48, under the message; the new file's row sits
            // at 116, under "with this one?".
            AddFile(existingIcon, existingSize, existingTime, 48);
            Label labelWith = new Label();
            labelWith.SetBounds(12, 92, 370, 20);
            labelWith.Text = "with this one?";
            Controls.Add(labelWith);
            AddFile(newIcon, newSize, newTime, 116);
            checkToAll.SetBounds(12, 164, 200, 20);
            checkToAll.Text = "Apply to all files";
            Controls.Add(checkToAll);
            AddButton("Yes", DialogResult.Yes, 145);
            AddButton("No", DialogResult.No, 226);
            // Escape returns Cancel; no AcceptButton is set, so Enter presses whichever button has
            // focus.
            CancelButton = AddButton("Cancel", DialogResult.Cancel, 307);
            ClientSize = new Size(394, 224);
            Text = "Overwrite";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Read after the dialog closes; it holds the box's state whichever button was pressed.
        /// </summary>
        public bool ToAll
        {
            get { return checkToAll.Checked; }
        }

        void AddFile(Icon icon, long size, DateTime time, int top)
        {
            PictureBox picture = new PictureBox();
            picture.SetBounds(12, top, 36, 36);
            // A null icon leaves the picture box empty.
            if (icon != null)
                picture.Image = icon.ToBitmap();
            Label label = new Label();
            label.SetBounds(56, top, 326, 36);
            // Size is in bytes, e.g. 1024 shows as "1024 B", with the time under it in DateTime's
            // default format.
            label.Text = size + " B" + Environment.NewLine + time;
            Controls.Add(picture);
            Controls.Add(label);
        }

        Button AddButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            // Every button shares the bottom row at y 190; only its left edge differs.
            button.SetBounds(left, 190, 75, 23);
            button.Text = text;
            button.DialogResult = result;
            Controls.Add(button);
            return button;
        }
    }
}
