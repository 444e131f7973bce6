using System;
using System.Drawing;

namespace General
{
    /// <summary>
    /// The icon the shell shows for a file.
    /// </summary>
    public class FileIcon
    {
        public string FileName;
        public Icon ShellIcon;

        public void GetInfo()
        {
            ShellIcon = Icon.ExtractAssociatedIcon(FileName);
        }
    }
}
