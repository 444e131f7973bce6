/*
 * Writes log lines to EngineScript.log under EngineScript.AppFilesPath, appending if the file
 * already exists. The constructor opens the writer and writes a header with the current time,
 * framed by separator lines. WriteLine prefixes an HH:mm:ss time stamp, while WriteRawLine writes
 * the text as given. Every write flushes the writer at once, and Dispose closes it.
 */
using System;
using System.IO;
using System.Globalization;

using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine.Logging
{
	public class FileLog: ILog, IDisposable
	{
		private LogTypes logType;
		private TextWriter logWriter;

		public LogTypes LogType
		{
			get {
				return logType;
			}
			set {
				logType = value;
			}
		}
		
		public static string LogFileName
		{
			get {
				return Path.Combine(EngineScript.AppFilesPath, "EngineScript.log");
			}
		}
		
		/// <summary>
		/// Initializes new FileLog object for target file. If the file already
		/// exists log is appended.
		/// </summary>
		/// <param name="logType">
		/// Level of log details.
		/// </param>
		public FileLog(LogTypes logType)
		{
			this.logType = logType;
			logWriter = new StreamWriter(LogFileName, true);
			WriteRawLine("----------------------------------------------------------------------");
			WriteRawLine(LocalizationManager.GetString("FileLog.NewSection") + " " + DateTime.Now.ToString() + ".");
			WriteRawLine("----------------------------------------------------------------------");
		}
		
		public void WriteLine(string line)
		{
			WriteRawLine(PrepareLine(line));
		}
		
		public void WriteRawLine(string line)
		{
			logWriter.WriteLine(line);
			// Flushing after each line keeps every written line in the file even if Dispose is
			// never reached.
			logWriter.Flush();
		}
		
		public string PrepareLine(string line)
		{
			// The fixed en-US culture keeps the time stamp format the same whatever the current
			// culture is.
			return DateTime.Now.ToString("HH:mm:ss : ", new CultureInfo("en-US")) + line;
		}
		
		public void Dispose()
		{
			logWriter.Close();
		}

	} // class FileLog
	
} // namespace
