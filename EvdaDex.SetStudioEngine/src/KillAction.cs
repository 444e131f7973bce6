/*
 * Ends every running process whose name matches the required ProcessName attribute. RunItem looks
 * the processes up by name and kills each one. A failure for one process is logged without
 * stopping the rest, and the step as a whole fails only when none was killed.
 */
using System;
using System.Diagnostics;

using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;
using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine 
{
    /// <summary>
    /// An action that kills a process.
    /// </summary>
    [Serializable]
	public class KillAction : Action
	{
        /// <summary>
        /// The name of the process to kill.
        /// </summary>
		private string processName;
		

		public KillAction(string actionString, EngineItem parent)
			: base(actionString, parent)
		{
		}

		protected override void ProcessAttributes()
		{
			validAttributes.Add("processname");

			base.ProcessAttributes();

			if (SectionAttributes.ContainsKey("ProcessName"))
				processName = SectionAttributes["ProcessName"];
			else
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "ProcessName"));
		}

		protected override void RunItem()
		{
			base.RunItem();

			try
			{
				Log.WriteLine(string.Format(LocalizationManager.GetString("KillAction.Killing"), processName), LogTypes.Information);

				bool killedSomething = false;

				// GetProcessesByName compares against the process name without path or extension;
				// an empty array leads to the nothing-killed error below.
				Process[] processes = Process.GetProcessesByName(processName);
				foreach (Process p in processes)
				{
					try
					{
						// The Killing message is reused here, with the process id in place of the
						// name.
						Log.WriteLine(string.Format(LocalizationManager.GetString("KillAction.Killing"), p.Id), LogTypes.Information);

						p.Kill();
						killedSomething = true;
					}
					catch (Exception x)
					{
						Log.WriteLine(string.Format(LocalizationManager.GetString("KillAction.KillFailed"), x.Message), LogTypes.Error);
					}
				}

				// One successful kill is enough for success. When every kill failed or no process
				// matched, the plain exception thrown here is caught below and wrapped.
				if (killedSomething)
					Log.WriteLine(LocalizationManager.GetString("KillAction.Killed"), LogTypes.Information);
				else
					throw new Exception(LocalizationManager.GetString("KillAction.NothingKilled"));
			}
			catch (Exception x)
			{
				throw new EngineException(LocalizationManager.GetString("KillAction.KillFailedAll"), x);
			}
		}

		#region Properties
		/// <summary>
		/// Lets derived classes read or replace the name that ProcessAttributes stored.
		/// </summary>
		protected string ProcessName
		{
			get
			{
				return processName;
			}
			set
			{
				processName = value;
			}
		}
        #endregion Properties
    }
}
