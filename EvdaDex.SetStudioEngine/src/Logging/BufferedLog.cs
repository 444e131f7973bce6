/*
 * Wraps another ILog and queues lines so that the wrapped log gets them in batches. Every write,
 * raw or not, is formatted by the wrapped log's PrepareLine and queued. The queue is flushed only
 * once the write interval has passed since the last flush, so later lines wait for another write,
 * Flush or Dispose.
 */
using System;
using System.Collections.Generic;

namespace EvdaDex.SetStudioEngine.Logging
{
	/// <summary>
	/// Buffered log.
	/// </summary>
	public class BufferedLog: ILog, IDisposable
	{
		private Queue<string> logBuffer = new Queue<string>();
		private ILog unbufferredLog;
		/// <summary>
		/// Starts at DateTime.MinValue, so the first write always flushes at once.
		/// </summary>
		private DateTime lastWrite;
		private TimeSpan writeInterval;

		public LogTypes LogType
		{
			get {
				return unbufferredLog.LogType;
			}
			set {
				unbufferredLog.LogType = value;
			}
		}
		
		public BufferedLog(ILog unbufferedLog, TimeSpan writeInterval)
		{
			this.unbufferredLog = unbufferedLog;
			this.writeInterval = writeInterval;
		}
		
		public void WriteLine(string line)
		{
			WriteRawLine(line);
		}
		
		public void WriteRawLine(string line)
		{
			logBuffer.Enqueue(PrepareLine(line));
			
			if (DateTime.Now > lastWrite + writeInterval)
				Flush();
		}
		
		public string PrepareLine(string line)
		{
			return unbufferredLog.PrepareLine(line);
		}
		
		public void Dispose()
		{
			Flush();
		}
		
		/// <summary>
		/// Flushes the buffer.
		/// </summary>
		public void Flush()
		{
			if (logBuffer.Count != 0) {
				string bufferedLines = "";
				while (logBuffer.Count != 0) {
					bufferedLines += logBuffer.Dequeue() + Environment.NewLine;
				}
				// All queued lines go out in one raw write, joined by newlines, with the trailing
				// line breaks trimmed.
				unbufferredLog.WriteRawLine(bufferedLines.TrimEnd(new char[] { '\r', '\n' }));
				lastWrite = DateTime.Now;
			}
		}
	} // class BufferedLog
} // namespace
