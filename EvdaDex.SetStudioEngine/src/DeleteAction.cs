/*
 * Deletes the files and folders that match a name or wildcard pattern given in the FileName
 * attribute. ProcessAttributes reads and stores the attribute, and RunItem later uses it. RunItem
 * splits the value into a folder and a pattern, deletes matching files and then matching folders,
 * and logs each attempt. A failed single delete is logged and the loop goes on. Any other error is
 * rethrown as an EngineException.
 */
namespace EvdaDex.SetStudioEngine
{
	using System;
	using System.IO;
	using EvdaDex.SetStudioEngine.Logging;
	using EvdaDex.SetStudioEngine.Additional;
	using PritaTia.UIlibrary;
	/// <summary>
	/// Deletes all specified files.
	/// </summary>
	[Serializable()]
	public class DeleteAction: Action
	{
		string fileName;

		public DeleteAction( string actionString, EngineItem parent ):base( actionString, parent )
		{
		}
		#region Private methods

		protected override void ProcessAttributes()
		{
			// Added before the base call so the base processing already finds it in
			// validAttributes.
			validAttributes.Add( "filename" );
			base.ProcessAttributes ();

			if(SectionAttributes.ContainsKey( "FileName" ))
			{
				fileName = SectionAttributes["FileName"];							
			}
			else
				throw new EngineException(String.Format( LocalizationManager.GetString("Global.MissingAttribute"), Name, "FileName")  );
		}

		protected override void RunItem ()
		{
			base.RunItem();
			try
			{
				Log.WriteLine( String.Format( LocalizationManager.GetString("DeleteAction.Deleting"  ), fileName ), LogTypes.Information );
				string name = Path.GetFileName( fileName );
				// The name is empty when the value ends in a separator, such as "C:\Temp\".
				if(name.Length == 0)
					throw new System.Exception( "Invalid FileName attribute.");
				// For "C:\Temp\*.log", name is "*.log" and path becomes "C:\Temp\".
				string path = fileName.Remove( fileName.Length - name.Length); // we remove the section from the full path that is the same as the file/folder name
				DirectoryInfo di = new DirectoryInfo( path );
				
				bool found = false;
				// The name works as a search pattern, so wildcards can match several entries.
				foreach (FileInfo file in di.GetFiles( name ))
				{
					try
					{
						Log.WriteLine( String.Format( LocalizationManager.GetString("DeleteAction.Deleting"  ), file.FullName ), LogTypes.Information );
						File.Delete( file.FullName );
						found = true;
					}
					catch (Exception ex)
					{
						Log.WriteLine( String.Format( LocalizationManager.GetString("DeleteAction.DeleteFailed"  ), ex.Message ), LogTypes.Error );
					}
					// Abort is checked after each entry, so work stops between deletes.
					if (Aborting)
						throw new Exception(String.Format( LocalizationManager.GetString("EngineItem.Aborted"), this.Name));
				}

				foreach (DirectoryInfo directory in di.GetDirectories( name ))
				{
					try
					{
						Log.WriteLine( String.Format( LocalizationManager.GetString("DeleteAction.Deleting"  ), directory.FullName ), LogTypes.Information );
						// The true argument deletes the folder's contents recursively.
						Directory.Delete( directory.FullName, true );
						found = true;
					}
					catch (Exception ex)
					{
						Log.WriteLine( String.Format( LocalizationManager.GetString("DeleteAction.DeleteFailed"  ), ex.Message ), LogTypes.Error );
					}
					if (Aborting)
						throw new Exception(String.Format( LocalizationManager.GetString("EngineItem.Aborted"), this.Name));
				}

				// Set only when at least one delete succeeded.
				if(found)
					Log.WriteLine( LocalizationManager.GetString("DeleteAction.Deleted"  ), LogTypes.Information );
				else
					throw new System.Exception( LocalizationManager.GetString("DeleteAction.NothingDeleted"  ));
			}
			catch (Exception ex)
			{
				// This also wraps the abort and nothing-deleted exceptions and keeps them as the
				// inner exception.
				throw new EngineException( LocalizationManager.GetString("DeleteAction.DeleteFailedAll"  ), ex );
			}
		}
		#endregion
	}

}
