/*
 * Represents a record to remove; only its inherited Id identifies it.
 */
using System;

namespace PritaTia.UpdateEngine.Updater
{
	[Serializable]
	public class RemoveRecordAction : UpdateAction
	{		
	}
}
