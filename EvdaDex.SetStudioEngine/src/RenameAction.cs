/*
 * Renames or moves one file or directory from FileNameSrc to FileNameDst, both required attributes
 * read by ProcessAttributes. RunItem first creates the destination's parent directory when it is
 * missing, then renames, and wraps any failure in an EngineException that logs it.
 */
using System;
using Microsoft.VisualBasic;

using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;
using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine 
{
    /// <summary>
    /// An object that renames or moves a file or directory.
    /// </summary>
    [Serializable]
	public class RenameAction : Action
	{
        /// <summary>
        /// The source file.
        /// </summary>
		private string fileNameSrc;

        /// <summary>
        /// The destination file.
        /// </summary>
		private string fileNameDst;

		public RenameAction(string actionString, EngineItem parent)
			: base(actionString, parent)
		{
		}

		protected override void ProcessAttributes()
		{
			validAttributes.Add("filenamesrc");
			validAttributes.Add("filenamedst");

			base.ProcessAttributes();

			if (SectionAttributes.ContainsKey("FileNameSrc"))
				fileNameSrc = SectionAttributes["FileNameSrc"];
			else
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "FileNameSrc"));

			if (SectionAttributes.ContainsKey("FileNameDst"))
				fileNameDst = SectionAttributes["FileNameDst"];
			else
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "FileNameDst"));
		}

		protected override void RunItem()
		{
			base.RunItem();

			try
			{
				Log.WriteLine(string.Format(LocalizationManager.GetString("RenameAction.Renaming"), fileNameSrc, fileNameDst), LogTypes.Information);
				
                // For a bare name such as new.txt the directory part is empty and the creation is
                // skipped. For C:\Out\Sub\new.txt, C:\Out\Sub and any missing parents are created
                // first so the rename has a folder to land in.
                string directoryName = System.IO.Path.GetDirectoryName(fileNameDst);
                if (directoryName != "" && !System.IO.Directory.Exists(directoryName))
                {
                    System.IO.Directory.CreateDirectory(directoryName);
                }

				// The Visual Basic FileSystem.Rename takes both paths and works for a file or a
				// directory.
				FileSystem.Rename(fileNameSrc, fileNameDst);

				Log.WriteLine(LocalizationManager.GetString("RenameAction.Renamed"), LogTypes.Information);
			}
			catch (Exception x)
			{
				// The inner exception, for example a missing source or an existing target, is kept
				// so its message reaches the log.
				throw new EngineException(LocalizationManager.GetString("RenameAction.RenamingFailed"), x);
			}
		}
	}
}
