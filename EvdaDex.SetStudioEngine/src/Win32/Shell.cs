/*
 * Wraps the Windows Script Host shell COM object to create shortcut files and resolve special
 * folder names, making a new shell object on each call.
 */
using System;
using IWshRuntimeLibrary;

namespace EvdaDex.SetStudioEngine.Win32
{
	public static class Shell
	{
		public static void CreateShortCut(string fileName, string shortcutFileName)
		{
			IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();

			// Nothing is written to disk until Save.
			IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutFileName);
			shortcut.TargetPath = fileName;
			shortcut.Save();
		}

		public static string GetSpecialFolderPath(string specialFolder)
		{
			IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();

			// Item takes its key as a ref object, so the string is boxed first.
			Object specialFolderObj = (Object)specialFolder;

			return (string)shell.SpecialFolders.Item(ref specialFolderObj);
		}
	}
}
