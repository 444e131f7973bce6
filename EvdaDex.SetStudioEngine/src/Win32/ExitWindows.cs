/*
 * Shuts down or restarts Windows from this process. Shutdown opens the process token, enables
 * SeShutdownPrivilege on it and closes the handle, then calls ExitWindowsEx with the chosen flags
 * and a fixed reason code. Each failing Win32 call becomes a Win32Exception carrying the last
 * error code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EvdaDex.SetStudioEngine.Win32
{
	public static class ExitWindows
	{
		private const int EWX_SHUTDOWN = 0x1, EWX_REBOOT = 0x2, EWX_FORCE = 0x4, EWX_POWEROFF = 0x8;
		private const int TOKEN_ADJUST_PRIVILEGES = 0x20, TOKEN_QUERY = 0x8, SE_PRIVILEGE_ENABLED = 0x2;
		// SHTDN_REASON_FLAG_PLANNED | SHTDN_REASON_MAJOR_APPLICATION | SHTDN_REASON_MINOR_INSTALLATION
		private const int ShutdownReason = unchecked((int)0x80040002);

		[Flags]
		public enum ShutdownMethod
		{
			/// <summary>
			/// Each member combines the EWX flags: ShutdowForce is 0x1 | 0x4 = 0x5 and RestartForce
			/// is 0x2 | 0x4 = 0x6.
			/// </summary>
			ShutdowForce = EWX_SHUTDOWN | EWX_FORCE,
			RestartForce = EWX_REBOOT | EWX_FORCE,
			PowerOff = EWX_POWEROFF
		}

		/// <summary>
		/// Pack = 4 keeps Luid at offset 4, right after PrivilegeCount, as in the native layout
		/// whose LUID consists of two 32-bit parts. The struct holds exactly one privilege, which
		/// matches PrivilegeCount = 1.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		private struct TOKEN_PRIVILEGES
		{
			public int PrivilegeCount;
			public long Luid;
			public int Attributes;
		}

		[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess")]
		private static extern IntPtr GetCurrentProcess();

		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
		private static extern bool CloseHandle(IntPtr handle);

		[DllImport("advapi32.dll", EntryPoint = "OpenProcessToken", SetLastError = true)]
		private static extern bool OpenProcessToken(IntPtr processHandle, int desiredAccess, out IntPtr tokenHandle);

		[DllImport("advapi32.dll", EntryPoint = "LookupPrivilegeValueW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool LookupPrivilegeValue(string systemName, string name, out long luid);

		[DllImport("advapi32.dll", EntryPoint = "AdjustTokenPrivileges", SetLastError = true)]
		private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TOKEN_PRIVILEGES newState, int bufferLength, IntPtr previousState, IntPtr returnLength);

		[DllImport("user32.dll", EntryPoint = "ExitWindowsEx", SetLastError = true)]
		private static extern bool ExitWindowsEx(int flags, int reason);

		/// <summary>
		/// Enables the shutdown privilege of this process and shuts Windows down. PowerOff only
		/// applies to a shutdown: a restart ignores it.
		/// </summary>
		public static void Shutdown(ShutdownMethod method)
		{
			// Example: RestartForce | PowerOff is 0xE, and masking it with 0x6 gives RestartForce,
			// so the PowerOff bit is cleared and 0x6 remains. ShutdowForce (0x5) masks to 0x4 here
			// and keeps its bits.
			if ((method & ShutdownMethod.RestartForce) == ShutdownMethod.RestartForce)
				method &= ~ShutdownMethod.PowerOff;

			IntPtr token;
			if (!OpenProcessToken(GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, out token))
				throw new Win32Exception(Marshal.GetLastWin32Error());
			try
			{
				TOKEN_PRIVILEGES privileges = new TOKEN_PRIVILEGES();
				privileges.PrivilegeCount = 1;
				privileges.Attributes = SE_PRIVILEGE_ENABLED;
				if (!LookupPrivilegeValue(null, "SeShutdownPrivilege", out privileges.Luid) ||
				    !AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero))
					throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			finally
			{
				// The enabled privilege stays on the process token after its handle is closed, so
				// ExitWindowsEx below still has it.
				CloseHandle(token);
			}

			if (!ExitWindowsEx((int)method, ShutdownReason))
				throw new Win32Exception(Marshal.GetLastWin32Error());
		}
	}
}
