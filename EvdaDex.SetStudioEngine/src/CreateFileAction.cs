/*
 * Writes a fixed text into a file as one step of the engine. ProcessAttributes reads the required
 * FileName and Content attributes into fields, and RunItem later writes Content to that path,
 * logging before and after.
 */
using System;
using System.IO;

using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;
using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine 
{
    /// <summary>
    /// An action that creates a specified file.
    /// </summary>
    [Serializable]
	public class CreateFileAction : Action
	{
        /// <summary>
        /// The name of the file to create.
        /// </summary>
        private string fileName;

        /// <summary>
        /// The content of the file.
        /// </summary>
		private string content;

		public CreateFileAction(string actionString, EngineItem parent)
			: base(actionString, parent)
		{
		}

		protected override void ProcessAttributes()
		{
			// The names are added before the base method is called, so they are already in
			// validAttributes when it runs.
			validAttributes.Add("filename");
			validAttributes.Add("content");

			base.ProcessAttributes();

			// Both attributes are required; a missing one throws an EngineException, whose
			// constructor logs the message.
			if (SectionAttributes.ContainsKey("FileName"))
				fileName = SectionAttributes["FileName"];
			else
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "FileName"));

			if (SectionAttributes.ContainsKey("Content"))
				content = SectionAttributes["Content"];
			else
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "Content"));
		}

		protected override void RunItem()
		{
			base.RunItem();

			try
			{
				Log.WriteLine(string.Format(LocalizationManager.GetString("CreateFileAction.CreatingFile"), fileName), LogTypes.Information);

				// File.CreateText creates the file or overwrites an existing one; the using block
				// closes it even if Write throws.
				using (StreamWriter sw = File.CreateText(fileName))
				{
					sw.Write(this.content);
				}

				Log.WriteLine(LocalizationManager.GetString("CreateFileAction.FileCreated"), LogTypes.Information);
			}
			catch (Exception x)
			{
				// Any failure, such as a bad path or denied access, is wrapped so the
				// EngineException constructor logs the whole chain of inner messages.
				throw new EngineException(LocalizationManager.GetString("CreateFileAction.CreateFailed"), x);
			}
		}
	}
}
