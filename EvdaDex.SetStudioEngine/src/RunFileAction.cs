/*
 * Adds a required FileName attribute on top of RunAction. The name is registered before the base
 * call, and its value is handed to the inherited FileName member, while starting the program is
 * left to RunAction.
 */
using System;

using PritaTia.UIlibrary;
using EvdaDex.SetStudioEngine.Additional;

namespace EvdaDex.SetStudioEngine
{
	/// <summary>
	/// Action that runs a program.
	/// </summary>
	[Serializable]
	public class RunFileAction : RunAction
	{
		public RunFileAction(string actionString, EngineItem parent)
			: base(actionString, parent)
		{
		}

		protected override void ProcessAttributes()
		{
			validAttributes.Add("filename");
			
			base.ProcessAttributes();

			if (SectionAttributes.ContainsKey("FileName"))
				FileName = SectionAttributes["FileName"];
			else
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "FileName"));
		}
	}
}
