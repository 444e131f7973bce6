using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using PritaTia.UIlibrary;

namespace EvdaDex
{
    /// <summary>
    /// Displays a simple file copy dialog with path and progress bar
    /// </summary>
    public partial class CopyDialog : Form
    {
        //Copy types
        private bool copyFolder;
        /// <summary>
        /// Exactly one of the four copy-type flags is true, set by the public Copy* method before
        /// ShowDialog.
        /// </summary>
        private bool copyFile;
        private bool copyList;
        private bool copyListToList;
        //Folder to copy and destination folder
        private string source;
        private string destination;
        //The size to copy in bytes
        private Int64 totalSize;
        //The copied size
        private Int64 totalCopiedSize;
        /// <summary>
        /// copiedSize holds the bytes of the current file only, and is reset after each file.
        /// </summary>
        private Int64 copiedSize;
        //List to copy && destination list (for CopyListToList)
        List<string> list = new List<string>();
        List<string> destList = new List<string>();
        //Current file name
        string copiedName;
        string lastCopiedListItem;
        private bool cancelPressed = false;
        private bool createdDir = false;
        private bool folderExisted = false;
        private int copiedListCount = 0;

        private bool deleteAll;

        private string action = "File copy";
        private bool deleteSpecialDestination = false;
        private string specialDestination = "";

        #region ExtDllFunc
        /// <summary>
        /// kernel32.dll CopyFileEx function
        /// </summary>
        /// <remarks>
        /// MSDN for more info on avail. params
        /// </remarks>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern Boolean CopyFileEx(String lpExistingFileName, String lpNewFileName, CopyProgressRoutine lpProgressRoutine, IntPtr lpData, ref Boolean pbCancel, CopyFileFlags dwCopyFlags);
        #endregion ExtDllFunc
        public string SpecialDestination
        {
            get { return specialDestination; }
            set { specialDestination = value; }
        }
      
        public bool DeleteSpecialDestination
        {
            get { return deleteSpecialDestination; }
            set { deleteSpecialDestination = value; }
        }
        /// <summary>
        /// Actions that labels are displayed at application runtime
        /// </summary>        
        public string Action
        {
            get { return action; }
            set { action = value; }
        }

        /// <summary>
        /// Last path copied during a CopyListToList operation
        /// </summary>   
        public string LastCopiedListItem
        {
            get { return lastCopiedListItem; }
        }

        /// <summary>
        /// Copied data destination
        /// </summary>
        public string Destination
        {
            get { return destination; }
        }

        /// <summary>
        /// Source path
        /// </summary>
        public string Source
        {
            get { return source; }
        }

        /// <summary>
        /// Total size to copy in bytes
        /// </summary>
        public Int64 TotalSize
        {
            get { return totalSize; }
        }

        /// <summary>
        /// Copy dialog constructor
        /// </summary>
        public CopyDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the size of the file
        /// </summary>
        /// <param name="filename">File name</param>
        /// <returns>Size in bytes</returns>
        public Int64 GetFileSize(string filename)
        {
            bool first = true;
            // The first attempt runs without a prompt. Later attempts happen only after the user
            // picks Retry.
            while (first || MessageBox.Show(LocalizationManager.GetString("dCopy_AccessDenied", filename), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
            {
                first = false;
                try
                {
                    FileInfo f = new FileInfo(filename);
                    return f.Length;
                }
                catch
                {
                }
            }
            // Setting cancelPressed makes infoWorker_RunWorkerCompleted close the dialog with
            // Cancel, even though DoWork itself returns normally with a partial size.
            cancelPressed = true;
            if (infoWorker.IsBusy)
                infoWorker.CancelAsync();
            return 0;
        }

        /// <summary>
        /// Gets the size of the directory (user can cancel this check)
        /// </summary>
        /// <param name="dirName">Directory</param>
        /// <returns>Size in bytes</returns>
        public Int64 GetDirSize(string dirName)
        {
            //If cancelled do not continue
            if (infoWorker.CancellationPending)
                return 0;
            //The size
            Int64 size = 0;
            //File entries inside current folder
            string[] entries;
            bool first = true;
            // A failure to list the folder prompts for retry. Failures on single files are handled
            // inside GetFileSize.
            while (first || MessageBox.Show(LocalizationManager.GetString("dCopy_AccessDeniedFolder", dirName), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
            {
                first = false;
                try
                {
                    //Retrieve file system entries (files & directories)
                    entries = Directory.GetFileSystemEntries(dirName);
                    //Loop every entry
                    foreach (string entry in entries)
                    {
                        //Stop info search on canceled
                        if (infoWorker.CancellationPending)
                            return 0;
                        //Check if it's a directory
                        if (Directory.Exists(entry))
                            //Get recursive directory size
                            size += GetDirSize(entry);
                        else
                            //Add byte size for each file
                            size += GetFileSize(entry);
                    }

                    //Return computed size
                    return size;
                }
                catch
                {
                }
            }
            cancelPressed = true;
            if (infoWorker.IsBusy)
                infoWorker.CancelAsync();
            return 0;
        }

        /// <summary>
        /// Gets the total size of the file, folder or list to copy
        /// </summary>
        /// <returns>Size in bytes</returns>
        public Int64 GetSize()
        {
            //Total size value
            Int64 total = 0;

            //If copy to see is a file, add only file size
            if (copyFile)
                total += GetFileSize(source);

            //If copy type is folder, add recursive folder size
            if (copyFolder)
                total += GetDirSize(source);

            //If copy number is a file or folder list (or move op. from list to list)
            if (copyList || copyListToList)
                foreach (string entry in list)
                    //Add the item size
                    if (File.Exists(entry))
                        total += GetFileSize(entry);
                    else if (Directory.Exists(entry))
                        total += GetDirSize(entry);
            //Return total size
            return total;
        }

        /// <summary>
        /// Copy file
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="destination">Destination folder path</param>
        public DialogResult CopyFile(string source, string destination)
        {
            // The trailing "\" is needed because DirectCopyFile appends the file name with no
            // separator.
            if (!destination.EndsWith("\\"))
                destination += "\\";
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination);
                // createdDir tells deleteWorker it may remove the whole destination folder on
                // failure or cancel.
                createdDir = true;
            }

            //Set source and destination for current operation
            this.source = source;
            this.destination = destination;
            //This is a copy file operation (not folder or list)
            copyFile = true;
            copyFolder = false;
            copyList = false;
            copyListToList = false;

            //Open dialog
            return ShowDialog();
        }

        /// <summary>
        /// Copy folder
        /// </summary>
        /// <param name="source">Folder to copy</param>
        /// <param name="destination">Destination folder path</param>
        public DialogResult CopyFolder(string source, string destination)
        {
            // A source shorter than four characters is treated as a drive root, "D:" or "D:\". Its
            // entries are copied as a list into a folder named after the volume label. For
            // example, "D:" with "E:\Out" gives "E:\Out\" plus the label.
            if (source.Length < 4)
            {
                if (source.Length == 2)
                    source += @"\";
                return CopyList(new List<string>(Directory.GetFileSystemEntries(source)), Path.Combine(destination, new DriveInfo(source).VolumeLabel));
            }

            if (!destination.EndsWith("\\"))
               destination += "\\";
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination );
                createdDir = true;
            }

            //Set source and destination for current operation
            this.source = source;
            this.destination = destination;
            //This is a copy folder operation (not file or list)
            copyFile = false;
            copyFolder = true;
            copyList = false;
            copyListToList = false;

            //Open dialog
            return ShowDialog();
        }       

        /// <summary>
        /// Copies file or folder in list
        /// </summary>
        /// <param name="list">List to copy</param>
        /// <param name="destination">Destination</param>
        public DialogResult CopyList(List<string> list, string destination)
        {
            //If the ending \ is missing append it
            if (!destination.EndsWith("\\"))
                destination += "\\";
            //If the destination folder doesn't exist create it
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination);
                createdDir = true;
            }

            //Set destination, list and copy options
            this.destination = destination;
            this.list = list;

            //This is a copy list operation (not file or folder)
            copyFile = false;
            copyFolder = false;
            copyList = true;
            copyListToList = false;

            //Open dialog
            return ShowDialog();
        }

        /// <summary>
        /// Copies file or folder from list to another list, dest items are the same index in directory as source ones
        /// </summary>
        /// <param name="list">Source list with items to move</param>
        /// <param name="destList">Destination list with paths for each source item</param>
        /// <param name="deleteAll">True if all destList items will be deleted at failure, false if deletes only last copied destList item</param>
        public DialogResult CopyListToList(List<string> list, List<string> destList,bool deleteAll)
        {
            //Set destination, list and copy options
            this.destList = destList;
            this.list = list;
            //Get delete all option from passed variable
            this.deleteAll = deleteAll;

            //This is a copy list to list operation (not list, file or folder)
            copyFile = false;
            copyFolder = false;
            copyList = false;
            copyListToList = true;

            //Open dialog
            return ShowDialog();
        }

        /// <summary>
        /// Dialog load action
        /// </summary>
        private void CopyDialog_Load(object sender, EventArgs e)
        {
            //Initially information gathering operation is started
            progressBarOne.Style = ProgressBarStyle.Marquee;
            // The total size is unknown until infoWorker finishes, so the bar runs as a marquee
            // meanwhile.
            infoWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Information gathering worker (gathers total copy size)
        /// </summary>
        private void infoWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // totalSize is written on the worker thread and read only after RunWorkerCompleted.
            totalSize = GetSize();
        }

        /// <summary>
        /// After information gathering completed
        /// </summary>
        private void infoWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Raise error if any occured
            if (e.Error != null)
                throw e.Error;

            //If user pressed cancel close the dialog
            if (cancelPressed)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            //Move cancel button and set dialog size depending on copy type (file has only one bar)
            if (copyFile)
            {
                buttonCancel.Top = 54;
                this.Height = 112;
                progressBarAll.Visible = false;
            }
            else
            {
                buttonCancel.Top = 83;
                this.Height = 144;
                progressBarAll.Visible = true;
            }
            progressBarOne.Style = ProgressBarStyle.Continuous;

            //Check enough free space
            string choosenDrive = "";
            if (copyFile || copyFolder || copyList)
            {
                if (destination != "")
                {
                    // Free space is checked only on the drive letter in the first character of the
                    // destination.
                    choosenDrive = destination[0].ToString();
                }
            }
            else
            {
                if (destList.Count > 0)
                {
                    // For list-to-list, only the drive of the first destList entry is checked.
                    if (destList[0].Length > 0)
                        choosenDrive = destList[0][0].ToString();
                }
            }

            // If the drive cannot be read, freeSpace stays 0, so any non-empty copy prompts.
            Int64 freeSpace = 0;
            try
            {
                DriveInfo di = new DriveInfo(choosenDrive);
                freeSpace = di.AvailableFreeSpace;
            }
            catch (Exception)
            {
            }
            // A TotalSize of 0 always passes the check.
            while (freeSpace < TotalSize)
            {
                if (MessageBox.Show(LocalizationManager.GetString("dCopy_NotEnoughSpace", choosenDrive.ToUpper()), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                {
                    try
                    {
                        DriveInfo di = new DriveInfo(choosenDrive);
                        freeSpace = di.AvailableFreeSpace;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
            }

            //Start copy actions
            copyWorker.RunWorkerAsync();
        }

        /// <summary>
        /// After every block copied updates copied file progress bar
        /// </summary>
        private CopyProgressResult CopyProgressRoutine(long TotalFileSize, long TotalBytesTransferred, long StreamSize, long StreamBytesTransferred, uint dwStreamNumber, CopyProgressCallbackReason dwCallbackReason, IntPtr hSourceFile, IntPtr hDestinationFile, IntPtr lpData)
        {
            //Store copied size
            copiedSize = TotalBytesTransferred;
            //Report current file progress (empty files are complete)
            if (TotalFileSize == 0)
                copyWorker.ReportProgress(100);
            else
               copyWorker.ReportProgress((int)((TotalBytesTransferred * 100) / (TotalFileSize)));
               //While copying, user can cancel action
               if (copyWorker.CancellationPending)
                   return CopyProgressResult.PROGRESS_CANCEL;
               return CopyProgressResult.PROGRESS_CONTINUE;
        }

        /// <summary>
        /// Copies file using CopyFileEx DLL function which allows progress bar update
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="destination">Destination folder path</param>
        private unsafe bool DirectCopyFile(string source, string destination)
        {
            copiedName = source;
            bool cancelRequested = false;
            // The "\\?\" prefix goes on the destination only, so Windows skips path normalisation
            // for it. The destination must be an absolute path with backslashes, and the file name
            // is appended with no separator, which is why every caller ends the folder with "\".
            bool success = CopyFileEx(source, @"\\?\" + destination + source.Substring(source.LastIndexOfAny(new char[] { '\\', '/' }) + 1), new CopyProgressRoutine(CopyProgressRoutine), IntPtr.Zero, ref cancelRequested, 0);
            // When the user has cancelled, the callback returned PROGRESS_CANCEL and the failure
            // is expected. It is not retried, and false is returned so the copy loops stop.
            if ((!success) && (!cancelPressed))
            {
                while (!success)
                {
                    // The Win32 error is read straight after the failed CopyFileEx call, because
                    // SetLastError is set on the import.
                    if (MessageBox.Show(LocalizationManager.GetString("dCopy_FileProblem", source) + " " + new Win32Exception(Marshal.GetLastWin32Error()).Message + ".", LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) != DialogResult.Retry)
                        break;
                    success = CopyFileEx(source, @"\\?\" + destination + source.Substring(source.LastIndexOfAny(new char[] { '\\', '/' }) + 1), new CopyProgressRoutine(CopyProgressRoutine), IntPtr.Zero, ref cancelRequested, 0);
                }

                // A declined retry ends the copy as an exception, which
                // copyWorker_RunWorkerCompleted reports before starting cleanup.
                if (!success)
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            //Adds current file size to total copied size
            totalCopiedSize += copiedSize;
            //Resets current copied size
            copiedSize = 0;
            // Attributes such as ReadOnly are cleared on the copy so that deleteWorker's
            // File.Delete can remove it later.
            if (File.Exists(destination + source.Substring(source.LastIndexOfAny(new char[] { '\\', '/' }) + 1)))
                File.SetAttributes(destination + source.Substring(source.LastIndexOfAny(new char[] { '\\', '/' }) + 1), FileAttributes.Normal);
            //Return copy action success
            return success;
        }

        /// <summary>
        /// Copies directory
        /// </summary>
        /// <param name="source">Source path</param>
        /// <param name="destination">Destration path</param>
        public bool DirectCopyDirectory(string source, string destination)
        {
            if (!destination.EndsWith("\\"))
                destination += "\\";
            if (!Directory.Exists(destination))
                Directory.CreateDirectory(destination);

            //Defines copy action success
            bool success = true;
            //Get entries in local directory
            string[] entries = Directory.GetFileSystemEntries(source);
            //For each entry
            foreach (string entry in entries)
            {
                //Call recursive on subdirectories, else copy file
                if (Directory.Exists(entry))
                {
                    // The subfolder is created by the recursive call itself.
                    success = DirectCopyDirectory(entry,destination + Path.GetFileName(entry));
                }
                else
                {
                    // false comes back only after a cancel, because other failures throw.
                    success = DirectCopyFile(entry, destination);
                }
                //If operation is not successful return
                if (!success)
                    return success;
            }
            return success;
        }

        /// <summary>
        /// Copies list of files and folders to common destination directory
        /// </summary>
        /// <param name="list">List to copy</param>
        /// <param name="destination">Destination folder</param>
        public bool DirectCopyList(List<string> list, string destination)
        {
            if (!destination.EndsWith("\\"))
                destination += "\\";
            bool success = true;
            copiedListCount = 0;
            //For each item in list
            foreach (string item in list)
            {
                copiedListCount++;
                //Call recursive if item is directory, else copy file
                if (Directory.Exists(item))
                {
                    Directory.CreateDirectory(destination + Path.GetFileName(item));
                    success = DirectCopyDirectory(item, destination + Path.GetFileName(item));
                }
                else
                    success = DirectCopyFile(item, destination);
                //If operation is not successful return
                if (!success)
                    return success;
            }
            //Return operation success
            return success;
        }

        /// <summary>
        /// Copies list of files and folders to another list, that contains destination paths for each item in source list
        /// </summary>
        /// <param name="list">List to copy</param>
        /// <param name="destList">Destination paths for each item in source list</param>
        private bool DirectCopyListToList(List<string> list, List<string> destList)
        {
            //Add '\' char to the end of paths that do not contain it
            for (int i = 0; i < destList.Count; i++)
                if (!destList[i].EndsWith("\\"))
                    destList[i] = destList[i] + "\\";
            //Copy success
            bool success = true;
            //Counter
            int counter = 0;
            //For each item in source list
            foreach (string item in list)
            {
                //Set last copied list item to later delete it
                lastCopiedListItem = destList[counter];
                //Call recursive if item is a directory, else copy file
                if (Directory.Exists(item))
                {
                    Directory.CreateDirectory(destList[counter] + Path.GetFileName(item));
                    success = DirectCopyDirectory(item, destList[counter] + Path.GetFileName(item));
                }
                else
                    success = DirectCopyFile(item, destList[counter]);
                //Return if copy is not successful
                if (!success)
                    return success;
                //Increase counter
                counter++;
            }
            //Return operation success
            return success;
        }

        /// <summary>
        /// Starts copy actions
        /// </summary>
        private void copyWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //Initial total copied size is 0
            totalCopiedSize = 0;

            //Copy file
            if (copyFile)
                e.Result = DirectCopyFile(source, destination);

            if (copyFolder)
            {
                folderExisted = Directory.Exists(destination + DirName(source));
                e.Result = DirectCopyDirectory(source, destination+DirName(source));
            }

            if (copyList)
                e.Result = DirectCopyList(list, destination);
            if (copyListToList)
                e.Result = DirectCopyListToList(list, destList);
            // A false result with cancelPressed set is reported as a cancellation, not a failure.
            e.Cancel = cancelPressed;
        }

        /// <summary>
        /// Updates progress bars after copying a file
        /// </summary>
        private void copyWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            label.ShowPathText = true;
            label.PathText = copiedName;

            if (TotalSize != 0)
                progressBarAll.Value = (int)Math.Min(progressBarAll.Maximum, ((totalCopiedSize + copiedSize) * 100) / TotalSize);
            progressBarOne.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Display info to user after copy actions completed
        /// </summary>
        private void copyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only a clean run turns this into OK. A failed or cancelled run ends with Cancel once
            // deleteWorker has removed the copied files.
            //Error
            if (e.Error != null)
                MessageBox.Show(LocalizationManager.GetString("dCopy_ActionFailedWithError", action, e.Error.Message), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            //Cancelled by user
            else if (e.Cancelled)
                MessageBox.Show(LocalizationManager.GetString("dCopy_ActionCancelled", action), LocalizationManager.GetString("GeneralCancelTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            //Copy failed
            else if ((bool)e.Result==false)
                MessageBox.Show(LocalizationManager.GetString("dCopy_ActionFailed", action), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            //Succesfully completed
            else
                DialogResult = DialogResult.OK;

            //If error occured or if cancelled delete copied files
            if (DialogResult != DialogResult.OK)
            {
                deleteWorker.RunWorkerAsync();
            }
            else
                this.Close();
        }

        /// <summary>
        /// Sets cancel pressed to true
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The copy stops at the next progress callback, which checks CancellationPending.
            cancelPressed = true;
            if (infoWorker.IsBusy)
                infoWorker.CancelAsync();
            if (copyWorker.IsBusy)
                copyWorker.CancelAsync();
        }

        /// <summary>
        /// Strips the name of a directory from a path name.
        /// </summary>
        /// <param name="s">The path name to process.</param>
        /// <returns>The name of the path name directory.</returns>
        private string DirName(string s)
        {
            // Remove a trailing slash if it exists.
            if (s.EndsWith( @"\"))
                s = s.Substring(0, s.Length-1);

            // Find the index of the last occurrence of either separator character.
            int index = s.LastIndexOfAny(new char[] { '\\', '/' });
            if (index != -1)
                return s.Substring(index + 1);
            else
                return "";
        }

        /// <summary>
        /// Deletes the first file or directory which is right under destination directory
        /// </summary>
        private void deleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //If here file copy was called and copy created a directory, delete it
            if (createdDir)
                if (Directory.Exists(destination))
                    Directory.Delete(destination, true);
            //If here file copy was called, delete copied file
            if (copyFile)
                if (File.Exists(destination + Path.GetFileName(source)))
                    File.Delete(destination + Path.GetFileName(source));
            //If here folder copy was called, delete copied directory
            if (copyFolder && !folderExisted)
                if (Directory.Exists(destination +DirName(source)))
                    Directory.Delete(destination +DirName(source), true);
            //If here list copy was called, delete copied items
            if (copyList)
            {
                int index = 0;
                foreach (string s in list)
                {
                    if (index++ >= copiedListCount)
                        break;
                    // An item may be a file or a folder, so both are checked at delete time.
                    if (File.Exists(destination + Path.GetFileName(s)))
                        File.Delete(destination + Path.GetFileName(s));
                    if (Directory.Exists(destination + DirName(s)))
                        Directory.Delete(destination + DirName(s), true);
                }
            }
            //If here list to list copy was called, delete copied items
            if (copyListToList)
            {
                //If must delete all these must be items at every position in destList at destination os name of items in source list
                if (deleteAll)
                {
                    int index = 0;
                    foreach (string s in list)
                    {
                        if (File.Exists(destList[index] + Path.GetFileName(s)))
                            File.Delete(destList[index] + Path.GetFileName(s));
                        if (Directory.Exists(destList[index] + DirName(s)))
                            Directory.Delete(destList[index] + DirName(s), true);
                        index++;
                    }
                }
                else
                {
                    int index = 0;
                    //Delete last copied item in general folders list
                    foreach (string s in list)
                    {
                        // destList was rewritten in place with trailing backslashes, and
                        // lastCopiedListItem was taken from it afterwards, so the comparison
                        // matches. Every position that shares that folder is cleaned.
                        if (destList[index] == lastCopiedListItem)
                        {
                            if (File.Exists(destList[index] + Path.GetFileName(s)))
                                File.Delete(destList[index] + Path.GetFileName(s));
                            if (Directory.Exists(destList[index] + DirName(s)))
                                Directory.Delete(destList[index] + DirName(s), true);
                        }
                        index++;
                    }
                }
            }
            //Check "Delete special destination" variable
            if (deleteSpecialDestination)
                //Delete special destination
                Directory.Delete(specialDestination, true);
        }

        /// <summary>
        /// Cleanup errors are shown once, with no retry.
        /// </summary>
        private void deleteWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Display error
            if (e.Error != null)
                MessageBox.Show(LocalizationManager.GetString("dCopy_DeleteFailed", e.Error.Message), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// User can close dialog, cancels busy workers
        /// </summary>
        private void CopyDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked while a worker runs. Cancellation is requested, and the dialog
            // ends with Cancel once the workers have finished.
            if (infoWorker.IsBusy || copyWorker.IsBusy)
            {
                cancelPressed = true;
                if (infoWorker.IsBusy)
                    infoWorker.CancelAsync();
                if (copyWorker.IsBusy)
                    copyWorker.CancelAsync();
            }
            e.Cancel = infoWorker.IsBusy || copyWorker.IsBusy || deleteWorker.IsBusy;
        }
    }
}
