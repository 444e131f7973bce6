using System;
using System.Collections.Generic;
using System.Globalization;

namespace EvdaDex.SetStudioEngine.Logging
{
	/// <summary>
	/// Levels of log details; a log writes the lines of its own level and of the levels above it.
	/// </summary>
	public enum LogTypes
	{
		All = 0,
		Debug = 1,
		Information = 2,
		Informational = Information,
		Warning = 3,
		Error = 4
	}

	public interface ILog
	{
		LogTypes LogType { get; set; }
		void WriteLine(string line);
		void WriteRawLine(string line);
		string PrepareLine(string line);
	}

	public delegate void WriteToLog(string line);

	/// <summary>
	/// Log that hands every line to a delegate, e.g. a window showing the log.
	/// </summary>
	public class CustomLog : ILog
	{
		private LogTypes logType;
		private WriteToLog write;

		public CustomLog(LogTypes logType, WriteToLog write)
		{
			this.logType = logType;
			this.write = write;
		}

		public LogTypes LogType
		{
			get { return logType; }
			set { logType = value; }
		}

		public void WriteLine(string line)
		{
			WriteRawLine(PrepareLine(line));
		}

		public void WriteRawLine(string line)
		{
			write(line);
		}

		public string PrepareLine(string line)
		{
			return DateTime.Now.ToString("HH:mm:ss : ", new CultureInfo("en-US")) + line;
		}
	}

	/// <summary>
	/// The logs of the engine. Lines come from the loading, running and UI threads, so every
	/// access is locked.
	/// </summary>
	public static class Log
	{
		private static List<ILog> logs = new List<ILog>();

		public static List<ILog> Logs
		{
			get { return logs; }
		}

		public static void WriteLine(string line, LogTypes type)
		{
			lock (logs)
			{
				foreach (ILog log in logs)
				{
					if (type >= log.LogType)
						log.WriteLine(line);
				}
			}
		}

		public static void FlushBufferedLogs()
		{
			lock (logs)
			{
				foreach (ILog log in logs)
				{
					if (log is BufferedLog)
						((BufferedLog)log).Flush();
				}
			}
		}
	}
}
