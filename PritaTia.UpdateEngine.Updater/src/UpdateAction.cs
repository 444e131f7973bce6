/*
 * Base class for every record action, giving each one a numeric record Id.
 */
using System;

namespace PritaTia.UpdateEngine.Updater
{
	[Serializable]
	public abstract class UpdateAction
	{
		private long id;
		public long Id
		{
			get { return id; }
			set { id = value; }
		}
	}
}
