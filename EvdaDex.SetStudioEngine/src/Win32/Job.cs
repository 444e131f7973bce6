/*
 * Wraps a Windows job object handle. The constructor creates the job and AssignProcess adds a
 * started process to it. The properties query the job's basic accounting information to tell
 * whether its processes are still alive or still using processor time. Kill ends every process in
 * the job with exit code 1, and Dispose closes the handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace EvdaDex.SetStudioEngine.Win32
{
	/// <summary>
	/// A Windows job object: holds a started program together with every process it starts, so
	/// they can be watched and ended as one.
	/// </summary>
	public class Job : IDisposable
	{
		[DllImport("kernel32.dll", EntryPoint = "CreateJobObjectW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern IntPtr CreateJobObject(IntPtr jobAttributes, string name);

		[DllImport("kernel32.dll", EntryPoint = "AssignProcessToJobObject", SetLastError = true)]
		private static extern bool AssignProcessToJobObject(IntPtr job, IntPtr process);

		[DllImport("kernel32.dll", EntryPoint = "QueryInformationJobObject", SetLastError = true)]
		private static extern bool QueryInformationJobObject(IntPtr job, int infoClass, ref JOBOBJECT_BASIC_ACCOUNTING_INFORMATION info, int length, IntPtr returnLength);

		[DllImport("kernel32.dll", EntryPoint = "TerminateJobObject", SetLastError = true)]
		private static extern bool TerminateJobObject(IntPtr job, uint exitCode);

		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
		private static extern bool CloseHandle(IntPtr handle);

		private const int JobObjectBasicAccountingInformation = 1;

		/// <summary>
		/// Mirrors the native basic accounting structure field by field. The four times are counts
		/// of 100-nanosecond units, and Query passes the struct's size from Marshal.SizeOf.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct JOBOBJECT_BASIC_ACCOUNTING_INFORMATION
		{
			public long TotalUserTime;
			public long TotalKernelTime;
			public long ThisPeriodTotalUserTime;
			public long ThisPeriodTotalKernelTime;
			public int TotalPageFaultCount;
			public int TotalProcesses;
			public int ActiveProcesses;
			public int TotalTerminatedProcesses;
		}

		private IntPtr handle;
		private long lastProcessorTime = 0; // user + kernel time of the previous IsActive query

		public Job(string name)
		{
			// A null name gives an unnamed job; the handle stays open until Dispose.
			handle = CreateJobObject(IntPtr.Zero, name);
			if (handle == IntPtr.Zero)
				throw new Win32Exception(Marshal.GetLastWin32Error());
		}

		public void AssignProcess(Process process)
		{
			if (!AssignProcessToJobObject(handle, process.Handle))
				throw new Win32Exception(Marshal.GetLastWin32Error());
		}

		public bool ContainsActiveProcess
		{
			// True while at least one process of the job has not ended, whether or not it uses the
			// processor.
			get { return Query().ActiveProcesses > 0; }
		}

		// true when the processes of the job used processor time since the previous query
		public bool IsActive
		{
			get
			{
				JOBOBJECT_BASIC_ACCOUNTING_INFORMATION info = Query();
				long processorTime = info.TotalUserTime + info.TotalKernelTime;
				// Example: the first query after creation compares with 0, so any used time, e.g.
				// 200000 units, gives true; a next query still at 200000 gives false.
				bool active = processorTime != lastProcessorTime;
				lastProcessorTime = processorTime;
				return active;
			}
		}

		public void Kill()
		{
			if (!TerminateJobObject(handle, 1))
				throw new Win32Exception(Marshal.GetLastWin32Error());
		}

		public void Dispose()
		{
			// Dispose can be called more than once, because the handle is zeroed after the first
			// close.
			if (handle != IntPtr.Zero)
				CloseHandle(handle);
			handle = IntPtr.Zero;
		}

		private JOBOBJECT_BASIC_ACCOUNTING_INFORMATION Query()
		{
			JOBOBJECT_BASIC_ACCOUNTING_INFORMATION info = new JOBOBJECT_BASIC_ACCOUNTING_INFORMATION();
			if (!QueryInformationJobObject(handle, JobObjectBasicAccountingInformation, ref info, Marshal.SizeOf(info), IntPtr.Zero))
				throw new Win32Exception(Marshal.GetLastWin32Error());
			return info;
		}
	}
}
