using System;
using System.Collections.Generic;
using PritaTia.UIlibrary;

namespace EvdaDex
{
	public partial class BackupModule
	{
		public partial class StandaloneItemRestoreTreeNode
		{
			/// <summary>
			/// Top node of an item of an opened archive; its entries are named "Id\relative path".
			/// </summary>
			public StandaloneItemRestoreTreeNode(BackupModule.StandaloneBackupItem backupItem, BackupModule parent, List<string> itemFiles) : base(backupItem, parent, itemFiles, backupItem.Id.ToString())
			{
				ToolTipText = LocalizationManager.GetString("BackupItemName") + " " + backupItem.Name + Environment.NewLine + LocalizationManager.GetString("BackupItemPath") + " " + backupItem.ExtractPath;
				SetIcon();
			}
		}
	}
}
