/*
 * Represents a record to add, with its content and the Id it inherits from UpdateAction.
 */
using System;

namespace PritaTia.UpdateEngine.Updater
{
	[Serializable]
	public class AddRecordAction : UpdateAction
	{
		private string content;
		public string Content
		{
			get { return content; }
			set { content = value; }
		}
	}
}
