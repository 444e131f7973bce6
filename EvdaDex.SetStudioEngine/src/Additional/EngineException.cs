using System;
using System.Runtime.Serialization;

using EvdaDex.SetStudioEngine.Logging;
using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine.Additional
{
	/// <summary>
	/// Thrown when an Engine-related error occurs.
	/// </summary>
	public class EngineException : Exception
	{
		public EngineException()
		{
		}

		/// <summary>
		/// Creates an EngineException with the specified error message.
		/// </summary>
		/// <param name="message">The localized message that describes the current exception.</param>
		public EngineException(string message) : base(message)
		{
			// Constructing the exception already writes the message to the log, even if the
			// exception is never thrown.
			WriteMessageToLog(message);
		}

		/// <summary>
		/// Creates an EngineException with the specified error message and inner exception.
		/// </summary>
		/// <param name="message">The localized message that describes the current exception.</param>
		/// <param name="innerException">The inner exception that will be logged in addition to the specified exception.</param>
		public EngineException(string message, Exception innerException) : base(message, innerException)
		{
			// Walks the whole inner chain, e.g. "Failed (IOException "Denied" / Win32Exception
			// "Access")". innerException must not be null.
			string logMessage = message + " (" + innerException.GetType().Name + " \"" + innerException.Message + "\"";
			Exception ex = innerException.InnerException;
			while (ex != null)
			{
				logMessage += " / " + ex.GetType().Name + " \"" + ex.Message + "\"";
				ex = ex.InnerException;
			}
			logMessage += ")";

			WriteMessageToLog(logMessage);
		}

		/// <summary>
		/// The serialization constructor does not log, so deserializing an exception writes nothing
		/// to the log.
		/// </summary>
		protected EngineException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		
		private void WriteMessageToLog(string message)
		{
			Log.WriteLine(string.Format(LocalizationManager.GetString("Global.Error"), message), LogTypes.Error);
		}
	}
}
