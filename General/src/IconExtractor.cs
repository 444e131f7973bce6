/*
 * Extracts one icon from a file's icon resources through Shell32 and returns it as a managed Icon,
 * releasing the native handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using Microsoft.Win32;

namespace General
{
    public enum IconSize : uint
    {
        Large = 0,
        Small = 1
    }

    public class IconExtractor
    {
        [DllImport("Shell32", CharSet = CharSet.Auto)]
        static extern int ExtractIconEx([MarshalAs(UnmanagedType.LPTStr)] string lpszFile, int nIconIndex, IntPtr[] phIconLarge, IntPtr[] phIconSmall, int nIcons);
        [DllImport("User32.dll")]
        static extern int DestroyIcon(IntPtr hIcon);

        private IconExtractor()
        {
        }

        /// <summary>
        /// Returns null when index is not below the file's icon count, which ExtractIconEx reports
        /// when called with index -1 and no arrays. The handle is wrapped, cloned and then
        /// destroyed, because Icon.FromHandle does not own it.
        /// </summary>
        public static Icon ExtractIcon(string filename, IconSize size, int index)
        {
            IntPtr[] lpIconArrayL = null;
            IntPtr[] lpIconArrayS = null;

            int num = ExtractIconEx(filename, -1, lpIconArrayL, lpIconArrayS, 0);
            if (num <= index)
                return null;

            IntPtr[] p = new IntPtr[1];
            if (size == IconSize.Small)
            {
                ExtractIconEx(filename, index, null, p, 1);
            }
            else
            {
                ExtractIconEx(filename, index, p, null, 1);
            }

            Icon o1 = Icon.FromHandle(p[0]);
            Icon o2 = (Icon)o1.Clone();
            DestroyIcon(p[0]);
            return o2;
        }
    }
}
