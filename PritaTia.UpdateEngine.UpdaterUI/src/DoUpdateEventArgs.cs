/*
 * Carries a batch of database updates with an update event, and the batch can be replaced after
 * construction.
 */
using System;
using PritaTia.UpdateEngine.Updater;

namespace PritaTia.UpdateEngine.UpdaterUI
{
	public class DoUpdateEventArgs : EventArgs
	{
		DatabaseUpdateCollection updateBatch;

		public DoUpdateEventArgs(DatabaseUpdateCollection updateBatch)
		{
			this.updateBatch = updateBatch; 
		}

		public DatabaseUpdateCollection UpdateBatch
		{
			get {return updateBatch;}
			set { updateBatch = value; }
		}
	}
}
