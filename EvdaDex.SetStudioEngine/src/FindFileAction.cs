using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;

using EvdaDex.SetStudioEngine;
using EvdaDex.SetStudioEngine.Attributes;
using EvdaDex.SetStudioEngine.Registry;
using EvdaDex.SetStudioEngine.Logging;
using EvdaDex.SetStudioEngine.Additional;

using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine
{
    /// <summary>
    /// Finds a certain file/folder and sets the value of an installation variable to the path found.
    /// Path can be optionally specified, otherwise the search will start from the root of each drive.
    /// </summary>
    /// <remarks>
    /// <findFile value="winnt" variable="WINDIR" path="C:\" ></findFile>
    /// <findFile value="winnt" variable="WINDIR" ></findFile>
    ///     Variable: Variable you want to set. do no write the '%' symbols.
    ///     Value: Name or wildcard of the file/folder to find.
    ///     Path: Optional folder to start the search from.
    /// </remarks>
    [Serializable]
    public class FindFileAction : SetVarAction
    {
        private String path;

        /// <summary>
        /// Creates the FindFileAction.
        /// </summary>
        /// <param name="actionString">Inner XML of the Task section in a DOM/SAX parseable form.</param>
        /// <param name="parent">The task that is responsible for running this action.</param>
        public FindFileAction(String actionString, EngineItem parent) : base(actionString, parent) { }

        protected override void ProcessAttributes()
        {
            // Path is added before the base call, which adds value and variable and then reads all
            // three.
            validAttributes.Add("path");

            base.ProcessAttributes();

            // Path is optional. Null makes FindFile search every ready drive.
            if (SectionAttributes.ContainsKey("Path")) path = SectionAttributes["Path"];
            else path = null;
        }

        protected override void RunItem()
        {
            ProcessVariables();

            String fileName = Value;

            Log.WriteLine(String.Format(LocalizationManager.GetString("FindFileAction.Finding"), fileName), LogTypes.Information);

            // Value holds the name or wildcard to look for until here. After this line it holds
            // the found path, which base.RunItem stores in the variable.
            Value = FindFile(fileName, path);

            // A miss fails the action, so the variable is never set to null.
            if (Value == null) throw new EngineException(String.Format(LocalizationManager.GetString("FindFileAction.NotFound"), fileName));

            Log.WriteLine(String.Format(LocalizationManager.GetString("FindFileAction.Found"), Value), LogTypes.Information);

            base.RunItem();
        }

        private String FindFile(String fileName, String path)
        {
            // Checked on every recursive call, so a long search stops at the next folder it
            // enters.
            if (Aborting) throw new EngineException(String.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));

            if (path == null)
            {
                // Drives are tried in GetDrives order and the first hit wins. Drives that are not
                // ready, such as an empty optical drive, are skipped.
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.IsReady)
                    {
                        String driveRecurse = FindFile(fileName, drive.RootDirectory.FullName);

                        if (driveRecurse != null) return driveRecurse;
                    }
                }

                return null;
            }
            else
            {
                DirectoryInfo dir = new DirectoryInfo(path);

                try
                {
                    // Each folder is checked in this order: matching files, then matching
                    // subfolders, then depth-first into every subfolder. For value "winnt" and
                    // path "C:\", C:\winnt is returned before any deeper match.
                    FileInfo[] files = dir.GetFiles(fileName);

                    if (files.Length > 0) return files[0].FullName;

                    DirectoryInfo[] subDirsNamed = dir.GetDirectories(fileName);

                    if (subDirsNamed.Length > 0) return subDirsNamed[0].FullName;

                    DirectoryInfo[] subDirs = dir.GetDirectories();

                    foreach (DirectoryInfo subDir in subDirs)
                    {
                        String subDirRecurse = FindFile(fileName, subDir.FullName);

                        if (subDirRecurse != null) return subDirRecurse;
                    }
                }
                catch
                {
                    // A folder that cannot be listed, such as one denied to the user, is logged as
                    // a warning and treated as no match. The search then goes on with its
                    // siblings.
                    Log.WriteLine(String.Format(LocalizationManager.GetString(
                        "FindFileAction.GetDirFailed"),
                        path), LogTypes.Warning);
                }

                return null;
            }
        }
    }
}
