using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Picture box showing icon Index of the program's icon library (ssicsrc.dll beside the
    /// program). Without the library the designer's Image stays.
    /// </summary>
    public class IconPictureBox : PictureBox
    {
        private int index;
        private bool largeIcon;

        public int Index
        {
            get { return index; }
            set { index = value; UpdateIcon(); }
        }

        public bool LargeIcon
        {
            get { return largeIcon; }
            set { largeIcon = value; UpdateIcon(); }
        }

        private void UpdateIcon()
        {
            Icon icon = null;
            try
            {
                icon = General.IconExtractor.ExtractIcon(Path.Combine(Application.StartupPath, "ssicsrc.dll"), largeIcon ? General.IconSize.Large : General.IconSize.Small, index);
            }
            catch (Exception)
            {
                // No icon library, or no icon at this index.
            }
            if (icon != null)
                Image = icon.ToBitmap();
        }
    }
}
