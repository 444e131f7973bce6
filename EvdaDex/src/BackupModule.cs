using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using PritaTia.SSpacker;
using PritaTia.UIlibrary;

namespace EvdaDex
{
	/// <summary>
	/// User control for backing up and restoring data.
	/// </summary>
	public partial class BackupModule : UserControl
	{
		#region Win32 API cals & structures
		private const uint SHGFI_ICON                   = 0x000000100;
		private const uint SHGFI_LARGEICON              = 0x000000000;
		private const uint SHGFI_SMALLICON              = 0x000000001;

		private const uint TV_FIRST                     = 0x1100;
		private const uint TVSIL_NORMAL                 = 0;
		private const uint TVSIL_STATE                  = 2;
		private const uint TVM_SETIMAGELIST             = (TV_FIRST + 9);
		private const uint TVM_GETNEXTITEM              = (TV_FIRST + 10);
		private const uint TVIF_HANDLE                  = 0x0010;
		private const uint TVIF_STATE                   = 0x0008;
		private const uint TVIS_STATEIMAGEMASK          = 0xF000;
		private const uint TVM_SETITEM                  = (TV_FIRST + 13);
		private const uint TVGN_ROOT                    = 0x0;

		private const int FILE_ATTRIBUTE_NORMAL         = 0x00000080;
		private const int MAX_PATH                      = 256;
		
		[DllImport("shell32.dll")]
		private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr handle);

		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Contains information about a file object. 
		/// For more information see the Platform SDK documentation for the <see cref="SHGetFileInfo">SHGetFileInfo</see> function.
		/// </summary>
		private struct SHFILEINFO 
		{        
			/// <summary>
			/// A handle to the icon that represents the file. You are responsible for destroying this handle with <see cref="DestroyIcon"/> when you no longer need it.
			/// </summary>
			public IntPtr hIcon;
			
			/// <summary>
			/// The index of the icon image within the system image list.
			/// </summary>
			public int iIcon;
			
			/// <summary>
			/// An array of values that indicates the attributes of the file object.
			/// </summary>
			public int dwAttributes;
			
			/// <summary>
			/// A string that contains the name of the file as it appears in the Windows Shell, or the path and file name of the file that contains the icon representing the file.
			/// </summary>
			[MarshalAs( UnmanagedType.ByValTStr, SizeConst=MAX_PATH)]
			public string szDisplayName;

			/// <summary>
			/// The type of file.
			/// </summary>
			[MarshalAs( UnmanagedType.ByValTStr, SizeConst=80)]
			public string szTypeName;
		};

		/// <summary>
		/// Contains flags to SHGetFileInfo
		/// </summary>
		[Flags]
		private enum SHGetFileInfoConstants
		{
			SHGFI_ICON              = 0x100,     // get icon
			SHGFI_DISPLAYNAME       = 0x200,     // get display name
			SHGFI_TYPENAME          = 0x400,     // get type name
			SHGFI_ATTRIBUTES        = 0x800,     // get attributes
			SHGFI_ICONLOCATION      = 0x1000,    // get icon location
			SHGFI_EXETYPE           = 0x2000,    // return exe type
			SHGFI_SYSICONINDEX      = 0x4000,    // get system icon index
			SHGFI_LINKOVERLAY       = 0x8000,    // put a link overlay on icon
			SHGFI_SELECTED          = 0x10000,   // show icon in selected state
			SHGFI_ATTR_SPECIFIED    = 0x20000,   // get only specified attributes
			SHGFI_LARGEICON         = 0x000000000,// get large icon
			SHGFI_SMALLICON         = 0x000000001,// get small icon
			SHGFI_OPENICON          = 0x000000002,// get open icon
			SHGFI_SHELLICONSIZE     = 0x000000004,// get shell size icon
			SHGFI_PIDL              = 0x000000008,// pszPath is a pidl
			SHGFI_USEFILEATTRIBUTES = 0x000000010,// use passed dwFileAttribute
			SHGFI_ADDOVERLAYS       = 0x000000020,// apply the appropriate overlays
			SHGFI_OVERLAYINDEX      = 0x000000040 // Get the index of the overlay
		}
		#endregion
		#region Constants, nested classes and enumerations
		public enum IconSize
		{
			Small,
			Large
		}

		/// <summary>
		/// Provides icons via various ways.
		/// </summary>
		public enum SystemIconMode
		{
			/// <summary>
			/// Icon is provided via existing file. If file does not exist, algorithm falls back into <b>FileExtension</b> mode.
			/// </summary>
			/// <remarks>File must be either FileInfo or DirectoryInfo</remarks>
			ExistingFile,
			/// <summary>
			/// Icon is provided via extension of existing or not existing file object.
			/// </summary>
			/// <remarks>File does not have to exist, result must be either "File", "Folder" or extension in format ".*"</remarks>
			FileExtension,
			/// <summary>
			/// Closed icon for existing directory.
			/// </summary>
			ExistingDirectory,
			/// <summary>
			/// Opened icon for existing directory.
			/// </summary>
			ExistingDirectoryOpened,
			/// <summary>
			/// Icon for not existing directory.
			/// </summary>
			NotExistingDirectory,
			/// <summary>
			/// Icon for not existing directory, directory is opened.
			/// </summary>
			NotExistingDirectoryOpened
		}

		/// <summary>
		/// Mode in which module operates.
		/// </summary>
		public enum ModuleMode
		{
			/// <summary>
			/// A project is open, backup items are stored in the project.
			/// </summary>
			ProjectOpened,
			/// <summary>
			/// No project open, standalone backup and restore.
			/// </summary>
			ProjectNotOpened
		}

		/// <summary>
		/// Backup item of a standalone backup.
		/// </summary>
		public class StandaloneBackupItem : project_class.Project.BackupItem
		{
			private string fileName;

			[XmlIgnore]
			public string FileName
			{
				get
				{
					return fileName;
				}
				set
				{
					fileName = value;
				}
			}

			public StandaloneBackupItem()
			{
			}
		}

		/// <summary>
		/// Base of all tree nodes showing backup items.
		/// </summary>
		public abstract class BackupTreeNode : ThreeStateTreeNode
		{
			protected project_class.Project.BackupItem backupItem;
			protected BackupModule parent;
			protected bool isContainer;

			public abstract void InitializeContextButtons();

			protected abstract string ContainerDirectory
			{
				get;
			}

			public BackupTreeNode(project_class.Project.BackupItem backupItem, BackupModule parent)
			{
				this.parent = parent;
				this.backupItem = backupItem;
			}

			public virtual void BeforeCollapse()
			{
				if (isContainer)
				{
					ImageIndex = SelectedImageIndex = parent.GetImageIndex(ContainerDirectory, IconSize.Small, SystemIconMode.ExistingDirectory);
				}
			}

			public virtual void BeforeExpand()
			{
				if (isContainer)
				{
					ImageIndex = SelectedImageIndex = parent.GetImageIndex(ContainerDirectory, IconSize.Small, SystemIconMode.ExistingDirectoryOpened);
				}
			}
		}

		/// <summary>
		/// Tree node of a backup item stored in the project.
		/// </summary>
		public abstract class InProjectBackupTreeNode : BackupTreeNode
		{
			public abstract void Delete();

			public InProjectBackupTreeNode(project_class.Project.BackupItem backupItem, BackupModule parent) : base(backupItem, parent)
			{
			}

			public override void BeforeExpand()
			{
				if (isContainer)
				{
					Nodes.Clear();
					foreach (FileSystemInfo info in new DirectoryInfo(ContainerDirectory).GetFileSystemInfos())
					{
						Nodes.Add(new InProjectSubItemTreeNode(info.FullName, backupItem, parent));
					}
				}
				base.BeforeExpand();
			}
		}

		public class InProjectItemTreeNode : InProjectBackupTreeNode
		{
			public InProjectItemTreeNode(project_class.Project.BackupItem backupItem, BackupModule parent) : base(backupItem, parent)
			{
				Text = this.backupItem.Name;
				ToolTipText = LocalizationManager.GetString("BackupItemName") + " " + this.backupItem.Name + Environment.NewLine +
					LocalizationManager.GetString("BackupItemSize") + " " + this.backupItem.Size + " B" + Environment.NewLine +
					LocalizationManager.GetString("BackupItemPath") + " " + this.backupItem.ExtractPath;

				FileSystemInfo[] infos = new DirectoryInfo(ItemDirectory).GetFileSystemInfos();
				if (infos.Length == 1 && infos[0] is FileInfo)
				{
					string extension = Path.GetExtension(Path.GetFileNameWithoutExtension(infos[0].Name));
					if (extension == "")
					{
						extension = ".";
					}
					isContainer = false;
					ImageIndex = SelectedImageIndex = this.parent.GetImageIndex(extension, IconSize.Small, SystemIconMode.FileExtension);
					return;
				}
				isContainer = true;
				ImageIndex = SelectedImageIndex = this.parent.GetImageIndex(ContainerDirectory, IconSize.Small, SystemIconMode.ExistingDirectory);
				Nodes.Add("expanding...");
			}

			public override void InitializeContextButtons()
			{
				parent.configureInProjectButton.Enabled = true;
				parent.removeInProjectButton.Enabled = true;
			}

			public override void Delete()
			{
				if (MessageBox.Show(string.Format(LocalizationManager.GetString("DeleteBackupItem"), Text), LocalizationManager.GetString("DeleteBackupItemTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					using (ProgressForm deleteProgress = new ProgressForm())
					{
						deleteProgress.Title = LocalizationManager.GetString("deletingBackupItemTitle");
						deleteProgress.Description = LocalizationManager.GetString("deletingBackupItem");
						deleteProgress.ProgressStyle = ProgressBarStyle.Marquee;
						deleteProgress.Abortable = false;
						deleteProgress.DoWork += delegate(object sender2, DoWorkEventArgs e2)
						{
							Directory.Delete(ItemDirectory, true);
							parent.Project.backupItems.Remove(backupItem);
						};
						deleteProgress.ShowDialog(parent);
						if (deleteProgress.Error != null)
						{
							throw deleteProgress.Error;
						}
					}
					parent.RefreshInProjectItems();
				}
			}

			public void SetExtractDir()
			{
				using (EnterPathDialog dialog = new EnterPathDialog())
				{
					dialog.Text = LocalizationManager.GetString("ChangeExtractDirTitle");
					dialog.PromptLabelText = LocalizationManager.GetString("ChangeExtractDir");
					dialog.Path = backupItem.ExtractPath;
					if (dialog.ShowDialog(parent) == DialogResult.OK)
					{
						backupItem.ExtractPath = dialog.Path;
						parent.RefreshInProjectItems();
					}
				}
			}

			protected override string ContainerDirectory
			{
				get
				{
					if (!isContainer)
					{
						throw new Exception("Subitem is not container.");
					}
					FileSystemInfo[] infos = new DirectoryInfo(ItemDirectory).GetFileSystemInfos();
					if (infos.Length == 1 && infos[0] is DirectoryInfo)
					{
						return infos[0].FullName;
					}
					return ItemDirectory;
				}
			}

			protected string ItemDirectory
			{
				get
				{
					return Path.Combine(Path.Combine(parent.Settings.ProjectFolder, parent.Project.Name), Path.Combine("Burn\\$OEM$\\$1\\Installs\\Backup", backupItem.Id.ToString()));
				}
			}
		}

		public class InProjectSubItemTreeNode : InProjectBackupTreeNode
		{
			private string fileName;

			public InProjectSubItemTreeNode(string fileName, project_class.Project.BackupItem backupItem, BackupModule parent) : base(backupItem, parent)
			{
				this.fileName = fileName;
				if (File.Exists(this.fileName))
				{
					Text = Path.GetFileNameWithoutExtension(this.fileName);
					string extension = Path.GetExtension(Path.GetFileNameWithoutExtension(this.fileName));
					if (extension == "")
					{
						extension = ".";
					}
					isContainer = false;
					ImageIndex = SelectedImageIndex = this.parent.GetImageIndex(extension, IconSize.Small, SystemIconMode.FileExtension);
					return;
				}
				Text = Path.GetFileName(this.fileName);
				isContainer = true;
				ImageIndex = SelectedImageIndex = this.parent.GetImageIndex(ContainerDirectory, IconSize.Small, SystemIconMode.ExistingDirectory);
				Nodes.Add("expanding...");
			}

			public override void InitializeContextButtons()
			{
				parent.configureInProjectButton.Enabled = false;
				parent.removeInProjectButton.Enabled = true;
			}

			public override void Delete()
			{
				if (MessageBox.Show(string.Format(LocalizationManager.GetString("DeleteBackupItem"), Text), LocalizationManager.GetString("DeleteBackupItemTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					using (ProgressForm deleteProgress = new ProgressForm())
					{
						deleteProgress.Title = LocalizationManager.GetString("deletingBackupItemTitle");
						deleteProgress.Description = LocalizationManager.GetString("deletingBackupItem");
						deleteProgress.ProgressStyle = ProgressBarStyle.Marquee;
						deleteProgress.Abortable = false;
						deleteProgress.DoWork += delegate(object sender2, DoWorkEventArgs e2)
						{
							long size = GetSize(fileName);
							if (!isContainer)
							{
								File.Delete(fileName);
							}
							else
							{
								Directory.Delete(fileName, true);
							}
							backupItem.Size -= size;
						};
						deleteProgress.ShowDialog(parent);
						if (deleteProgress.Error != null)
						{
							throw deleteProgress.Error;
						}
					}
					parent.RefreshInProjectItems();
				}
			}

			protected override string ContainerDirectory
			{
				get
				{
					if (!isContainer)
					{
						throw new Exception("Subitem is not container.");
					}
					return fileName;
				}
			}

			private static long GetSize(string path)
			{
				long size = 0;
				if (File.Exists(path))
				{
					size += new FileInfo(path).Length;
				}
				else if (Directory.Exists(path))
				{
					foreach (FileSystemInfo info in new DirectoryInfo(path).GetFileSystemInfos())
					{
						size += GetSize(info.FullName);
					}
				}
				return size;
			}
		}

		/// <summary>
		/// Tree node of a standalone backup item.
		/// </summary>
		public abstract class StandaloneBackupTreeNode : BackupTreeNode
		{
			protected string fileName;

			public StandaloneBackupTreeNode(BackupModule.StandaloneBackupItem backupItem, BackupModule parent) : base(backupItem, parent)
			{
			}

			public BackupModule.StandaloneBackupItem StandaloneBackupItem
			{
				get
				{
					return (BackupModule.StandaloneBackupItem)backupItem;
				}
			}

			public List<string> CheckedFiles
			{
				get
				{
					List<string> files = new List<string>();
					if (State != ThreeStateTreeNode.CheckBoxState.Unchecked)
					{
						files.Add(fileName);
					}
					if (isContainer && State != ThreeStateTreeNode.CheckBoxState.Unchecked)
					{
						foreach (StandaloneBackupTreeNode node in Nodes)
						{
							files.AddRange(node.CheckedFiles);
						}
					}
					return files;
				}
			}

			protected override string ContainerDirectory
			{
				get
				{
					if (!isContainer)
					{
						throw new Exception("Item / subitem is not container.");
					}
					return fileName;
				}
			}
		}

		public abstract class StandaloneBackupBackupTreeNode : StandaloneBackupTreeNode
		{
			public StandaloneBackupBackupTreeNode(string fileName, BackupModule.StandaloneBackupItem backupItem, BackupModule parent) : base(backupItem, parent)
			{
				this.fileName = fileName;
				if (File.Exists(this.fileName))
				{
					isContainer = false;
				}
				else
				{
					isContainer = true;
					foreach (FileSystemInfo info in new DirectoryInfo(ContainerDirectory).GetFileSystemInfos())
					{
						Nodes.Add(new StandaloneSubItemBackupTreeNode(info.FullName, this.StandaloneBackupItem, this.parent));
					}
				}
				this.Checked = true;
				State = ThreeStateTreeNode.CheckBoxState.Checked;
			}

			public override void BeforeExpand()
			{
				if (isContainer)
				{
					foreach (StandaloneBackupBackupTreeNode node in Nodes)
					{
						node.SetIcon();
					}
				}
				base.BeforeExpand();
			}

			public void SetIcon()
			{
				if (ImageIndex != -1)
				{
					return;
				}
				if (!isContainer)
				{
					ImageIndex = SelectedImageIndex = parent.GetImageIndex(fileName, IconSize.Small, SystemIconMode.ExistingFile);
					return;
				}
				ImageIndex = SelectedImageIndex = parent.GetImageIndex(ContainerDirectory, IconSize.Small, SystemIconMode.ExistingDirectory);
			}
		}

		public class StandaloneItemBackupTreeNode : StandaloneBackupBackupTreeNode
		{
			public StandaloneItemBackupTreeNode(BackupModule.StandaloneBackupItem backupItem, BackupModule parent) : base(backupItem.FileName, backupItem, parent)
			{
				Text = backupItem.Name;
				ToolTipText = LocalizationManager.GetString("BackupItemName") + " " + this.backupItem.Name + Environment.NewLine + LocalizationManager.GetString("BackupItemPath") + " " + this.backupItem.ExtractPath;
				SetIcon();
			}

			public override void InitializeContextButtons()
			{
				parent.configureStandaloneButton.Enabled = true;
				parent.removeStandaloneButton.Enabled = true;
			}

			public void Delete()
			{
				if (MessageBox.Show(string.Format(LocalizationManager.GetString("DeleteBackupItem"), Text), LocalizationManager.GetString("DeleteBackupItemTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Remove();
					if (parent.standaloneItemsTree.SelectedNode == null)
					{
						parent.removeStandaloneButton.Enabled = false;
						parent.configureStandaloneButton.Enabled = false;
					}
				}
			}

			public void SetExtractDir()
			{
				using (EnterPathDialog dialog = new EnterPathDialog())
				{
					dialog.Text = LocalizationManager.GetString("ChangeExtractDirTitle");
					dialog.PromptLabelText = LocalizationManager.GetString("ChangeExtractDir");
					dialog.Path = backupItem.ExtractPath;
					if (dialog.ShowDialog(parent) == DialogResult.OK)
					{
						backupItem.ExtractPath = dialog.Path;
						ToolTipText = LocalizationManager.GetString("BackupItemName") + " " + backupItem.Name + Environment.NewLine + LocalizationManager.GetString("BackupItemPath") + " " + backupItem.ExtractPath;
					}
				}
			}
		}

		public class StandaloneSubItemBackupTreeNode : StandaloneBackupBackupTreeNode
		{
			public StandaloneSubItemBackupTreeNode(string fileName, BackupModule.StandaloneBackupItem backupItem, BackupModule parent) : base(fileName, backupItem, parent)
			{
				Text = Path.GetFileName(this.fileName);
			}

			public override void InitializeContextButtons()
			{
				parent.configureStandaloneButton.Enabled = false;
				parent.removeStandaloneButton.Enabled = false;
			}
		}

		public abstract class StandaloneRestoreBackupTreeNode : StandaloneBackupTreeNode
		{
			public StandaloneRestoreBackupTreeNode(BackupModule.StandaloneBackupItem backupItem, BackupModule parent, List<string> itemFiles, string parentFileName) : base(backupItem, parent)
			{
				List<string> directFiles = new List<string>();
				Dictionary<string, List<string>> subDirectories = new Dictionary<string, List<string>>();
				string relativeName;
				int separatorIndex;
				List<string> singleFile;

				foreach (string itemFile in itemFiles)
				{
					relativeName = itemFile.Remove(0, parentFileName.Length + 1);
					separatorIndex = relativeName.IndexOf(Path.DirectorySeparatorChar);
					if (separatorIndex == -1)
					{
						directFiles.Add(itemFile);
					}
					else
					{
						string subDirectory = parentFileName + Path.DirectorySeparatorChar + relativeName.Remove(separatorIndex);
						if (!subDirectories.ContainsKey(subDirectory))
						{
							subDirectories.Add(subDirectory, new List<string>());
						}
						subDirectories[subDirectory].Add(itemFile);
					}
				}

				string[] subDirectoryNames = new string[subDirectories.Keys.Count];
				subDirectories.Keys.CopyTo(subDirectoryNames, 0);

				if (directFiles.Count == 1 && subDirectories.Count == 0)
				{
					fileName = directFiles[0];
					Text = Path.GetFileName(fileName);
					isContainer = false;
				}
				else if (directFiles.Count == 0 && subDirectories.Count == 1)
				{
					fileName = subDirectoryNames[0];
					Text = Path.GetFileName(fileName);
					isContainer = true;

					List<string> childFiles = new List<string>();
					Dictionary<string, List<string>> childDirectories = new Dictionary<string, List<string>>();
					foreach (string childFile in subDirectories[subDirectoryNames[0]])
					{
						if (fileName + Path.DirectorySeparatorChar != childFile)
						{
							relativeName = childFile.Remove(0, subDirectoryNames[0].Length + 1);
							separatorIndex = relativeName.IndexOf(Path.DirectorySeparatorChar);
							if (separatorIndex == -1)
							{
								childFiles.Add(childFile);
							}
							else
							{
								string childDirectory = subDirectoryNames[0] + Path.DirectorySeparatorChar + relativeName.Remove(separatorIndex);
								if (!childDirectories.ContainsKey(childDirectory))
								{
									childDirectories.Add(childDirectory, new List<string>());
								}
								childDirectories[childDirectory].Add(childFile);
							}
						}
					}
					foreach (string childDirectory in childDirectories.Keys)
					{
						Nodes.Add(new StandaloneSubItemRestoreTreeNode(this.StandaloneBackupItem, this.parent, childDirectories[childDirectory], fileName));
					}
					foreach (string childFile in childFiles)
					{
						singleFile = new List<string>();
						singleFile.Add(childFile);
						Nodes.Add(new StandaloneSubItemRestoreTreeNode(this.StandaloneBackupItem, this.parent, singleFile, fileName));
					}
				}
				else
				{
					fileName = this.backupItem.Id.ToString();
					Text = this.backupItem.Name;
					isContainer = true;
					foreach (string subDirectory in subDirectories.Keys)
					{
						Nodes.Add(new StandaloneSubItemRestoreTreeNode(this.StandaloneBackupItem, this.parent, subDirectories[subDirectory], fileName));
					}
					foreach (string directFile in directFiles)
					{
						singleFile = new List<string>();
						singleFile.Add(directFile);
						Nodes.Add(new StandaloneSubItemRestoreTreeNode(this.StandaloneBackupItem, this.parent, singleFile, fileName));
					}
				}
				this.Checked = true;
				State = ThreeStateTreeNode.CheckBoxState.Checked;
			}

			public override void BeforeCollapse()
			{
				if (isContainer)
				{
					ImageIndex = SelectedImageIndex = parent.GetImageIndex(null, IconSize.Small, SystemIconMode.NotExistingDirectory);
				}
			}

			public override void BeforeExpand()
			{
				if (isContainer)
				{
					ImageIndex = SelectedImageIndex = parent.GetImageIndex(null, IconSize.Small, SystemIconMode.NotExistingDirectoryOpened);
					foreach (StandaloneRestoreBackupTreeNode node in Nodes)
					{
						node.SetIcon();
					}
				}
			}

			public void SetIcon()
			{
				if (ImageIndex != -1)
				{
					return;
				}
				if (!isContainer)
				{
					string extension = Path.GetExtension(fileName);
					if (extension == "")
					{
						extension = ".";
					}
					ImageIndex = SelectedImageIndex = parent.GetImageIndex(extension, IconSize.Small, SystemIconMode.FileExtension);
					return;
				}
				ImageIndex = SelectedImageIndex = parent.GetImageIndex(null, IconSize.Small, SystemIconMode.NotExistingDirectory);
			}
		}

		public partial class StandaloneItemRestoreTreeNode : StandaloneRestoreBackupTreeNode
		{
			public override void InitializeContextButtons()
			{
				parent.configureStandaloneButton.Enabled = true;
				parent.removeStandaloneButton.Enabled = false;
			}

			public void SetExtractDir()
			{
				using (EnterPathDialog dialog = new EnterPathDialog())
				{
					dialog.Text = LocalizationManager.GetString("ChangeExtractDirTitle");
					dialog.PromptLabelText = LocalizationManager.GetString("ChangeExtractDir");
					dialog.Path = backupItem.ExtractPath;
					if (dialog.ShowDialog(parent) == DialogResult.OK)
					{
						backupItem.ExtractPath = dialog.Path;
						ToolTipText = LocalizationManager.GetString("BackupItemName") + " " + backupItem.Name + Environment.NewLine + LocalizationManager.GetString("BackupItemPath") + " " + backupItem.ExtractPath;
					}
				}
			}
		}

		public class StandaloneSubItemRestoreTreeNode : StandaloneRestoreBackupTreeNode
		{
			public StandaloneSubItemRestoreTreeNode(BackupModule.StandaloneBackupItem backupItem, BackupModule parent, List<string> itemFiles, string parentFileName) : base(backupItem, parent, itemFiles, parentFileName)
			{
			}

			public override void InitializeContextButtons()
			{
				parent.configureStandaloneButton.Enabled = false;
				parent.removeStandaloneButton.Enabled = false;
			}
		}
		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabPage tabPage;
		private System.Windows.Forms.TabControl backupTabControl;
		private System.Windows.Forms.Panel inProjectPanel;
		private System.Windows.Forms.Label inProjectDescLabel;
		private System.Windows.Forms.Label inProjectAddFileButtonDesc;
		private System.Windows.Forms.Label inProjectAddDirButtonDesc;
		private System.Windows.Forms.Button inProjectAddDirButton;
		private System.Windows.Forms.Button inProjectAddFileButton;
		private System.Windows.Forms.Panel standalonePanel;
		private System.Windows.Forms.Label standaloneDescLabel;
		private ThreeStateTreeView inProjectItemsTree;
		private System.Windows.Forms.GroupBox standaloneListGroupBox;
		private ThreeStateTreeView standaloneItemsTree;
		private System.Windows.Forms.Label loadArchiveButtonDesc;
		private System.Windows.Forms.Button loadArchiveButton;
		private System.Windows.Forms.Label standaloneAddFileButtonDesc;
		private System.Windows.Forms.Label standaloneAddDirButtonDesc;
		private System.Windows.Forms.Button standaloneAddDirButton;
		private System.Windows.Forms.Button standaloneAddFileButton;
		private System.Windows.Forms.RadioButton restoreRadio;
		private System.Windows.Forms.RadioButton backupRadio;
		private System.Windows.Forms.Button restoreButton;
		private System.Windows.Forms.Button backupButton;
		private System.Windows.Forms.FolderBrowserDialog addDirDialog;
		private System.Windows.Forms.OpenFileDialog addFileDialog;
		private System.Windows.Forms.OpenFileDialog loadArchiveDialog;
		private System.Windows.Forms.SaveFileDialog backupToArchiveDialog;
		private System.Windows.Forms.CheckBox passwordCheckBox;
		private System.Windows.Forms.GroupBox manageDataStandaloneGroupBox;
		private System.Windows.Forms.GroupBox manageDataInProjectGroupBox;
		private System.Windows.Forms.GroupBox inProjectListGroupBox;
		public System.Windows.Forms.Button configureStandaloneButton;
		public System.Windows.Forms.Button removeStandaloneButton;
		public System.Windows.Forms.Button configureInProjectButton;
		public System.Windows.Forms.Button removeInProjectButton;
		private System.Windows.Forms.FolderBrowserDialog selectRootDialog;

		private ModuleMode mode;
		private project_class.Project project;
		private SettingsClass.Settings settings;
		private string decryptingPassword;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupModule));
			this.tabPage = new System.Windows.Forms.TabPage();
			this.inProjectPanel = new System.Windows.Forms.Panel();
			this.inProjectListGroupBox = new System.Windows.Forms.GroupBox();
			this.inProjectItemsTree = new EvdaDex.ThreeStateTreeView();
			this.configureInProjectButton = new System.Windows.Forms.Button();
			this.removeInProjectButton = new System.Windows.Forms.Button();
			this.manageDataInProjectGroupBox = new System.Windows.Forms.GroupBox();
			this.inProjectAddDirButtonDesc = new System.Windows.Forms.Label();
			this.inProjectAddFileButtonDesc = new System.Windows.Forms.Label();
			this.inProjectAddFileButton = new System.Windows.Forms.Button();
			this.inProjectAddDirButton = new System.Windows.Forms.Button();
			this.inProjectDescLabel = new System.Windows.Forms.Label();
			this.standalonePanel = new System.Windows.Forms.Panel();
			this.backupRadio = new System.Windows.Forms.RadioButton();
			this.restoreRadio = new System.Windows.Forms.RadioButton();
			this.manageDataStandaloneGroupBox = new System.Windows.Forms.GroupBox();
			this.standaloneAddFileButtonDesc = new System.Windows.Forms.Label();
			this.standaloneAddDirButton = new System.Windows.Forms.Button();
			this.loadArchiveButtonDesc = new System.Windows.Forms.Label();
			this.standaloneAddDirButtonDesc = new System.Windows.Forms.Label();
			this.loadArchiveButton = new System.Windows.Forms.Button();
			this.standaloneAddFileButton = new System.Windows.Forms.Button();
			this.standaloneDescLabel = new System.Windows.Forms.Label();
			this.standaloneListGroupBox = new System.Windows.Forms.GroupBox();
			this.backupButton = new System.Windows.Forms.Button();
			this.passwordCheckBox = new System.Windows.Forms.CheckBox();
			this.configureStandaloneButton = new System.Windows.Forms.Button();
			this.removeStandaloneButton = new System.Windows.Forms.Button();
			this.standaloneItemsTree = new EvdaDex.ThreeStateTreeView();
			this.restoreButton = new System.Windows.Forms.Button();
			this.backupTabControl = new System.Windows.Forms.TabControl();
			this.addDirDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.addFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.loadArchiveDialog = new System.Windows.Forms.OpenFileDialog();
			this.backupToArchiveDialog = new System.Windows.Forms.SaveFileDialog();
			this.selectRootDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.tabPage.SuspendLayout();
			this.inProjectPanel.SuspendLayout();
			this.inProjectListGroupBox.SuspendLayout();
			this.manageDataInProjectGroupBox.SuspendLayout();
			this.standalonePanel.SuspendLayout();
			this.manageDataStandaloneGroupBox.SuspendLayout();
			this.standaloneListGroupBox.SuspendLayout();
			this.backupTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPage
			// 
			this.tabPage.Controls.Add(this.inProjectPanel);
			this.tabPage.Controls.Add(this.standalonePanel);
			this.tabPage.Location = new System.Drawing.Point(4, 22);
			this.tabPage.Name = "tabPage";
			this.tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage.Size = new System.Drawing.Size(534, 531);
			this.tabPage.TabIndex = 0;
			this.tabPage.UseVisualStyleBackColor = true;
			// 
			// inProjectPanel
			// 
			this.inProjectPanel.Controls.Add(this.inProjectListGroupBox);
			this.inProjectPanel.Controls.Add(this.manageDataInProjectGroupBox);
			this.inProjectPanel.Controls.Add(this.inProjectDescLabel);
			this.inProjectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inProjectPanel.Location = new System.Drawing.Point(3, 3);
			this.inProjectPanel.Name = "inProjectPanel";
			this.inProjectPanel.Size = new System.Drawing.Size(528, 525);
			this.inProjectPanel.TabIndex = 0;
			// 
			// inProjectListGroupBox
			// 
			this.inProjectListGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.inProjectListGroupBox.Controls.Add(this.inProjectItemsTree);
			this.inProjectListGroupBox.Controls.Add(this.configureInProjectButton);
			this.inProjectListGroupBox.Controls.Add(this.removeInProjectButton);
			this.inProjectListGroupBox.Location = new System.Drawing.Point(4, 174);
			this.inProjectListGroupBox.Name = "inProjectListGroupBox";
			this.inProjectListGroupBox.Size = new System.Drawing.Size(521, 348);
			this.inProjectListGroupBox.TabIndex = 2;
			this.inProjectListGroupBox.TabStop = false;
			this.inProjectListGroupBox.Text = " Backup List";
			// 
			// inProjectItemsTree
			// 
			this.inProjectItemsTree.AllowDrop = true;
			this.inProjectItemsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.inProjectItemsTree.FullRowSelect = true;
			this.inProjectItemsTree.HideSelection = false;
			this.inProjectItemsTree.ItemHeight = 18;
			this.inProjectItemsTree.Location = new System.Drawing.Point(6, 20);
			this.inProjectItemsTree.Name = "inProjectItemsTree";
			this.inProjectItemsTree.ShowNodeToolTips = true;
			this.inProjectItemsTree.ShowRootLines = false;
			this.inProjectItemsTree.Size = new System.Drawing.Size(390, 323);
			this.inProjectItemsTree.TabIndex = 3;
			this.inProjectItemsTree.UseThreeStateCheckBoxes = false;
			this.inProjectItemsTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.inProjectItemsTree_DragDrop);
			this.inProjectItemsTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inProjectItemsTree_MouseClick);
			this.inProjectItemsTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.inProjectItemsTree_BeforeExpand);
			this.inProjectItemsTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.inProjectItemsTree_BeforeCollapse);
			this.inProjectItemsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.inProjectItemsTree_AfterSelect);
			this.inProjectItemsTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inProjectItemsTree_MouseUp);
			this.inProjectItemsTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.inProjectItemsTree_DragEnter);
			this.inProjectItemsTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.inProjectItemsTree_KeyDown);
			// 
			// configureInProjectButton
			// 
			this.configureInProjectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.configureInProjectButton.Enabled = false;
			this.configureInProjectButton.Location = new System.Drawing.Point(402, 49);
			this.configureInProjectButton.Name = "configureInProjectButton";
			this.configureInProjectButton.Size = new System.Drawing.Size(113, 23);
			this.configureInProjectButton.TabIndex = 5;
			this.configureInProjectButton.Text = "Configure";
			this.configureInProjectButton.UseVisualStyleBackColor = true;
			this.configureInProjectButton.Click += new System.EventHandler(this.configureInProjectButton_Click);
			// 
			// removeInProjectButton
			// 
			this.removeInProjectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeInProjectButton.Enabled = false;
			this.removeInProjectButton.Location = new System.Drawing.Point(402, 20);
			this.removeInProjectButton.Name = "removeInProjectButton";
			this.removeInProjectButton.Size = new System.Drawing.Size(113, 23);
			this.removeInProjectButton.TabIndex = 4;
			this.removeInProjectButton.Text = "Remove";
			this.removeInProjectButton.UseVisualStyleBackColor = true;
			this.removeInProjectButton.Click += new System.EventHandler(this.removeInProjectButton_Click);
			// 
			// manageDataInProjectGroupBox
			// 
			this.manageDataInProjectGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.manageDataInProjectGroupBox.Controls.Add(this.inProjectAddDirButtonDesc);
			this.manageDataInProjectGroupBox.Controls.Add(this.inProjectAddFileButtonDesc);
			this.manageDataInProjectGroupBox.Controls.Add(this.inProjectAddFileButton);
			this.manageDataInProjectGroupBox.Controls.Add(this.inProjectAddDirButton);
			this.manageDataInProjectGroupBox.Location = new System.Drawing.Point(4, 79);
			this.manageDataInProjectGroupBox.Name = "manageDataInProjectGroupBox";
			this.manageDataInProjectGroupBox.Size = new System.Drawing.Size(521, 89);
			this.manageDataInProjectGroupBox.TabIndex = 1;
			this.manageDataInProjectGroupBox.TabStop = false;
			this.manageDataInProjectGroupBox.Text = "Manage Data";
			// 
			// inProjectAddDirButtonDesc
			// 
			this.inProjectAddDirButtonDesc.AutoSize = true;
			this.inProjectAddDirButtonDesc.Location = new System.Drawing.Point(116, 25);
			this.inProjectAddDirButtonDesc.Name = "inProjectAddDirButtonDesc";
			this.inProjectAddDirButtonDesc.Size = new System.Drawing.Size(168, 13);
			this.inProjectAddDirButtonDesc.TabIndex = 2;
			this.inProjectAddDirButtonDesc.Text = "Add a folder to the backup queue";
			// 
			// inProjectAddFileButtonDesc
			// 
			this.inProjectAddFileButtonDesc.AutoSize = true;
			this.inProjectAddFileButtonDesc.Location = new System.Drawing.Point(116, 56);
			this.inProjectAddFileButtonDesc.Name = "inProjectAddFileButtonDesc";
			this.inProjectAddFileButtonDesc.Size = new System.Drawing.Size(154, 13);
			this.inProjectAddFileButtonDesc.TabIndex = 2;
			this.inProjectAddFileButtonDesc.Text = "Add a file to the backup queue";
			// 
			// inProjectAddFileButton
			// 
			this.inProjectAddFileButton.Location = new System.Drawing.Point(11, 51);
			this.inProjectAddFileButton.Name = "inProjectAddFileButton";
			this.inProjectAddFileButton.Size = new System.Drawing.Size(99, 23);
			this.inProjectAddFileButton.TabIndex = 2;
			this.inProjectAddFileButton.Text = "Add file...";
			this.inProjectAddFileButton.UseVisualStyleBackColor = true;
			this.inProjectAddFileButton.Click += new System.EventHandler(this.inProjectAddFileButton_Click);
			// 
			// inProjectAddDirButton
			// 
			this.inProjectAddDirButton.Location = new System.Drawing.Point(11, 20);
			this.inProjectAddDirButton.Name = "inProjectAddDirButton";
			this.inProjectAddDirButton.Size = new System.Drawing.Size(99, 23);
			this.inProjectAddDirButton.TabIndex = 1;
			this.inProjectAddDirButton.Text = "Add folder...";
			this.inProjectAddDirButton.UseVisualStyleBackColor = true;
			this.inProjectAddDirButton.Click += new System.EventHandler(this.inProjectAddDirButton_Click);
			// 
			// inProjectDescLabel
			// 
			this.inProjectDescLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.inProjectDescLabel.Location = new System.Drawing.Point(4, 10);
			this.inProjectDescLabel.Name = "inProjectDescLabel";
			this.inProjectDescLabel.Size = new System.Drawing.Size(521, 66);
			this.inProjectDescLabel.TabIndex = 8;
			this.inProjectDescLabel.Text = resources.GetString("inProjectDescLabel.Text");
			// 
			// standalonePanel
			// 
			this.standalonePanel.Controls.Add(this.backupRadio);
			this.standalonePanel.Controls.Add(this.restoreRadio);
			this.standalonePanel.Controls.Add(this.manageDataStandaloneGroupBox);
			this.standalonePanel.Controls.Add(this.standaloneDescLabel);
			this.standalonePanel.Controls.Add(this.standaloneListGroupBox);
			this.standalonePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.standalonePanel.Location = new System.Drawing.Point(3, 3);
			this.standalonePanel.Name = "standalonePanel";
			this.standalonePanel.Size = new System.Drawing.Size(528, 525);
			this.standalonePanel.TabIndex = 9;
			// 
			// backupRadio
			// 
			this.backupRadio.AutoSize = true;
			this.backupRadio.Checked = true;
			this.backupRadio.Location = new System.Drawing.Point(21, 53);
			this.backupRadio.Name = "backupRadio";
			this.backupRadio.Size = new System.Drawing.Size(85, 17);
			this.backupRadio.TabIndex = 1;
			this.backupRadio.TabStop = true;
			this.backupRadio.Text = "Backup Data";
			this.backupRadio.UseVisualStyleBackColor = true;
			this.backupRadio.CheckedChanged += new System.EventHandler(this.backupRadio_CheckedChanged);
			// 
			// restoreRadio
			// 
			this.restoreRadio.AutoSize = true;
			this.restoreRadio.Location = new System.Drawing.Point(21, 71);
			this.restoreRadio.Name = "restoreRadio";
			this.restoreRadio.Size = new System.Drawing.Size(89, 17);
			this.restoreRadio.TabIndex = 11;
			this.restoreRadio.Text = "Restore Data";
			this.restoreRadio.UseVisualStyleBackColor = true;
			// 
			// manageDataStandaloneGroupBox
			// 
			this.manageDataStandaloneGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.manageDataStandaloneGroupBox.Controls.Add(this.standaloneAddFileButtonDesc);
			this.manageDataStandaloneGroupBox.Controls.Add(this.standaloneAddDirButton);
			this.manageDataStandaloneGroupBox.Controls.Add(this.loadArchiveButtonDesc);
			this.manageDataStandaloneGroupBox.Controls.Add(this.standaloneAddDirButtonDesc);
			this.manageDataStandaloneGroupBox.Controls.Add(this.loadArchiveButton);
			this.manageDataStandaloneGroupBox.Controls.Add(this.standaloneAddFileButton);
			this.manageDataStandaloneGroupBox.Location = new System.Drawing.Point(4, 94);
			this.manageDataStandaloneGroupBox.Name = "manageDataStandaloneGroupBox";
			this.manageDataStandaloneGroupBox.Size = new System.Drawing.Size(521, 89);
			this.manageDataStandaloneGroupBox.TabIndex = 2;
			this.manageDataStandaloneGroupBox.TabStop = false;
			this.manageDataStandaloneGroupBox.Text = "Manage Data";
			// 
			// standaloneAddFileButtonDesc
			// 
			this.standaloneAddFileButtonDesc.AutoSize = true;
			this.standaloneAddFileButtonDesc.Location = new System.Drawing.Point(116, 54);
			this.standaloneAddFileButtonDesc.Name = "standaloneAddFileButtonDesc";
			this.standaloneAddFileButtonDesc.Size = new System.Drawing.Size(154, 13);
			this.standaloneAddFileButtonDesc.TabIndex = 15;
			this.standaloneAddFileButtonDesc.Text = "Add a file to the backup queue";
			// 
			// standaloneAddDirButton
			// 
			this.standaloneAddDirButton.Location = new System.Drawing.Point(11, 20);
			this.standaloneAddDirButton.Name = "standaloneAddDirButton";
			this.standaloneAddDirButton.Size = new System.Drawing.Size(99, 23);
			this.standaloneAddDirButton.TabIndex = 2;
			this.standaloneAddDirButton.Text = "Add folder...";
			this.standaloneAddDirButton.UseVisualStyleBackColor = true;
			this.standaloneAddDirButton.Click += new System.EventHandler(this.standaloneAddDirButton_Click);
			// 
			// loadArchiveButtonDesc
			// 
			this.loadArchiveButtonDesc.AutoSize = true;
			this.loadArchiveButtonDesc.Location = new System.Drawing.Point(116, 25);
			this.loadArchiveButtonDesc.Name = "loadArchiveButtonDesc";
			this.loadArchiveButtonDesc.Size = new System.Drawing.Size(144, 13);
			this.loadArchiveButtonDesc.TabIndex = 18;
			this.loadArchiveButtonDesc.Text = "Open archive for restoration";
			// 
			// standaloneAddDirButtonDesc
			// 
			this.standaloneAddDirButtonDesc.AutoSize = true;
			this.standaloneAddDirButtonDesc.Location = new System.Drawing.Point(116, 25);
			this.standaloneAddDirButtonDesc.Name = "standaloneAddDirButtonDesc";
			this.standaloneAddDirButtonDesc.Size = new System.Drawing.Size(168, 13);
			this.standaloneAddDirButtonDesc.TabIndex = 16;
			this.standaloneAddDirButtonDesc.Text = "Add a folder to the backup queue";
			// 
			// loadArchiveButton
			// 
			this.loadArchiveButton.Location = new System.Drawing.Point(11, 20);
			this.loadArchiveButton.Name = "loadArchiveButton";
			this.loadArchiveButton.Size = new System.Drawing.Size(99, 23);
			this.loadArchiveButton.TabIndex = 2;
			this.loadArchiveButton.Text = "Open archive...";
			this.loadArchiveButton.UseVisualStyleBackColor = true;
			this.loadArchiveButton.Click += new System.EventHandler(this.loadArchiveButton_Click);
			// 
			// standaloneAddFileButton
			// 
			this.standaloneAddFileButton.Location = new System.Drawing.Point(11, 51);
			this.standaloneAddFileButton.Name = "standaloneAddFileButton";
			this.standaloneAddFileButton.Size = new System.Drawing.Size(99, 23);
			this.standaloneAddFileButton.TabIndex = 3;
			this.standaloneAddFileButton.Text = "Add file...";
			this.standaloneAddFileButton.UseVisualStyleBackColor = true;
			this.standaloneAddFileButton.Click += new System.EventHandler(this.standaloneAddFileButton_Click);
			// 
			// standaloneDescLabel
			// 
			this.standaloneDescLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.standaloneDescLabel.Location = new System.Drawing.Point(4, 10);
			this.standaloneDescLabel.Name = "standaloneDescLabel";
			this.standaloneDescLabel.Size = new System.Drawing.Size(521, 40);
			this.standaloneDescLabel.TabIndex = 6;
			this.standaloneDescLabel.Text = resources.GetString("standaloneDescLabel.Text");
			// 
			// standaloneListGroupBox
			// 
			this.standaloneListGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.standaloneListGroupBox.Controls.Add(this.backupButton);
			this.standaloneListGroupBox.Controls.Add(this.passwordCheckBox);
			this.standaloneListGroupBox.Controls.Add(this.configureStandaloneButton);
			this.standaloneListGroupBox.Controls.Add(this.removeStandaloneButton);
			this.standaloneListGroupBox.Controls.Add(this.standaloneItemsTree);
			this.standaloneListGroupBox.Controls.Add(this.restoreButton);
			this.standaloneListGroupBox.Location = new System.Drawing.Point(4, 189);
			this.standaloneListGroupBox.Name = "standaloneListGroupBox";
			this.standaloneListGroupBox.Size = new System.Drawing.Size(521, 333);
			this.standaloneListGroupBox.TabIndex = 3;
			this.standaloneListGroupBox.TabStop = false;
			this.standaloneListGroupBox.Text = " Backup and Restore list";
			// 
			// backupButton
			// 
			this.backupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.backupButton.Location = new System.Drawing.Point(402, 280);
			this.backupButton.Name = "backupButton";
			this.backupButton.Size = new System.Drawing.Size(113, 23);
			this.backupButton.TabIndex = 7;
			this.backupButton.Text = "Backup Now";
			this.backupButton.UseVisualStyleBackColor = true;
			this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
			// 
			// passwordCheckBox
			// 
			this.passwordCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.passwordCheckBox.AutoSize = true;
			this.passwordCheckBox.Location = new System.Drawing.Point(404, 309);
			this.passwordCheckBox.Name = "passwordCheckBox";
			this.passwordCheckBox.Size = new System.Drawing.Size(100, 17);
			this.passwordCheckBox.TabIndex = 8;
			this.passwordCheckBox.Text = "Encrypt backup";
			this.passwordCheckBox.UseVisualStyleBackColor = true;
			// 
			// configureStandaloneButton
			// 
			this.configureStandaloneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.configureStandaloneButton.Enabled = false;
			this.configureStandaloneButton.Location = new System.Drawing.Point(402, 49);
			this.configureStandaloneButton.Name = "configureStandaloneButton";
			this.configureStandaloneButton.Size = new System.Drawing.Size(113, 23);
			this.configureStandaloneButton.TabIndex = 6;
			this.configureStandaloneButton.Text = "Configure";
			this.configureStandaloneButton.UseVisualStyleBackColor = true;
			this.configureStandaloneButton.Click += new System.EventHandler(this.configureStandaloneButton_Click);
			// 
			// removeStandaloneButton
			// 
			this.removeStandaloneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeStandaloneButton.Enabled = false;
			this.removeStandaloneButton.Location = new System.Drawing.Point(402, 20);
			this.removeStandaloneButton.Name = "removeStandaloneButton";
			this.removeStandaloneButton.Size = new System.Drawing.Size(113, 23);
			this.removeStandaloneButton.TabIndex = 5;
			this.removeStandaloneButton.Text = "Remove";
			this.removeStandaloneButton.UseVisualStyleBackColor = true;
			this.removeStandaloneButton.Click += new System.EventHandler(this.removeStandaloneButton_Click);
			// 
			// standaloneItemsTree
			// 
			this.standaloneItemsTree.AllowDrop = true;
			this.standaloneItemsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.standaloneItemsTree.CheckBoxes = true;
			this.standaloneItemsTree.FullRowSelect = true;
			this.standaloneItemsTree.HideSelection = false;
			this.standaloneItemsTree.ItemHeight = 18;
			this.standaloneItemsTree.Location = new System.Drawing.Point(6, 20);
			this.standaloneItemsTree.Name = "standaloneItemsTree";
			this.standaloneItemsTree.ShowNodeToolTips = true;
			this.standaloneItemsTree.ShowRootLines = false;
			this.standaloneItemsTree.Size = new System.Drawing.Size(390, 307);
			this.standaloneItemsTree.TabIndex = 4;
			this.standaloneItemsTree.UseThreeStateCheckBoxes = true;
			this.standaloneItemsTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.standaloneItemsTree_DragDrop);
			this.standaloneItemsTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.standaloneItemsTree_MouseClick);
			this.standaloneItemsTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.standaloneItemsTree_BeforeExpand);
			this.standaloneItemsTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.standaloneItemsTree_BeforeCollapse);
			this.standaloneItemsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.standaloneItemsTree_AfterSelect);
			this.standaloneItemsTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.standaloneItemsTree_MouseUp);
			this.standaloneItemsTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.standaloneItemsTree_DragEnter);
			this.standaloneItemsTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.standaloneItemsTree_KeyDown);
			// 
			// restoreButton
			// 
			this.restoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.restoreButton.Location = new System.Drawing.Point(402, 305);
			this.restoreButton.Name = "restoreButton";
			this.restoreButton.Size = new System.Drawing.Size(113, 23);
			this.restoreButton.TabIndex = 7;
			this.restoreButton.Text = "Restore Now";
			this.restoreButton.UseVisualStyleBackColor = true;
			this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
			// 
			// backupTabControl
			// 
			this.backupTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backupTabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.backupTabControl.Location = new System.Drawing.Point(0, 0);
			this.backupTabControl.Name = "backupTabControl";
			this.backupTabControl.SelectedIndex = 0;
			this.backupTabControl.Size = new System.Drawing.Size(542, 557);
			this.backupTabControl.Controls.Add(this.tabPage);
			this.backupTabControl.TabIndex = 0;
			this.backupTabControl.TabStop = false;
			// 
			// addDirDialog
			// 
			this.addDirDialog.Description = "Add folder to the backup queue...";
			this.addDirDialog.ShowNewFolderButton = false;
			// 
			// addFileDialog
			// 
			this.addFileDialog.DereferenceLinks = false;
			this.addFileDialog.Multiselect = true;
			this.addFileDialog.RestoreDirectory = true;
			this.addFileDialog.Title = "Add file to the backup queue...";
			// 
			// loadArchiveDialog
			// 
			this.loadArchiveDialog.DefaultExt = "ssb";
			this.loadArchiveDialog.Filter = "EvdaDex backup files|*.ssb|All files|*.*";
			this.loadArchiveDialog.RestoreDirectory = true;
			this.loadArchiveDialog.Title = "Load archive for restoration...";
			// 
			// backupToArchiveDialog
			// 
			this.backupToArchiveDialog.DefaultExt = "ssb";
			this.backupToArchiveDialog.Filter = "EvdaDex backup files|*.ssb|All files|*.*";
			this.backupToArchiveDialog.RestoreDirectory = true;
			this.backupToArchiveDialog.Title = "Backup files to archive...";
			// 
			// selectRootDialog
			// 
			this.selectRootDialog.Description = "Select root restore folder..";
			// 
			// BackupModule
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.backupTabControl);
			this.DoubleBuffered = true;
			this.Name = "BackupModule";
			this.Size = new System.Drawing.Size(542, 557);
			this.Load += new System.EventHandler(this.BackupModule_Load);
			this.tabPage.ResumeLayout(false);
			this.inProjectPanel.ResumeLayout(false);
			this.inProjectListGroupBox.ResumeLayout(false);
			this.manageDataInProjectGroupBox.ResumeLayout(false);
			this.manageDataInProjectGroupBox.PerformLayout();
			this.standalonePanel.ResumeLayout(false);
			this.standalonePanel.PerformLayout();
			this.manageDataStandaloneGroupBox.ResumeLayout(false);
			this.manageDataStandaloneGroupBox.PerformLayout();
			this.standaloneListGroupBox.ResumeLayout(false);
			this.standaloneListGroupBox.PerformLayout();
			this.backupTabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Public & private properties
		public BackupModule.ModuleMode Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public project_class.Project Project
		{
			get
			{
				return project;
			}
			set
			{
				project = value;
			}
		}

		public SettingsClass.Settings Settings
		{
			get
			{
				return settings;
			}
			set
			{
				settings = value;
			}
		}
		#endregion
		#region Constructors & destructors
		public BackupModule() : base()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Loads data from <see cref="Project"/> and displays it in form controls.
		/// </summary>
		/// <seealso cref="SaveToProject"/>
		public void LoadFromProject()
		{
			if (mode == ModuleMode.ProjectNotOpened)
			{
				throw new Exception("Can not load from project - Mode is ProjectNotOpened.");
			}
			RefreshInProjectItems();
		}

		/// <summary>
		/// Loads data from form controls and saves them into <see cref="Project"/>.
		/// </summary>
		/// <seealso cref="LoadFromProject"/>
		public void SaveToProject()
		{
			if (mode == ModuleMode.ProjectNotOpened)
			{
				throw new Exception("Can not save to project - Mode is ProjectNotOpened.");
			}
		}

		/// <summary>
		/// Gets index of the icon in the system image list.
		/// </summary>
		public int GetImageIndex(string fileName, IconSize size, SystemIconMode mode)
		{
			if (this.InvokeRequired)
			{
				int index = -1;
				this.Invoke(new EventHandler(delegate(object sender, EventArgs e)
				{
					index = GetImageIndex(fileName, size, mode);
				}));
				return index;
			}

			SHGetFileInfoConstants uFlags = SHGetFileInfoConstants.SHGFI_SYSICONINDEX;
			if (mode == SystemIconMode.FileExtension)
			{
				uFlags = uFlags | SHGetFileInfoConstants.SHGFI_USEFILEATTRIBUTES;
			}
			if (mode == SystemIconMode.ExistingDirectoryOpened || mode == SystemIconMode.NotExistingDirectoryOpened)
			{
				uFlags = uFlags | SHGetFileInfoConstants.SHGFI_OPENICON;
			}
			if (size == IconSize.Small)
			{
				uFlags = uFlags | SHGetFileInfoConstants.SHGFI_SMALLICON;
			}
			SHFILEINFO fileInfo = new SHFILEINFO();
			SHGetFileInfo(fileName, FILE_ATTRIBUTE_NORMAL, ref fileInfo, (uint) Marshal.SizeOf(fileInfo), (uint) uFlags);
			return fileInfo.iIcon;
		}

		/// <summary>
		/// Gets the shell icon of a file.
		/// </summary>
		public Icon GetIcon(string fileName, IconSize size, bool extensionOnly)
		{
			if (this.InvokeRequired)
			{
				Icon icon = null;
				this.Invoke(new EventHandler(delegate(object sender, EventArgs e)
				{
					icon = GetIcon(fileName, size, extensionOnly);
				}));
				return icon;
			}

			SHGetFileInfoConstants uFlags = SHGetFileInfoConstants.SHGFI_ICON;
			if (extensionOnly)
			{
				uFlags = uFlags | SHGetFileInfoConstants.SHGFI_USEFILEATTRIBUTES;
			}
			if (size == IconSize.Small)
			{
				uFlags = uFlags | SHGetFileInfoConstants.SHGFI_SMALLICON;
			}
			SHFILEINFO fileInfo = new SHFILEINFO();
			SHGetFileInfo(fileName, FILE_ATTRIBUTE_NORMAL, ref fileInfo, (uint) Marshal.SizeOf(fileInfo), (uint) uFlags);
			Icon result = (Icon) Icon.FromHandle(fileInfo.hIcon).Clone();
			DestroyIcon(fileInfo.hIcon);
			return result;
		}

		/// <summary>
		/// Loads backup archive and shows its content for restoration.
		/// </summary>
		public void LoadArchive(string fileName)
		{
			loadArchiveDialog.FileName = fileName;
			restoreRadio.Checked = true;
			List<StandaloneBackupItem> backupItemsList = null;
			standaloneItemsTree.Nodes.Clear();
			try
			{
				decryptingPassword = null;
				using (SSPackFile packedFile = new SSPackFile(fileName))
				{
					SSPackFile.FileHeader backupInfoFile = default(SSPackFile.FileHeader);
					using (ProgressForm headerProgress = new ProgressForm())
					{
						headerProgress.Title = LocalizationManager.GetString("loadingArchiveTitle");
						headerProgress.Description = LocalizationManager.GetString("loadingArchive");
						headerProgress.ProgressStyle = ProgressBarStyle.Marquee;
						headerProgress.Abortable = false;
						headerProgress.DoWork += delegate(object sender2, DoWorkEventArgs e2)
						{
							backupInfoFile = packedFile.GetHeader("BackupInformation.xml");
						};
						headerProgress.ShowDialog(this);
						if (headerProgress.Error != null)
						{
							throw headerProgress.Error;
						}
					}

					if (backupInfoFile.Encrypted)
					{
						using (EnterPasswordDialog passwordDialog = new EnterPasswordDialog())
						{
							passwordDialog.Mode = EnterPasswordDialog.PasswordDialogMode.Restore;
							if (passwordDialog.ShowDialog(this) == DialogResult.OK)
							{
								decryptingPassword = passwordDialog.Password;
							}
							else
							{
								decryptingPassword = null;
								return;
							}
						}
					}
					packedFile.EncryptingPassword = decryptingPassword;

					using (ProgressForm loadProgress = new ProgressForm())
					{
						loadProgress.Title = LocalizationManager.GetString("loadingArchiveTitle");
						loadProgress.Description = LocalizationManager.GetString("loadingArchive");
						loadProgress.ProgressStyle = ProgressBarStyle.Marquee;
						loadProgress.Abortable = false;
						loadProgress.DoWork += delegate(object sender2, DoWorkEventArgs e2)
						{
							using (MemoryStream infoStream = new MemoryStream())
							{
								packedFile.Extract(backupInfoFile, infoStream);
								infoStream.Position = 0;
								using (new StreamReader(infoStream))
								{
									XmlSerializer serializer = new XmlSerializer(typeof(List<StandaloneBackupItem>));
									backupItemsList = (List<StandaloneBackupItem>) serializer.Deserialize(infoStream);
								}
							}

							Dictionary<StandaloneBackupItem, List<string>> backupItems = new Dictionary<StandaloneBackupItem, List<string>>();
							foreach (StandaloneBackupItem item in backupItemsList)
							{
								backupItems.Add(item, new List<string>());
							}
							foreach (SSPackFile.FileHeader header in packedFile.Files)
							{
								int separatorIndex = header.Name.IndexOf(Path.DirectorySeparatorChar);
								if (separatorIndex != -1)
								{
									string itemId = header.Name.Substring(0, separatorIndex);
									foreach (StandaloneBackupItem item in backupItemsList)
									{
										if (itemId == item.Id.ToString())
										{
											string name = header.Name;
											if ((header.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
											{
												name = name + Path.DirectorySeparatorChar;
											}
											backupItems[item].Add(name);
											break;
										}
									}
								}
							}

							this.Invoke(new EventHandler(delegate(object sender3, EventArgs e3)
							{
								foreach (StandaloneBackupItem item in backupItems.Keys)
								{
									try
									{
										if (backupItems[item].Count > 0)
										{
											standaloneItemsTree.Nodes.Add(new StandaloneItemRestoreTreeNode(item, this, backupItems[item]));
										}
									}
									catch
									{
									}
								}
								if (standaloneItemsTree.SelectedNode == null)
								{
									removeStandaloneButton.Enabled = false;
									configureStandaloneButton.Enabled = false;
								}
							}));
						};
						loadProgress.ShowDialog(this);
						if (loadProgress.Error != null)
						{
							throw loadProgress.Error;
						}
					}
				}
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show(LocalizationManager.GetString("Error") + " - " + LocalizationManager.GetString("invalidBackupFile"), LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				MessageBox.Show(LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		#endregion
		#region Private methods
		private void BackupModule_Load(object sender, System.EventArgs e)
		{
			this.RefreshLayout();
			SetImageLists();
		}

		private void SetImageLists()
		{
			SendMessage(inProjectItemsTree.Handle, TVM_SETIMAGELIST, IntPtr.Zero, GetSystemImageListHandle(IconSize.Small));
			SendMessage(standaloneItemsTree.Handle, TVM_SETIMAGELIST, IntPtr.Zero, GetSystemImageListHandle(IconSize.Small));

			inProjectItemsTree.InitializeStateList();
			standaloneItemsTree.InitializeStateList();
		}

		/// <summary>
		/// Gets system image list handle.
		/// </summary>
		/// <param name="size">Size of icons in image list.</param>
		/// <returns>System image file list handle.</returns>
		private static IntPtr GetSystemImageListHandle(IconSize size)
		{
			SHGetFileInfoConstants uFlags = SHGetFileInfoConstants.SHGFI_SYSICONINDEX;
			if (size == IconSize.Small)
			{
				uFlags = uFlags | SHGetFileInfoConstants.SHGFI_SMALLICON;
			}
			SHFILEINFO fileInfo = new SHFILEINFO();
			return SHGetFileInfo(
			null,
			(uint) 0,
			ref fileInfo,
			(uint) Marshal.SizeOf(fileInfo.GetType()),
			(uint) uFlags);
		}

		private void backupRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshLayout();
		}

		private void RefreshLayout()
		{
			tabPage.Text = LocalizationManager.GetString(mode == ModuleMode.ProjectOpened ? "BackupTitleProjOpened" : "BackupTitleProjNotOpened");
			inProjectPanel.Visible = mode == ModuleMode.ProjectOpened;
			standalonePanel.Visible = mode == ModuleMode.ProjectNotOpened;

			if (mode == ModuleMode.ProjectNotOpened)
			{
				standaloneAddDirButton.Visible = backupRadio.Checked;
				standaloneAddDirButtonDesc.Visible = backupRadio.Checked;
				standaloneAddFileButton.Visible = backupRadio.Checked;
				standaloneAddFileButtonDesc.Visible = backupRadio.Checked;
				loadArchiveButton.Visible = !backupRadio.Checked;
				loadArchiveButtonDesc.Visible = !backupRadio.Checked;
				backupButton.Visible = backupRadio.Checked;
				restoreButton.Visible = !backupRadio.Checked;
				passwordCheckBox.Visible = backupRadio.Checked;
				standaloneItemsTree.Nodes.Clear();
				if (standaloneItemsTree.SelectedNode == null)
				{
					removeStandaloneButton.Enabled = false;
					configureStandaloneButton.Enabled = false;
				}
			}
		}

		private void inProjectAddDirButton_Click(object sender, System.EventArgs e)
		{
			addDirDialog.SelectedPath = settings.PathBackupAddFileDir;
			if (addDirDialog.ShowDialog() == DialogResult.OK)
			{
				settings.PathBackupAddFileDir = addDirDialog.SelectedPath;
				AddInProjectItems(new string[] { addDirDialog.SelectedPath });
			}
		}

		private void inProjectAddFileButton_Click(object sender, System.EventArgs e)
		{
			addFileDialog.InitialDirectory = settings.PathBackupAddFileDir;
			if (addFileDialog.ShowDialog() == DialogResult.OK)
			{
				settings.PathBackupAddFileDir = Path.GetDirectoryName(addFileDialog.FileName);
				AddInProjectItems(addFileDialog.FileNames);
			}
		}

		private void inProjectItemsTree_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void inProjectItemsTree_DragDrop(object sender, DragEventArgs e)
		{
			AddInProjectItems((string[]) e.Data.GetData(DataFormats.FileDrop));
		}

		private void AddInProjectItems(string[] files)
		{
			foreach (string file in files)
			{
				AddInProjectItem(file);
			}
		}

		private void AddInProjectItem(string file)
		{
			project_class.Project.BackupItem item = new project_class.Project.BackupItem();
			item.Id = Guid.NewGuid();
			item.ExtractPath = Path.GetFullPath(file).Substring(0, Path.GetFullPath(file).Length - Path.GetFileName(Path.GetFullPath(file)).Length);
			item.Name = Path.GetFileName(Path.GetFullPath(file)) != "" ? Path.GetFileName(Path.GetFullPath(file)) : Path.GetFullPath(file);
			string itemDirectory = Path.Combine(Path.Combine(settings.ProjectFolder, project.Name), Path.Combine("Burn\\$OEM$\\$1\\Installs\\Backup", item.Id.ToString()));

			try
			{
				using (ProgressForm addProgress = new ProgressForm())
				{
					addProgress.Title = LocalizationManager.GetString("addingBackupItemTitle");
					addProgress.Description = string.Format(LocalizationManager.GetString("addingBackupItem"), item.Name);
					addProgress.ProgressStyle = ProgressBarStyle.Marquee;
					addProgress.Abortable = false;
					addProgress.DoWork += delegate(object sender, DoWorkEventArgs e)
					{
						List<string> files = new List<string>();
						long bytesAll = 0;
						long bytesProcessed = 0;
						long bytesCurrentFile = 0;
						long packedSize = 0;

						files.AddRange(GetFiles(file, ref bytesAll));
						if (Directory.Exists(file))
						{
							files.Remove(file);
						}
						Directory.CreateDirectory(itemDirectory);

						this.Invoke(new EventHandler(delegate(object sender2, EventArgs e2)
						{
							addProgress.ProgressStyle = ProgressBarStyle.Blocks;
							addProgress.Abortable = true;
						}));

						ProgressChangedEventHandler progressHandler = delegate(object sender2, ProgressChangedEventArgs e2)
						{
							if (addProgress.CancelationPending)
							{
								throw new Exception(LocalizationManager.GetString("abortedByUser"));
							}
							if (bytesAll != 0)
							{
								addProgress.ProgressPercent = (int) ((bytesProcessed + bytesCurrentFile / 100 * e2.ProgressPercentage) * 100 / bytesAll);
							}
						};

						foreach (string fileName in files)
						{
							if (addProgress.CancelationPending)
							{
								throw new Exception(LocalizationManager.GetString("abortedByUser"));
							}
							if (File.Exists(fileName))
							{
								string packedFileName = Path.Combine(itemDirectory, Path.GetFullPath(fileName).Substring(item.ExtractPath.Length) + ".sspb");
								if (!Directory.Exists(Path.GetDirectoryName(packedFileName)))
								{
									Directory.CreateDirectory(Path.GetDirectoryName(packedFileName));
								}
								bytesCurrentFile = new FileInfo(fileName).Length;
								using (SSPackFile packFile = new SSPackFile(packedFileName))
								{
									packFile.Compress = true;
									packFile.ProgressChanged += progressHandler;
									packFile.Add(fileName, Path.GetFileName(fileName));
									packedSize += packFile.Length;
								}
								bytesProcessed += bytesCurrentFile;
							}
							else
							{
								string directoryName = Path.Combine(itemDirectory, Path.GetFullPath(fileName).Substring(item.ExtractPath.Length));
								if (!Directory.Exists(directoryName))
								{
									Directory.CreateDirectory(directoryName);
								}
							}
						}
						item.Size = packedSize;
					};
					addProgress.ShowDialog(this);
					if (addProgress.Error != null)
					{
						throw addProgress.Error;
					}
				}
				project.backupItems.Add(item);
			}
			catch (Exception ex)
			{
				MessageBox.Show(LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				if (Directory.Exists(itemDirectory))
				{
					Directory.Delete(itemDirectory, true);
				}
			}
			RefreshInProjectItems();
		}

		private void RefreshInProjectItems()
		{
			inProjectItemsTree.Nodes.Clear();
			foreach (project_class.Project.BackupItem item in project.backupItems)
			{
				try
				{
					inProjectItemsTree.Nodes.Add(new InProjectItemTreeNode(item, this));
				}
				catch
				{
				}
			}
			if (inProjectItemsTree.SelectedNode == null)
			{
				removeInProjectButton.Enabled = false;
				configureInProjectButton.Enabled = false;
			}
		}

		private void inProjectItemsTree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			((InProjectBackupTreeNode) e.Node).BeforeCollapse();
		}

		private void inProjectItemsTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			((InProjectBackupTreeNode) e.Node).BeforeExpand();
		}

		private void inProjectItemsTree_MouseClick(object sender, MouseEventArgs e)
		{
			inProjectItemsTree.SelectedNode = inProjectItemsTree.GetNodeAt(e.Location);
		}

		private void inProjectItemsTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			((InProjectBackupTreeNode) e.Node).InitializeContextButtons();
		}

		private void inProjectItemsTree_MouseUp(object sender, MouseEventArgs e)
		{
			if (inProjectItemsTree.SelectedNode == null)
			{
				removeInProjectButton.Enabled = false;
				configureInProjectButton.Enabled = false;
			}
		}

		private void removeInProjectButton_Click(object sender, System.EventArgs e)
		{
			((InProjectBackupTreeNode) inProjectItemsTree.SelectedNode).Delete();
		}

		private void configureInProjectButton_Click(object sender, System.EventArgs e)
		{
			((InProjectItemTreeNode) inProjectItemsTree.SelectedNode).SetExtractDir();
		}

		private void standaloneAddDirButton_Click(object sender, System.EventArgs e)
		{
			addDirDialog.SelectedPath = settings.PathBackupAddFileDir;
			if (addDirDialog.ShowDialog() == DialogResult.OK)
			{
				settings.PathBackupAddFileDir = addDirDialog.SelectedPath;
				AddStandaloneItems(new string[] { addDirDialog.SelectedPath });
			}
		}

		private void standaloneAddFileButton_Click(object sender, System.EventArgs e)
		{
			addFileDialog.InitialDirectory = settings.PathBackupAddFileDir;
			if (addFileDialog.ShowDialog() == DialogResult.OK)
			{
				settings.PathBackupAddFileDir = Path.GetDirectoryName(addFileDialog.FileName);
				AddStandaloneItems(addFileDialog.FileNames);
			}
		}

		private void standaloneItemsTree_DragEnter(object sender, DragEventArgs e)
		{
			if (backupRadio.Checked && e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void standaloneItemsTree_DragDrop(object sender, DragEventArgs e)
		{
			if (backupRadio.Checked)
			{
				AddStandaloneItems((string[]) e.Data.GetData(DataFormats.FileDrop));
			}
		}

		private void AddStandaloneItems(string[] files)
		{
			foreach (string file in files)
			{
				AddStandaloneItem(file);
			}
		}

		private void AddStandaloneItem(string file)
		{
			TreeNode itemNode = null;
			StandaloneBackupItem item = new StandaloneBackupItem();
			item.Id = Guid.NewGuid();
			item.Name = Path.GetFileName(Path.GetFullPath(file)) != "" ? Path.GetFileName(Path.GetFullPath(file)) : Path.GetFullPath(file);
			item.FileName = Path.GetFullPath(file);
			item.ExtractPath = Path.GetFullPath(file).Substring(0, Path.GetFullPath(file).Length - Path.GetFileName(Path.GetFullPath(file)).Length);

			try
			{
				using (ProgressForm addProgress = new ProgressForm())
				{
					addProgress.Title = LocalizationManager.GetString("addingBackupItemTitle");
					addProgress.Description = string.Format(LocalizationManager.GetString("addingBackupItem"), item.Name);
					addProgress.ProgressStyle = ProgressBarStyle.Marquee;
					addProgress.Abortable = false;
					addProgress.DoWork += delegate(object sender, DoWorkEventArgs e)
					{
						itemNode = new StandaloneItemBackupTreeNode(item, this);
						this.Invoke(new EventHandler(delegate(object sender2, EventArgs e2)
						{
							standaloneItemsTree.Nodes.Add(itemNode);
						}));
					};
					addProgress.ShowDialog(this);
					if (addProgress.Error != null)
					{
						throw addProgress.Error;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void standaloneItemsTree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			((StandaloneBackupTreeNode) e.Node).BeforeCollapse();
		}

		private void standaloneItemsTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			((StandaloneBackupTreeNode) e.Node).BeforeExpand();
		}

		private void standaloneItemsTree_MouseClick(object sender, MouseEventArgs e)
		{
			standaloneItemsTree.SelectedNode = standaloneItemsTree.GetNodeAt(e.Location);
		}

		private void standaloneItemsTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			((StandaloneBackupTreeNode) e.Node).InitializeContextButtons();
		}

		private void standaloneItemsTree_MouseUp(object sender, MouseEventArgs e)
		{
			if (standaloneItemsTree.SelectedNode == null)
			{
				removeStandaloneButton.Enabled = false;
				configureStandaloneButton.Enabled = false;
			}
		}

		private void removeStandaloneButton_Click(object sender, System.EventArgs e)
		{
			((StandaloneItemBackupTreeNode) standaloneItemsTree.SelectedNode).Delete();
		}

		private void configureStandaloneButton_Click(object sender, System.EventArgs e)
		{
			if (standaloneItemsTree.SelectedNode is StandaloneItemBackupTreeNode)
			{
				((StandaloneItemBackupTreeNode) standaloneItemsTree.SelectedNode).SetExtractDir();
			}
			else if (standaloneItemsTree.SelectedNode is StandaloneItemRestoreTreeNode)
			{
				((StandaloneItemRestoreTreeNode) standaloneItemsTree.SelectedNode).SetExtractDir();
			}
		}

		private void backupButton_Click(object sender, System.EventArgs e)
		{
			Dictionary<StandaloneBackupItem, List<string>> backupItems = null;
			long bytesAll = 0;
			long bytesProcessed = 0;
			long bytesCurrentFile = 0;
			try
			{
				using (ProgressForm prepareProgress = new ProgressForm())
				{
					prepareProgress.Title = LocalizationManager.GetString("backingUpTitle");
					prepareProgress.Description = LocalizationManager.GetString("backingUp");
					prepareProgress.ProgressStyle = ProgressBarStyle.Marquee;
					prepareProgress.Abortable = false;
					prepareProgress.DoWork += delegate(object sender2, DoWorkEventArgs e2)
					{
						backupItems = new Dictionary<StandaloneBackupItem, List<string>>();
						foreach (StandaloneBackupBackupTreeNode node in standaloneItemsTree.Nodes)
						{
							if (node.State != ThreeStateTreeNode.CheckBoxState.Unchecked)
							{
								backupItems.Add(node.StandaloneBackupItem, node.CheckedFiles);
							}
						}
						bool empty = true;
						foreach (StandaloneBackupItem item in backupItems.Keys)
						{
							if (backupItems[item].Count > 0)
							{
								empty = false;
								break;
							}
						}
						if (empty)
						{
							throw new Exception(LocalizationManager.GetString("backupEmpty"));
						}
						foreach (StandaloneBackupItem item in backupItems.Keys)
						{
							foreach (string file in backupItems[item])
							{
								if (File.Exists(file))
								{
									bytesAll += new FileInfo(file).Length;
								}
							}
						}
					};
					prepareProgress.ShowDialog(this);
					if (prepareProgress.Error != null)
					{
						throw prepareProgress.Error;
					}
				}

				backupToArchiveDialog.InitialDirectory = settings.PathBackupBackupArchive;
				if (backupToArchiveDialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				settings.PathBackupBackupArchive = Path.GetDirectoryName(backupToArchiveDialog.FileName);

				string encryptingPassword = null;
				if (passwordCheckBox.Checked)
				{
					using (EnterPasswordDialog passwordDialog = new EnterPasswordDialog())
					{
						passwordDialog.Mode = EnterPasswordDialog.PasswordDialogMode.Backup;
						if (passwordDialog.ShowDialog(this) == DialogResult.OK)
						{
							encryptingPassword = passwordDialog.Password;
						}
						else
						{
							return;
						}
					}
				}

				using (ProgressForm backupProgress = new ProgressForm())
				{
					backupProgress.Title = LocalizationManager.GetString("backingUpTitle");
					backupProgress.Description = LocalizationManager.GetString("backingUp");
					backupProgress.ProgressStyle = ProgressBarStyle.Blocks;
					backupProgress.Abortable = true;
					backupProgress.DoWork += delegate(object sender2, DoWorkEventArgs e2)
					{
						if (File.Exists(backupToArchiveDialog.FileName))
						{
							File.Delete(backupToArchiveDialog.FileName);
						}
						using (SSPackFile packFile = new SSPackFile(backupToArchiveDialog.FileName))
						{
							packFile.ProgressChanged += delegate(object sender3, ProgressChangedEventArgs e3)
							{
								if (backupProgress.CancelationPending)
								{
									throw new Exception(LocalizationManager.GetString("abortedByUser"));
								}
								if (bytesAll != 0)
								{
									backupProgress.ProgressPercent = (int) ((bytesProcessed + bytesCurrentFile / 100 * e3.ProgressPercentage) * 100 / bytesAll);
								}
							};
							packFile.EncryptingPassword = encryptingPassword;
							packFile.Compress = true;

							foreach (StandaloneBackupItem item in backupItems.Keys)
							{
								foreach (string file in backupItems[item])
								{
									string packedName = Path.Combine(item.Id.ToString(), file.Remove(0, item.FileName.Substring(0, item.FileName.Length - Path.GetFileName(item.FileName).Length).Length));
									if (packedName != item.Id.ToString())
									{
										if (File.Exists(file))
										{
											bytesCurrentFile = new FileInfo(file).Length;
										}
										packFile.Add(file, packedName);
										if (File.Exists(file))
										{
											bytesProcessed += bytesCurrentFile;
										}
									}
								}
							}

							List<StandaloneBackupItem> itemList = new List<StandaloneBackupItem>();
							foreach (StandaloneBackupItem item in backupItems.Keys)
							{
								itemList.Add(item);
							}
							using (MemoryStream infoStream = new MemoryStream())
							{
								using (StreamWriter writer = new StreamWriter(infoStream))
								{
									XmlSerializer serializer = new XmlSerializer(typeof(List<StandaloneBackupItem>));
									serializer.Serialize(writer, itemList);
									writer.Flush();
									infoStream.Position = 0;
									packFile.Add(infoStream, "BackupInformation.xml");
								}
							}
						}
					};
					backupProgress.ShowDialog(this);
					if (backupProgress.Error != null)
					{
						if (File.Exists(backupToArchiveDialog.FileName))
						{
							File.Delete(backupToArchiveDialog.FileName);
						}
						throw backupProgress.Error;
					}
					MessageBox.Show(LocalizationManager.GetString("BackupFinished"), LocalizationManager.GetString("Done"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void loadArchiveButton_Click(object sender, System.EventArgs e)
		{
			loadArchiveDialog.InitialDirectory = settings.PathBackupLoadArchive;
			if (loadArchiveDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			settings.PathBackupLoadArchive = Path.GetDirectoryName(loadArchiveDialog.FileName);
			LoadArchive(loadArchiveDialog.FileName);
		}

		private void restoreButton_Click(object sender, System.EventArgs e)
		{
			bool toOriginalFolders;
			long bytesAll = 0;
			long bytesProcessed = 0;
			long bytesCurrentFile = 0;
			bool yesToAll = false;
			bool noToAll = false;
			bool skipItem = false;
			bool suppressError = false;
			string itemExtractPath = "";
			string rootExtractPath = "";
			try
			{
				if (MessageBox.Show(this, LocalizationManager.GetString("restoreToOriginal"), LocalizationManager.GetString("restoreToOriginalTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					toOriginalFolders = true;
				}
				else
				{
					if (selectRootDialog.ShowDialog(this) == DialogResult.OK)
					{
						rootExtractPath = selectRootDialog.SelectedPath;
					}
					else
					{
						suppressError = true;
						throw new Exception();
					}
					toOriginalFolders = false;
				}

				using (ProgressForm restoreProgress = new ProgressForm())
				{
					restoreProgress.Title = LocalizationManager.GetString("restoringTitle");
					restoreProgress.Description = LocalizationManager.GetString("restoring");
					restoreProgress.ProgressStyle = ProgressBarStyle.Blocks;
					restoreProgress.Abortable = true;
					restoreProgress.DoWork += delegate(object sender2, DoWorkEventArgs e2)
					{
						Dictionary<StandaloneBackupItem, List<string>> restoreItems = new Dictionary<StandaloneBackupItem, List<string>>();
						foreach (StandaloneRestoreBackupTreeNode node in standaloneItemsTree.Nodes)
						{
							if (node.State != ThreeStateTreeNode.CheckBoxState.Unchecked)
							{
								restoreItems.Add(node.StandaloneBackupItem, node.CheckedFiles);
								if (restoreItems[node.StandaloneBackupItem].Contains(node.StandaloneBackupItem.Id.ToString()))
								{
									restoreItems[node.StandaloneBackupItem].Remove(node.StandaloneBackupItem.Id.ToString());
								}
							}
						}
						bool empty = true;
						foreach (StandaloneBackupItem item in restoreItems.Keys)
						{
							if (restoreItems[item].Count > 0)
							{
								empty = false;
								break;
							}
						}
						if (empty)
						{
							throw new Exception(LocalizationManager.GetString("restoreEmpty"));
						}

						using (SSPackFile packFile = new SSPackFile(loadArchiveDialog.FileName))
						{
							packFile.EncryptingPassword = decryptingPassword;
							foreach (StandaloneBackupItem item in restoreItems.Keys)
							{
								foreach (string name in restoreItems[item])
								{
									bytesAll += packFile.GetHeader(name).Size;
								}
							}
							packFile.ProgressChanged += delegate(object sender3, ProgressChangedEventArgs e3)
							{
								if (restoreProgress.CancelationPending)
								{
									throw new Exception(LocalizationManager.GetString("abortedByUser"));
								}
								if (bytesAll != 0)
								{
									restoreProgress.ProgressPercent = (int) ((bytesProcessed + bytesCurrentFile / 100 * e3.ProgressPercentage) * 100 / bytesAll);
								}
							};

							foreach (StandaloneBackupItem item in restoreItems.Keys)
							{
								bool ok = false;
								bool entered = false;
								skipItem = false;
								do
								{
									try
									{
										if (toOriginalFolders)
										{
											itemExtractPath = Path.GetFullPath(item.ExtractPath);
										}
										else if (!entered)
										{
											itemExtractPath = Path.Combine(Path.GetFullPath(rootExtractPath), Path.GetFullPath(item.ExtractPath).TrimStart(Path.DirectorySeparatorChar).Replace(":", ""));
										}
										if (!Directory.Exists(itemExtractPath))
										{
											Directory.CreateDirectory(itemExtractPath);
										}
										ok = true;
									}
									catch
									{
										using (BadExtractFolderDialog badExtractFolderDialog = new BadExtractFolderDialog(itemExtractPath))
										{
											this.Invoke(new EventHandler(delegate(object sender3, EventArgs e3)
											{
												badExtractFolderDialog.ShowDialog(this);
											}));
											if (badExtractFolderDialog.DialogResult == DialogResult.OK)
											{
												using (EnterPathDialog enterPathDialog = new EnterPathDialog())
												{
													enterPathDialog.Text = LocalizationManager.GetString("ChangeExtractDirTitle");
													enterPathDialog.PromptLabelText = LocalizationManager.GetString("ChangeExtractDir");
													enterPathDialog.Path = itemExtractPath;
													this.Invoke(new EventHandler(delegate(object sender3, EventArgs e3)
													{
														enterPathDialog.ShowDialog(this);
													}));
													if (enterPathDialog.DialogResult == DialogResult.OK)
													{
														itemExtractPath = enterPathDialog.Path;
														entered = true;
														if (toOriginalFolders)
														{
															item.ExtractPath = itemExtractPath;
														}
													}
												}
											}
											else if (badExtractFolderDialog.DialogResult == DialogResult.Ignore)
											{
												ok = true;
												skipItem = true;
											}
											else
											{
												throw new Exception(LocalizationManager.GetString("abortedByUser"));
											}
										}
									}
								} while (!ok);

								foreach (string name in restoreItems[item])
								{
									SSPackFile.FileHeader header = packFile.GetHeader(name);
									string outputFile = null;
									bool willExtract;
									if (skipItem)
									{
										willExtract = false;
									}
									else
									{
										string outputDirectory = Path.Combine(itemExtractPath, Path.GetDirectoryName(name).Substring(item.Id.ToString().Length).TrimStart(Path.DirectorySeparatorChar));
										outputFile = Path.Combine(outputDirectory, Path.GetFileName(name));
										if (!IsWithinDirectory(outputFile, itemExtractPath))
										{
											throw new Exception(LocalizationManager.GetString("invalidBackupFile"));
										}
										if ((header.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
										{
											willExtract = true;
										}
										else if (File.Exists(outputFile) && noToAll)
										{
											willExtract = false;
										}
										else if (File.Exists(outputFile) && !yesToAll)
										{
											string extension = Path.GetExtension(outputFile);
											if (extension == "")
											{
												extension = ".";
											}
											using (OverwriteDialog overwriteDialog = new OverwriteDialog(outputFile, GetIcon(outputFile, IconSize.Large, false), GetIcon(extension, IconSize.Large, true), new FileInfo(outputFile).Length, header.Size, new FileInfo(outputFile).LastWriteTime, header.LastWriteTime))
											{
												this.Invoke(new EventHandler(delegate(object sender3, EventArgs e3)
												{
													overwriteDialog.ShowDialog(this);
												}));
												if (overwriteDialog.DialogResult == DialogResult.Yes && overwriteDialog.ToAll)
												{
													yesToAll = true;
												}
												else if (overwriteDialog.DialogResult == DialogResult.No && overwriteDialog.ToAll)
												{
													noToAll = true;
												}

												if (overwriteDialog.DialogResult == DialogResult.Yes)
												{
													willExtract = true;
												}
												else if (overwriteDialog.DialogResult == DialogResult.No)
												{
													willExtract = false;
												}
												else
												{
													throw new Exception(LocalizationManager.GetString("abortedByUser"));
												}
											}
										}
										else
										{
											willExtract = true;
										}
									}

									bytesCurrentFile = header.Size;
									if (willExtract)
									{
										bool retry = true;
										while (retry)
										{
											try
											{
												packFile.Extract(header, outputFile, true);
												retry = false;
											}
											catch (Exception ex)
											{
												if (ex.Message == LocalizationManager.GetString("abortedByUser"))
												{
													throw;
												}
												DialogResult result = MessageBox.Show(LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand);
												switch (result)
												{
													case DialogResult.Abort:
														suppressError = true;
														throw;
													case DialogResult.Ignore:
														retry = false;
														break;
												}
											}
										}
									}
									bytesProcessed += bytesCurrentFile;
								}
							}
						}
					};
					restoreProgress.ShowDialog(this);
					if (restoreProgress.Error != null)
					{
						throw restoreProgress.Error;
					}
					MessageBox.Show(LocalizationManager.GetString("RestoreFinished"), LocalizationManager.GetString("Done"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				if (!suppressError)
				{
					MessageBox.Show(LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void inProjectItemsTree_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && removeInProjectButton.Enabled)
			{
				removeInProjectButton_Click(sender, e);
			}
		}

		private void standaloneItemsTree_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && removeStandaloneButton.Enabled)
			{
				removeStandaloneButton_Click(sender, e);
			}
		}

		/// <summary>
		/// Determines whether <paramref name="path"/> resolves to <paramref name="directory"/> or a location below it.
		/// </summary>
		private static bool IsWithinDirectory(string path, string directory)
		{
			string root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Gets the path and all files and folders under it, adding file sizes to <paramref name="size"/>.
		/// </summary>
		private static List<string> GetFiles(string path, ref long size)
		{
			List<string> files = new List<string>();
			files.Add(path);
			if (File.Exists(path))
			{
				size = size + new FileInfo(path).Length;
			}
			else if (Directory.Exists(path))
			{
				foreach (FileSystemInfo info in new DirectoryInfo(path).GetFileSystemInfos())
				{
					files.AddRange(GetFiles(info.FullName, ref size));
				}
			}
			return files;
		}
		#endregion
	}
}
