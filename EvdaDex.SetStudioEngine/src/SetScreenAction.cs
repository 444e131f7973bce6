/*
 * Changes the display mode to the width, height, colour depth and refresh rate given by four
 * required integer attributes, through SetScreen.SetScreenSettings. When the requested mode cannot
 * be set, RunItem falls back to 1024x768 at 16 bits per pixel. It then still throws the first
 * error, so the step reports failure even when the fallback worked. If the fallback also fails,
 * that second error is thrown instead.
 */
using System;

using PritaTia.UIlibrary;
using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;
using EvdaDex.SetStudioEngine.Win32;

namespace EvdaDex.SetStudioEngine 
{
    /// <summary>
    /// An action that sets a screen setting.
    /// </summary>
    [Serializable]
	public class SetScreenAction : Action
	{
        /// <summary>
        /// The screen width.
        /// </summary>
		private int screenWidth;

        /// <summary>
        /// The screen height.
        /// </summary>
		private int screenHeight;

        /// <summary>
        /// The BPP value.
        /// </summary>
		private int bitsPerPixel;

        /// <summary>
        /// The frequency value.
        /// </summary>
		private int frequency;

		public SetScreenAction(string actionString, EngineItem parent)
			: base(actionString, parent)
		{
		}

		protected override void ProcessAttributes()
		{
			validAttributes.Add("screenheight");
			validAttributes.Add("screenwidth");
			validAttributes.Add("bitsperpixel");
			validAttributes.Add("frequency");

			base.ProcessAttributes();

			// Each value must exist and parse as an Int32. A value such as 60Hz fails TryParse and
			// is reported with the same missing-attribute message as an absent one.
			if (!SectionAttributes.ContainsKey("ScreenHeight") || !Int32.TryParse(SectionAttributes["ScreenHeight"], out screenHeight))
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "ScreenHeight"));
			if (!SectionAttributes.ContainsKey("ScreenWidth") || !Int32.TryParse(SectionAttributes["ScreenWidth"], out screenWidth))
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "ScreenWidth"));
			if (!SectionAttributes.ContainsKey("BitsPerPixel") || !Int32.TryParse(SectionAttributes["BitsPerPixel"], out bitsPerPixel))
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "BitsPerPixel"));
			if (!SectionAttributes.ContainsKey("Frequency") || !Int32.TryParse(SectionAttributes["Frequency"], out frequency))
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "Frequency"));
		}

		protected override void RunItem()
		{
			base.RunItem();

			// try desired settings
			try
			{
				// The inner try wraps any error from SetScreenSettings in an EngineException,
				// which logs it at once; the outer catch then receives that wrapped exception.
				try
				{
					Log.WriteLine(string.Format(LocalizationManager.GetString("SetScreenAction.SettingScreen"), screenWidth, screenHeight, bitsPerPixel, frequency), LogTypes.Information);

					SetScreen.SetScreenSettings(screenWidth, screenHeight, bitsPerPixel, frequency);

					Log.WriteLine(LocalizationManager.GetString("SetScreenAction.ScreenSet"), LogTypes.Information);
				}
				catch (Exception x)
				{
					throw new EngineException(LocalizationManager.GetString("SetScreenAction.SettingScreenFailed"), x);
				}
			}
			catch (Exception x)
			{
				// try safe settings (1024x768-16bit)
				try
				{
					// The fallback mode is fixed in code and uses none of the four attributes.
					Log.WriteLine(string.Format(LocalizationManager.GetString("SetScreenAction.SettingScreenSafe"), 1024, 768, 16), LogTypes.Information);

					SetScreen.SetScreenSettings(1024, 768, 16, -1);

					Log.WriteLine(LocalizationManager.GetString("SetScreenAction.ScreenSetSafe"), LogTypes.Information);
				}
				catch (Exception x2)
				{
					// A failed fallback replaces the first error. Otherwise the first
					// EngineException is rethrown after this block, and because that uses throw x,
					// its stack trace restarts there.
					throw new EngineException(LocalizationManager.GetString("SetScreenAction.SettingScreenFailedSafe"), x2);
				}

				// propagate the exception, but log it before
				throw x;
			}
		}
	}
}
