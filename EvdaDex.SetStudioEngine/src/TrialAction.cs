/*
 * Pauses the engine by showing a warning box that the user must confirm before RunItem returns.
 */
using System;
using System.Windows.Forms;

using PritaTia.UIlibrary;
using EvdaDex.SetStudioEngine.Logging;

namespace EvdaDex.SetStudioEngine
{
	/// <summary>
	/// An action that pauses the engine.
	/// </summary>
	[Serializable]
	public class TrialAction : Action
	{
		public TrialAction(string actionString, EngineItem parent)
			: base(actionString, parent)
		{
		}

		protected override void RunItem()
		{
			base.RunItem();

			Log.WriteLine(LocalizationManager.GetString("TrialAction.Pause"), LogTypes.Information);

			// With no open form, the box is shown on the current thread. Otherwise Invoke runs it
			// on the thread of the first open form and blocks here until the box is closed.
			if (Application.OpenForms.Count == 0)
			{
				MessageBox.Show(LocalizationManager.GetString("TrialAction.PauseText"), LocalizationManager.GetString("TrialAction.Pause"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				((Form) Application.OpenForms[0]).Invoke(new EventHandler(this.MessageBoxShow));
			}
		}

        /// <summary>
        /// Runs on that form's thread and passes the form as owner, so the box stays in front of
        /// it. The sender and event arguments are not used.
        /// </summary>
        private void MessageBoxShow(object o, EventArgs e)
        {
            MessageBox.Show((IWin32Window) Application.OpenForms[0], LocalizationManager.GetString("TrialAction.PauseText"), LocalizationManager.GetString("TrialAction.Pause"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
	}
}
