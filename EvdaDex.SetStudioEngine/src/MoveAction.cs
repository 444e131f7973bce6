/*
 * Moves the files that match the last part of FileNameSrc into the directory FileNameDst, and also
 * the matching directories when Recursive is set. The source path is split into a directory and a
 * pattern that may hold wildcards. Each match is moved on its own: failures are logged and
 * skipped, and an abort request is checked after every item. The step fails only when nothing was
 * moved.
 */
using System;

using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;
using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine 
{
    /// <summary>
    /// An action that moves a file or a directory.
    /// </summary>
    [Serializable]
	public class MoveAction : CopyMoveAction
	{
		public MoveAction(string actionString, EngineItem parent)
			: base(actionString, parent)
		{
		}

		protected override void RunItem()
		{
			base.RunItem();

			try
			{
				Log.WriteLine(string.Format(LocalizationManager.GetString("MoveAction.Moving"), FileNameSrc, FileNameDst), LogTypes.Information);

				// get filename from path (may contain wildcards)
				string searchString = System.IO.Path.GetFileName(FileNameSrc);
				// A source path ending in a separator has an empty file name, so there is no
				// pattern to search for.
				if (searchString.Length <= 0)
					throw new Exception("Invalid FileNameSrc attribute.");

				// get SourceDirectory
				string moveFrom = FileNameSrc.Remove(FileNameSrc.Length - searchString.Length);
				System.IO.DirectoryInfo updir = new System.IO.DirectoryInfo(moveFrom);

				bool movedSomething = false;

				// move files
				System.IO.FileInfo[] files = updir.GetFiles(searchString);
				foreach (System.IO.FileInfo fi in files)
				{
					try
					{
						Log.WriteLine(string.Format(LocalizationManager.GetString("MoveAction.Moving"), fi.FullName, FileNameDst), LogTypes.Information);
						// The target keeps the item's own name inside FileNameDst, and passing
						// true overwrites an existing file there.
						Microsoft.VisualBasic.FileIO.FileSystem.MoveFile(fi.FullName, System.IO.Path.Combine(FileNameDst, System.IO.Path.GetFileName(fi.FullName)), true);
						movedSomething = true;
					}
					catch (Exception x)
					{
						Log.WriteLine(string.Format(LocalizationManager.GetString("MoveAction.MoveFailed"), x.Message), LogTypes.Error);
					}
					// The abort check comes after each item, so an abort stops the loop between
					// moves; the exception it throws is wrapped below like any other failure.
					if (this.Aborting)
						throw new Exception(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
				}

				// move directories
				if (this.Recursive)
				{
					// Directories are matched with the same pattern, and only at the top level of
					// the source directory.
					System.IO.DirectoryInfo[] dirs = updir.GetDirectories(searchString);
					foreach (System.IO.DirectoryInfo di in dirs)
					{
						try
						{
							Log.WriteLine(string.Format(LocalizationManager.GetString("MoveAction.Moving"), di.FullName, FileNameDst), LogTypes.Information);
							Microsoft.VisualBasic.FileIO.FileSystem.MoveDirectory(di.FullName, System.IO.Path.Combine(FileNameDst, System.IO.Path.GetFileName(di.FullName)), true);
							movedSomething = true;
						}
						catch (Exception x)
						{
							Log.WriteLine(string.Format(LocalizationManager.GetString("MoveAction.MoveFailed"), x.Message), LogTypes.Error);
						}
						if (this.Aborting)
							throw new Exception(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
					}
				}

				// A single successful move counts as success, even if other items failed.
				if (movedSomething)
					Log.WriteLine(LocalizationManager.GetString("MoveAction.Moved"), LogTypes.Information);
				else
					throw new Exception(LocalizationManager.GetString("MoveAction.NothingMoved"));
			}
			catch (Exception x)
			{
				throw new EngineException(LocalizationManager.GetString("MoveAction.MoveFailedAll"), x);
			}
		}
	}
}
