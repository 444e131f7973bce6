/*
 * Changes the display mode through user32: it reads the current mode into a DEVMODE, overwrites
 * only the fields the caller asked for, checks the result with a test call, and only then applies
 * it. Any failure, whether reading the current mode, the test or the final change, ends in an
 * exception rather than a return code.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EvdaDex.SetStudioEngine.Win32
{
	public static class SetScreen
	{
		[DllImport("user32.dll", EntryPoint = "EnumDisplaySettings", SetLastError = true)]
		private static extern int EnumDisplaySettings(string deviceName, int modeNum, ref DEVMODE devMode);

		[DllImport("user32.dll", EntryPoint = "ChangeDisplaySettings", SetLastError = true)]
		private static extern int ChangeDisplaySettings(ref DEVMODE devMode, int flags);

		private const int ENUM_CURRENT_SETTINGS = -1;
		private const int CDS_TEST = 0x00000002;
		private const int CDS_NORESET = 0x10000000;
		private const int CDS_UPDATEREGISTRY = 0x00000001;
		private const int CDS_GLOBAL = 0x00000008;

		private const int DISP_CHANGE_SUCCESSFUL = 0;
		private const int DISP_CHANGE_RESTART = 1;
		private const int DISP_CHANGE_FAILED = -1;

		/// <summary>
		/// Pass -1 for any argument to keep the value now in use, e.g. (1024, 768, -1, -1) keeps
		/// the colour depth and refresh rate.
		/// </summary>
		public static void SetScreenSettings(int screenWidth, int screenHeight, int bitsPerPixel, int frequency)
		{
			DEVMODE vDevMode = new DEVMODE();

			//-- preprocess struct
			vDevMode.dmDeviceName = new String(new char[32]);
			vDevMode.dmFormName = new String(new char[32]);

			// The API reads dmSize to know the struct's size, so it must be set before the first
			// call; SizeOf counts the marshalled layout, including both 32-character inline
			// strings.
			vDevMode.dmSize = (short)Marshal.SizeOf(vDevMode);

			// ENUM_CURRENT_SETTINGS fills the struct with the mode now in use, so every field not
			// overwritten below keeps its current value; a zero return is failure and goes to the
			// Win32 error at the else branch.
			if (EnumDisplaySettings(null, ENUM_CURRENT_SETTINGS, ref vDevMode) != 0)
			{
				if (screenWidth != -1)
					vDevMode.dmPelsWidth = screenWidth;

				if (screenHeight != -1)
					vDevMode.dmPelsHeight = screenHeight;

				if (bitsPerPixel != -1)
					vDevMode.dmBitsPerPel = (short)bitsPerPixel;

				if (frequency != -1)
					vDevMode.dmDisplayFrequency = frequency;

				//-- attempt to change to current mode specified
				int lRet = ChangeDisplaySettings(ref vDevMode, CDS_TEST);
				//-- test if we get a valid display mode which we can change to
				if (lRet != DISP_CHANGE_SUCCESSFUL)
				{
					throw new Exception("Specified graphics mode can not be set.");
				}

				// The mode is written to the registry for all users and applied straight away.
				lRet = ChangeDisplaySettings(ref vDevMode, CDS_UPDATEREGISTRY | CDS_GLOBAL);
				if (lRet != DISP_CHANGE_SUCCESSFUL)
				{
					throw new Exception("Specified graphics mode can not be set.");
				}
			}
			else
			{
				// SetLastError = true on the import is what makes GetLastWin32Error return the
				// error from EnumDisplaySettings.
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}

		/// <summary>
		/// The field order and widths follow the native DEVMODE, so the struct marshals byte for
		/// byte; both strings are fixed 32-character buffers inside the struct.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct DEVMODE
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string dmDeviceName;
			public Int16 dmSpecVersion;
			public Int16 dmDriverVersion;
			public Int16 dmSize;
			public Int16 dmDriverExtra;
			public Int32 dmFields;
			public Int16 dmOrientation;
			public Int16 dmPaperSize;
			public Int16 dmPaperLength;
			public Int16 dmPaperWidth;
			public Int16 dmScale;
			public Int16 dmCopies;
			public Int16 dmDefaultSource;
			public Int16 dmPrintQuality;
			public Int16 dmColor;
			public Int16 dmDuplex;
			public Int16 dmYResolution;
			public Int16 dmTTOption;
			public Int16 dmCollate;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string dmFormName;
			public Int16 dmLogPixels;
			public Int16 dmBitsPerPel;
			public Int32 dmPelsWidth;
			public Int32 dmPelsHeight;
			public Int32 dmDisplayFlags;
			public Int32 dmDisplayFrequency;
			public Int32 dmICMMethod;
			public Int32 dmICMIntent;
			public Int32 dmMediaType;
			public Int32 dmDitherType;
			public Int32 dmReserved1;
			public Int32 dmReserved2;
			public Int32 dmPanningWidth;
			public Int32 dmPanningHeight;
		}
	}
}
