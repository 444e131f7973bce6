/*
 * Pauses the engine for the number of seconds in the required TimeOut attribute, polling once per
 * second so that an abort request ends the wait early.
 */
using System;
using System.Threading;

using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine
{
	/// <summary>
	/// Action that pauses the Engine for a time.
	/// </summary>
	[Serializable]
	public class WaitAction : Action
	{
		private TimeSpan timeout;

		public WaitAction(string actionString, EngineItem parent)
			: base(actionString, parent)
		{
		}

		protected override void ProcessAttributes()
		{
			validAttributes.Add("timeout");

			base.ProcessAttributes();

			if (SectionAttributes.ContainsKey("TimeOut"))
			{
				try
				{
					// The value counts whole seconds, so 30 gives a 30-second TimeSpan; text that
					// is not a number gets the missing-attribute error.
					timeout = new TimeSpan(0, 0, Int32.Parse(SectionAttributes["TimeOut"]));
				}
				catch (FormatException)
				{
					throw new Additional.EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "TimeOut"));
				}
			}
			else
				throw new Additional.EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "TimeOut"));
		}

		protected override void RunItem()
		{
			base.RunItem();

			DateTime orgTime = DateTime.Now;
			do
			{
				// The check follows a full one-second sleep, so a timeout of 0 still waits one
				// second, and an abort is noticed up to a second late.
				Thread.Sleep(1000);
			} while (((orgTime + timeout) > DateTime.Now) && (!Aborting));
		}
	}
}
