/*
 * Copies the files, and optionally the directories, that match a source path with a wildcard into
 * a destination directory. CopyMoveAction reads the FileNameSrc, FileNameDst and Recursive section
 * attributes into its properties. CopyAction.RunItem then splits the source into a directory and a
 * name pattern, and copies each match with overwrite. A failure on one item is logged and the loop
 * continues. An abort request, or ending with nothing copied, raises an exception that is wrapped
 * in an EngineException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;

using EvdaDex.SetStudioEngine;
using EvdaDex.SetStudioEngine.Attributes;
using EvdaDex.SetStudioEngine.Registry;
using EvdaDex.SetStudioEngine.Logging;
using EvdaDex.SetStudioEngine.Additional;

using PritaTia.UIlibrary;

using Microsoft.VisualBasic.FileIO;

namespace EvdaDex.SetStudioEngine
{
    /// <summary>
    /// Copies files or whole directories using a wildcard search.
    /// </summary>
    /// <remarks>
    /// Task attributes:
    ///     fileNameSrc="Source path or wildcard" fileNameDst="Destination directory" recursive="If true then copy matching directories too"
    /// Task editors notes:
    ///     1. The Copy method will overwrite existing files in fileNameDst.
    /// </remarks>
    [Serializable]
    public abstract class CopyMoveAction : Action
    {
        /// <summary>
        /// Holds a directory part and a final name part, which may contain wildcards; RunItem
        /// splits it into the two.
        /// </summary>
        private String fileNameSrc;
        /// <summary>
        /// Used as a directory: each match is copied to this path combined with the match's own
        /// name.
        /// </summary>
        private String fileNameDst;
        private Boolean recursive;

        /// <summary>
        /// Creates the CopyMoveAction.
        /// </summary>
        /// <param name="actionString">Inner XML of the Task section in a DOM/SAX parseable form.</param>
        /// <param name="parent">The task that is responsible for running this action.</param>
        public CopyMoveAction(String actionString, EngineItem parent) : base(actionString, parent) { }

        /// <summary>
        /// The names are added to validAttributes before the base call, so base processing sees
        /// these three attributes as allowed.
        /// </summary>
        protected override void ProcessAttributes()
        {
            validAttributes.Add("filenamesrc");
            validAttributes.Add("filenamedst");
            validAttributes.Add("recursive");

            base.ProcessAttributes();


            // FileNameSrc and FileNameDst are required; a missing one stops setup with a localized
            // MissingAttribute error that names the action.
            if (SectionAttributes.ContainsKey("FileNameSrc")) fileNameSrc = SectionAttributes["FileNameSrc"];
            else throw new EngineException(
                String.Format(LocalizationManager.GetString("Global.MissingAttribute"),
                Name, "FileNameSrc"));

            if (SectionAttributes.ContainsKey("FileNameDst")) fileNameDst = SectionAttributes["FileNameDst"];
            else throw new EngineException(
                String.Format(LocalizationManager.GetString("Global.MissingAttribute"),
                Name, "FileNameDst"));

            if (SectionAttributes.ContainsKey("Recursive"))
            {
                // Recursive is optional and defaults to false; an unparsable value such as "yes"
                // also gives false.
                if (!Boolean.TryParse(SectionAttributes["Recursive"], out recursive)) recursive = false;
            }
            else recursive = false;
        }

        /// <summary>
        /// Source file/wildcard
        /// </summary>
        protected String FileNameSrc { get { return fileNameSrc; } set { fileNameSrc = value; } }
        /// <summary>
        /// Destination file/directory
        /// </summary>
        protected String FileNameDst { get { return fileNameDst; } set { fileNameDst = value; } }
        /// <summary>
        /// If true copy matching directories with their contents too
        /// </summary>
        protected Boolean Recursive { get { return recursive; } set { recursive = value; } }
    }

    [Serializable]
    public class CopyAction : CopyMoveAction
    {
        /// <summary>
        /// Creates the CopyAction.
        /// </summary>
        /// <param name="actionString">Inner XML of the Task section in a DOM/SAX parseable form.</param>
        /// <param name="parent">The task that is responsible for running this action.</param>
        public CopyAction(String actionString, EngineItem parent) : base(actionString, parent) { }

        protected override void RunItem()
        {
            base.RunItem();

            try
            {
                Log.WriteLine(String.Format(LocalizationManager.GetString(
                    "CopyAction.Copying"), FileNameSrc, FileNameDst), LogTypes.Information);

                // For "C:\Data\*.txt" this gives "*.txt"; a source ending in a separator, such as
                // "C:\Data\", gives an empty name and is rejected below.
                String simpleName = Path.GetFileName(FileNameSrc);

                if (simpleName.Length == 0) throw new Exception("Invalid FileNameSrc attribute.");

                // Cuts the pattern off the end, so "C:\Data\*.txt" leaves "C:\Data\" as the
                // directory to search.
                String dirPath = FileNameSrc.Remove(FileNameSrc.Length - simpleName.Length);

                DirectoryInfo dir = new DirectoryInfo(dirPath);

                // Set by any single successful copy, so a run with some failed items still counts
                // as a success.
                Boolean Copied = false;

                // GetFiles applies the pattern to this directory only, without subfolders.
                foreach (FileInfo fileInfo in dir.GetFiles(simpleName))
                {
                    try
                    {
                        Log.WriteLine(String.Format(LocalizationManager.GetString(
                            "CopyAction.Copying"), fileInfo.FullName, FileNameDst), LogTypes.Information);

                        // The third argument lets existing files at the destination be
                        // overwritten; "C:\Data\a.txt" goes to FileNameDst\a.txt.
                        FileSystem.CopyFile(fileInfo.FullName, Path.Combine(FileNameDst, Path.GetFileName(fileInfo.FullName)), true);

                        Copied = true;
                    }
                    catch (Exception exc)
                    {
                        Log.WriteLine(String.Format(LocalizationManager.GetString(
                            "CopyAction.CopyFailed"), exc.Message), LogTypes.Error);
                    }

                    // Checked outside the per-item try, so an abort is not logged as a copy
                    // failure; it reaches the outer catch and stops the loop.
                    if (Aborting) throw new Exception(String.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
                }

                if (Recursive)
                {
                    // The same pattern is matched against directory names, and each matching
                    // directory is copied whole with overwrite.
                    foreach (DirectoryInfo dirInfo in dir.GetDirectories(simpleName))
                    {
                        try
                        {
                            Log.WriteLine(String.Format(LocalizationManager.GetString(
                                "CopyAction.Copying"), dirInfo.FullName, FileNameDst), LogTypes.Information);

                            FileSystem.CopyDirectory(dirInfo.FullName, Path.Combine(FileNameDst, Path.GetFileName(dirInfo.FullName)), true);

                            Copied = true;
                        }
                        catch (Exception exc)
                        {
                            Log.WriteLine(String.Format(LocalizationManager.GetString(
                                "CopyAction.CopyFailed"), exc.Message), LogTypes.Error);
                        }

                        if (Aborting) throw new Exception(String.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
                    }
                }

                // If no file or directory was copied, the thrown exception is wrapped below, like
                // every other failure.
                if (Copied) Log.WriteLine(LocalizationManager.GetString("CopyAction.Copied"), LogTypes.Information);
                else throw new Exception(LocalizationManager.GetString("CopyAction.NothingCopied"));
            }
            catch (Exception exc)
            {
                // Every error, including an abort, becomes an EngineException with a generic
                // message, and the original is kept as the inner exception.
                throw new EngineException(LocalizationManager.GetString("CopyAction.CopyFailedAll"), exc);
            }
        }
    }
}
