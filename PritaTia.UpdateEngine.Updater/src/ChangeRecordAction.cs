/*
 * Represents a record to change, with its new content and the Id it inherits from UpdateAction.
 */
using System;

namespace PritaTia.UpdateEngine.Updater
{
	[Serializable]
	public class ChangeRecordAction : UpdateAction
	{
		private string content;
		public string Content
		{
			get { return content; }
			set { content = value; }
		}
	}
}
