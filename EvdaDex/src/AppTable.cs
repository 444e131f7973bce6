/*
 * Shows a list of applications and computer-restart markers in a four-column DataGridView, and
 * computes a file's MD5 hash in a small wait dialog. AppTable appends or inserts rows, reorders
 * the selected row by copying it into a new row and deleting the old one, and raises
 * RowDoubleClick when any cell is double-clicked. Restart rows are recognised only by the text
 * "Computer Restart" in column 1, which the move methods use to reapply their grey styling.
 * AppHasher starts a BackgroundWorker when it loads, hashes fileName in 1 MB chunks, offers
 * Retry/Cancel on failure, stores the hex digest in hash and closes itself. The caller must set
 * fileName before showing the dialog and should read hash only after it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using General;
using PritaTia.UIlibrary;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

namespace EvdaDex
{
    /// <summary>
    /// #### AppTable #######################################################
    /// ##
    /// ## This is the user control responsible to create the struct and
    /// ## show the files and folders. A DataGridView is used.
    /// ##
    /// #####################################################################
    /// </summary>
    public class AppTable : UserControl
    {
        /// <summary>
        /// Kept in step with the grid's selection by the SelectedRow setter, RemoveRow and
        /// table_SelectionChanged, with -1 meaning nothing is selected.
        /// </summary>
        int selectedRow = 0;
        /// <summary>
        /// Stays null until a handler is added, which is why table_CellDoubleClick checks it before
        /// invoking.
        /// </summary>
        private EventHandler ar; //To declare for the new event RowDoubleClick

        public string appPath;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView table;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewImageColumn Icons;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppColumn;
        private System.Windows.Forms.DataGridViewImageColumn AppType;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppSize;
        
        #region [[[[[[[[[[[[[[[[BEGIN CODE]]]]]]]]]]]]]]]]
        public AppTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used to get or set the selected row
        /// </summary>
        public int SelectedRow
        {
            // MultiSelect is off and the grid selects full rows, so at most one row is selected
            // and its index is the one returned.
            get { if (table.SelectedRows.Count == 0) { return -1; } else { return table.SelectedRows[0].Index; } }
            set 
            { 
                // Out-of-range values are ignored and the current selection is left unchanged.
                if (value < 0 || value >= table.Rows.Count) return;
                table.Rows[value].Selected = true;
                selectedRow = value;
                // The scroll math assumes every row is 42 px, as AddApp and AddRestart set it, so
                // Height / 42 is the number of visible rows. For example, at the designer height
                // of 398, 398 / 42 = 9 rows.
                if (!table.Rows[value].Displayed)
                {
                    // A hidden row above the view is brought to the top of the view.
                    if (value < table.FirstDisplayedScrollingRowIndex)
                        table.FirstDisplayedScrollingRowIndex = value;
                }
                else if (value + 1 > table.Rows.Count - 1 || !table.Rows[value+1].Displayed)
                    if (value + 1 - table.Height / 42 < 0) table.FirstDisplayedScrollingRowIndex = 0;
                    else table.FirstDisplayedScrollingRowIndex = value + 1 - table.Height / 42;
            }
        }


        /// <summary>
        /// AddApp reads the type images from here by name, so a type of 0 loads "glass1" and a type
        /// of 2 loads "glass3".
        /// </summary>
        ResourceManager resourceManager = new System.Resources.ResourceManager("EvdaDex.ColorDots", System.Reflection.Assembly.GetExecutingAssembly());
        System.ComponentModel.ComponentResourceManager resourceIcons = new System.ComponentModel.ComponentResourceManager(typeof(AppTable));
        /// <summary>
        /// Event fired when a row is double clciked.
        /// </summary>
        public event EventHandler RowDoubleClick
        {
            add
            {
                ar += value;
            }
            remove
            {
                ar -= value;
            }
        }
        /// <summary>
        /// Treats iconData as base64-encoded .ico bytes and converts the icon to a bitmap. A null
        /// string, bad base64 or bytes that are not an icon all land in the catch and yield null,
        /// so AddApp falls back to the shell icon.
        /// </summary>
        private System.Drawing.Image GetIcon(string iconData)
        {
            try
            {
                return new System.Drawing.Icon(new System.IO.MemoryStream(Convert.FromBase64String(iconData))).ToBitmap();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Add an app to this table.
        /// </summary>
        /// <param name="address">The address of the app.</param>
        /// <param name="name">The name to show in the table.</param>
        /// <param name="type">The type of the app.</param>
        /// <param name="size">The size of the app.</param>
        public void AddApp(string address, string name, int type, int size, string hash, string iconData)
        {
            // FileName must be assigned before GetInfo, because the ShellIcon it fills in is the
            // fallback image used below.
            FileIcon fileIconApp = new FileIcon();
            fileIconApp.FileName = address;
            fileIconApp.GetInfo();
            // The division is done on ints before the conversion to float. So 1536 bytes shows "1
            // KB" and anything under 1024 bytes shows "0 KB".
            float Size = size / 1024;
            System.Drawing.Image iconImage = GetIcon(iconData);
            if (iconImage == null) iconImage = fileIconApp.ShellIcon.ToBitmap();
            System.Windows.Forms.DataGridViewRow dgrw = new DataGridViewRow();
            // The row is appended, so Rows.Count - 1 addresses it in the following lines. Its
            // height of 42 overrides the template's 34 and matches the row height assumed by the
            // scroll math.
            table.Rows.Add(dgrw);
            table.Rows[table.Rows.Count - 1].Height = 42;
            table.Rows[table.Rows.Count - 1].Cells[0].Value = iconImage;
            table.Rows[table.Rows.Count - 1].Cells[1].Value = name;
            FileIcon typeFileIcon = new FileIcon();
            // ResourceManager.GetObject returns null for a missing name, which leaves the type
            // cell empty.
            table.Rows[table.Rows.Count - 1].Cells[2].Value = (Image)resourceManager.GetObject("glass" + (type + 1));
            // Column order is fixed by InitializeComponent: 0 icon, 1 name, 2 type image, 3 size
            // text.
            table.Rows[table.Rows.Count - 1].Cells[3].Value = (Size).ToString() + " KB";
        }

        /// <summary>
        /// Add a row to the table to show that PC will be retarted. Do not add too many restarts since the PC will be retarted for each of them (only one is needed).
        /// </summary>
        /// <param name="comment">This will be displayed in the table. Example: 8:08</param>
        public void AddRestart(string comment)
        {
            // The row text "Computer Restart" is the only thing MoveUp and MoveDown use to
            // recognise a restart row. If it changes here, it must change there as well.
            DataGridViewRow dgrw = new DataGridViewRow();
            table.Rows.Add(dgrw);
            table.Rows[table.Rows.Count - 1].Height = 42;
            // Images 0 and 1 come from the imageList stream in the control's resources; image 1 is
            // keyed "empty.ico".
            table.Rows[table.Rows.Count - 1].Cells[0].Value = imageList.Images[0];
            table.Rows[table.Rows.Count - 1].Cells[1].Value = "Computer Restart";
            table.Rows[table.Rows.Count - 1].Cells[1].Style.Font = new Font(table.Font, FontStyle.Regular);
            table.Rows[table.Rows.Count - 1].Cells[2].Value = imageList.Images[1];
            table.Rows[table.Rows.Count - 1].Cells[3].Value = "";
            // The grey 220 background sets restart rows apart from the white rows and from the 250
            // alternating rows. Both move methods must reapply it because they rebuild the row.
            table.Rows[table.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(220, 220, 220);
        }

        /// <summary>
        /// Add a row to the table to show that PC will be retarted.
        /// </summary>
        /// <param name="index">The position where the restart should be placed</param>
        /// <param name="comment">This will be displayed in the table. Example: 8:08</param>
        public void AddRestartAt(int index, string comment)
        {
            // -1, which is what SelectedRow returns with no selection, becomes 0, so the restart
            // is inserted at the top. An index equal to Rows.Count appends it.
            if (index == -1) index = 0;
            DataGridViewRow dgrw = new DataGridViewRow();
            table.Rows.Insert(index, dgrw);
            table.Rows[index].Height = 42;
            table.Rows[index].Cells[0].Value = imageList.Images[0];
            table.Rows[index].Cells[1].Value = "Computer Restart";
            table.Rows[index].Cells[1].Style.Font = new Font(table.Font, FontStyle.Regular);
            table.Rows[index].Cells[2].Value = imageList.Images[1];
            table.Rows[index].Cells[3].Value = "";
            table.Rows[index].DefaultCellStyle.BackColor = Color.FromArgb(220, 220, 220);
        }

        /// <summary>
        /// Removes a row based on its index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            this.table.Rows.RemoveAt(index);
        }

        /// <summary>
        /// Clears all rows from the table
        /// </summary>
        public void Clear()
        {
            // Removing rows can fire SelectionChanged, which resets selectedRow through
            // table_SelectionChanged.
            this.table.Rows.Clear();
        }


        /// <summary>
        /// Move down the selected row.
        /// </summary>
        public void MoveDown()
        {
            // Needs a selected row that is not the last one, as checked by CanDown. A copy is
            // inserted two places below the selected row and the original is then removed. For
            // example, with A(0) B(1) C(2) and A selected: inserting at 2 gives A B copy C, and
            // removing A gives B A C, with the moved row at index 1.
            int oldSelection = table.SelectedRows[0].Index;
            // Inserting below the selection does not change its index, so SelectedRows[0] still
            // points at the original while its cells are copied. Index + 2 may equal Rows.Count,
            // in which case the copy is appended.
            table.Rows.Insert(table.SelectedRows[0].Index + 2, new object[0]);
            table.Rows[table.SelectedRows[0].Index + 2].Height = 42;
            // Only the height, the four cell values and the restart styling are carried over; any
            // other per-row style set elsewhere is lost.
            table.Rows[table.SelectedRows[0].Index + 2].Cells[0].Value = table.SelectedRows[0].Cells[0].Value;
            table.Rows[table.SelectedRows[0].Index + 2].Cells[1].Value = table.SelectedRows[0].Cells[1].Value;
            table.Rows[table.SelectedRows[0].Index + 2].Cells[2].Value = table.SelectedRows[0].Cells[2].Value;
            table.Rows[table.SelectedRows[0].Index + 2].Cells[3].Value = table.SelectedRows[0].Cells[3].Value;
            if ((string)(table.Rows[table.SelectedRows[0].Index + 2].Cells[1].Value) == "Computer Restart")
            {
                table.Rows[table.SelectedRows[0].Index + 2].DefaultCellStyle.BackColor = Color.FromArgb(220, 220, 220);
                table.Rows[table.SelectedRows[0].Index + 2].Cells[1].Style.Font = new Font(table.Font, FontStyle.Regular);
            }
            DataGridViewRow toRemove = table.SelectedRows[0];
            table.Rows.Remove(toRemove);
            // Once the original is removed, the copy sits at oldSelection + 1.
            table.Rows[oldSelection + 1].Selected = true;
            // Same scroll rule as the SelectedRow setter, applied to the row's new position.
            if (oldSelection + 2 > table.Rows.Count - 1 || !table.Rows[oldSelection + 2].Displayed)
                if (oldSelection + 2 - table.Height / 42 < 0) table.FirstDisplayedScrollingRowIndex = 0;
                else table.FirstDisplayedScrollingRowIndex = oldSelection + 2 - table.Height / 42;
        }
        

        /// <summary>
        /// Move up the selected row
        /// </summary>
        public void MoveUp()
        {
            // Needs a selected row with an index above 0, as checked by CanUp. Inserting at index
            // - 1 pushes the original down by one, so SelectedRows[0].Index - 2 is the new row.
            // For example, with A B C and C selected: inserting at 1 gives A copy B C, C is now at
            // 3, and 3 - 2 = 1 is the copy; removing C leaves A C B.
            int oldSelection = table.SelectedRows[0].Index;
            table.Rows.Insert(table.SelectedRows[0].Index - 1, new object[0]);
            table.Rows[table.SelectedRows[0].Index - 2].Height = 42;
            table.Rows[table.SelectedRows[0].Index - 2].Cells[0].Value = table.SelectedRows[0].Cells[0].Value;
            table.Rows[table.SelectedRows[0].Index - 2].Cells[1].Value = table.SelectedRows[0].Cells[1].Value;
            table.Rows[table.SelectedRows[0].Index - 2].Cells[2].Value = table.SelectedRows[0].Cells[2].Value;
            table.Rows[table.SelectedRows[0].Index - 2].Cells[3].Value = table.SelectedRows[0].Cells[3].Value;
            if ((string)(table.Rows[table.SelectedRows[0].Index - 2].Cells[1].Value) == "Computer Restart")
            {
                table.Rows[table.SelectedRows[0].Index - 2].DefaultCellStyle.BackColor = Color.FromArgb(220, 220, 220);
                table.Rows[table.SelectedRows[0].Index - 2].Cells[1].Style.Font = new Font(table.Font, FontStyle.Regular);
            }
            DataGridViewRow toRemove = table.SelectedRows[0];
            table.Rows.Remove(toRemove);
            // The copy ends up at oldSelection - 1, and if it is hidden it is scrolled to the top
            // of the view.
            table.Rows[oldSelection - 1].Selected = true;
            if (!table.Rows[oldSelection - 1].Displayed)
                table.FirstDisplayedScrollingRowIndex = oldSelection - 1;
        }

        /// <summary>
        /// Removes the selected row.
        /// </summary>
        public void RemoveRow()
        {
            // Needs a selection; SelectedRows[0] throws ArgumentOutOfRangeException when there is
            // none. Afterwards selectedRow follows whatever row the grid selects next.
            table.Rows.Remove(table.SelectedRows[0]);
            if (table.SelectedRows.Count != 0)
                selectedRow = table.SelectedRows[0].Index;
            else
                selectedRow = -1;
        }

        /// <summary>
        /// If MoveUp can be called.
        /// </summary>
        /// <returns></returns>
        public bool CanUp()
        {
            // False with no selection or when the first row is selected, which are exactly the
            // cases MoveUp cannot handle.
            if (table.SelectedRows.Count != 0 && table.SelectedRows[0].Index > 0)
                return true;
            return false;
        }

        /// <summary>
        /// If MoveDown can be called.
        /// </summary>
        /// <returns></returns>
        public bool CanDown()
        {
            // False with no selection or when the last row is selected, since MoveDown inserts
            // below the selection.
            if (table.SelectedRows.Count != 0 && table.SelectedRows[0].Index < table.Rows.Count - 1)
                return true;
            return false;
        }

        /// <summary>
        /// If an app can be removed
        /// </summary>
        /// <returns></returns>
        public bool CanRemove()
        {
            // RemoveRow must be called only while this returns true.
            return (table.SelectedRows.Count != 0);
        }

        /// <summary>
        /// Also runs when rows are removed or cleared, because the grid can lose its selection
        /// then.
        /// </summary>
        private void table_SelectionChanged(object sender, EventArgs e)
        {
            //This happens in time of removal
            if (table.SelectedRows.Count != 0)
                selectedRow = table.SelectedRows[0].Index;
            else
                selectedRow = -1;
        }

        /// <summary>
        /// Returns the grid's own row object, so edits made through it appear in the table.
        /// </summary>
        public DataGridViewRow GetRow(int index)
        {
            return table.Rows[index];
        }

        /// <summary>
        /// Fires for a double-click on any cell in any column; the sender is this control rather
        /// than the grid, and no row index is passed. Callers can read SelectedRow to find the row.
        /// </summary>
        private void table_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ar != null) ar(this, new EventArgs());
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table sits at (1,1) and is 2 px smaller than the SteelBlue panel behind it, which
        /// gives a 1 px coloured border. MultiSelect off with FullRowSelect keeps at most one whole
        /// row selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sizeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppTable));
            this.table = new System.Windows.Forms.DataGridView();
            this.Icons = new System.Windows.Forms.DataGridViewImageColumn();
            this.AppColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppType = new System.Windows.Forms.DataGridViewImageColumn();
            this.AppSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.AllowUserToAddRows = false;
            this.table.AllowUserToDeleteRows = false;
            this.table.AllowUserToResizeColumns = false;
            this.table.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.table.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.table.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.table.BackgroundColor = System.Drawing.Color.White;
            this.table.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.table.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.table.ColumnHeadersHeight = 38;
            this.table.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.table.ColumnHeadersVisible = false;
            this.table.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Icons,
            this.AppColumn,
            this.AppType,
            this.AppSize});
            this.table.GridColor = System.Drawing.Color.White;
            this.table.Location = new System.Drawing.Point(1, 1);
            this.table.MultiSelect = false;
            this.table.Name = "table";
            this.table.ReadOnly = true;
            this.table.RowHeadersVisible = false;
            this.table.RowHeadersWidth = 48;
            this.table.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.table.RowTemplate.Height = 34;
            this.table.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.table.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.table.Size = new System.Drawing.Size(583, 398);
            this.table.TabIndex = 16;
            this.table.Text = "dataGridView1";
            this.table.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.table_CellDoubleClick);
            this.table.SelectionChanged += new System.EventHandler(this.table_SelectionChanged);
            // 
            // Icons
            // 
            this.Icons.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Icons.FillWeight = 16.24365F;
            this.Icons.HeaderText = "Icons";
            this.Icons.Name = "Icons";
            this.Icons.ReadOnly = true;
            this.Icons.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Icons.Width = 38;
            // 
            // AppColumn
            // 
            this.AppColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AppColumn.FillWeight = 183.7563F;
            this.AppColumn.HeaderText = "Applications";
            this.AppColumn.Name = "AppColumn";
            this.AppColumn.ReadOnly = true;
            // 
            // AppType
            // 
            this.AppType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AppType.FillWeight = 34F;
            this.AppType.HeaderText = "AppType";
            this.AppType.Name = "AppType";
            this.AppType.ReadOnly = true;
            this.AppType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AppType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.AppType.Width = 34;
            // 
            // AppSize
            // 
            this.AppSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            sizeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.AppSize.DefaultCellStyle = sizeStyle;
            this.AppSize.FillWeight = 50F;
            this.AppSize.HeaderText = "AppSize";
            this.AppSize.Name = "AppSize";
            this.AppSize.ReadOnly = true;
            this.AppSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AppSize.Width = 75;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "empty.ico");
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(585, 400);
            this.panel1.TabIndex = 18;
            // 
            // AppTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.table);
            this.Controls.Add(this.panel1);
            this.Name = "AppTable";
            this.Size = new System.Drawing.Size(585, 400);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// #### AppHasher ######################################################
    /// ##
    /// ## This component calculates the MD5 hash using a background worker.
    /// ##
    /// #####################################################################
    /// </summary>
    
    public class AppHasher : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Runs GetHash off the UI thread so the marquee keeps animating while a large file is
        /// read.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Set the text displayed.
        /// </summary>
        public string LabelText
        {
            // Write-only; the value is shown in the label straight away.
            set
            {
                labelText = value;
                label1.Text = value;
            }
        }

        /// <summary>
        /// Set the header of the dialog.
        /// </summary>
        public string HeaderText
        {
            // Write-only; the value becomes the dialog's title.
            set
            {
                headerText = value;
                this.Text = value;
            }
        }

        /// <summary>
        /// The file to get the MD5 hash of
        /// </summary>
        public string fileName;

        /// <summary>
        /// The hash resulted from the calculation.
        /// </summary>
        public string hash;

        private string headerText;
        private string labelText;
        #region [[[[[[[[[[[[[[[[BEGIN CODE]]]]]]]]]]]]]]]]
        public AppHasher()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hashes the string's UTF-16 little-endian bytes rather than a file, formatting each
        /// digest byte as two lowercase hex digits (0x0a becomes "0a").
        /// </summary>
        private string Md5(string plainText)
        {
            System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
            byte[] unencryptedBytes = encoding.GetBytes(plainText);
            System.Security.Cryptography.MD5CryptoServiceProvider cryptographicService = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] encryptedBytes = cryptographicService.ComputeHash(unencryptedBytes);
            string result = "";
            foreach (byte b in encryptedBytes)
                result += string.Format("{0:x2}", b);
            return result;
        }

        /// <summary>
        /// Find out the MD5 hash on the local computer
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string GetMd5Hash(string filename)
        {
            // Opens the file read-only while letting other readers share it. Missing-file and
            // access errors propagate to the caller, which is GetHash.
            string result = "";
            using (var stream = System.IO.File.Open(filename, System.IO.FileMode.Open,System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                using (var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
                {
                    // Bytes are written through the hash transform into Stream.Null, so only the
                    // digest accumulates and no copy of the file is kept.
                    using (var cryptoStream = new System.Security.Cryptography.CryptoStream(System.IO.Stream.Null, md5, System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        var buffer = new byte[1024 * 1024];
                        int read;
                        do
                        {
                            // The loop ends after the first read shorter than the 1 MB buffer. A
                            // 2.5 MB file is read as 1 MB, 1 MB and 0.5 MB; a file of exactly 1 MB
                            // ends with a read of 0 bytes.
                            read = stream.Read(buffer, 0, buffer.Length);
                            cryptoStream.Write(buffer, 0, read);
                        } while (buffer.Length == read);
                    }
                    // md5.Hash is read only after the CryptoStream has been disposed, because
                    // disposing it flushes the final block and completes the digest. The result is
                    // 32 lowercase hex characters.
                    foreach (var i in md5.Hash)
                        result += string.Format("{0:x2}", i);
                }
            }
            return result;
        }

        /// <summary>
        /// Get the MD5 hash, an access denied dialog can show
        /// </summary>
        public void GetHash()
        {
            // Any exception shows a localized Retry/Cancel box. Retry hashes the file again, and
            // Cancel leaves hash as an empty string and ends the loop.
            bool tasKSuccessful = false;
            do
            {
                try
                {
                    hash = GetMd5Hash(fileName);
                    tasKSuccessful = true;
                }
                catch
                {
                    if (MessageBox.Show(LocalizationManager.GetString("dAppHasher_AccessDenied", fileName), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                    {
                        tasKSuccessful = true;
                        hash = "";
                    }
                }
            }
            while (!tasKSuccessful);
            return;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the result is left in the hash field, not in e.Result.
            GetHash();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. An exception from DoWork is rethrown here;
        /// otherwise the dialog closes, which returns control to whoever showed it.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) throw e.Error; //In case we get any error
            this.Close();
        }

        private void AppHasher_Load(object sender, EventArgs e)
        {
            // Hashing starts as soon as the form loads, so fileName must already be set.
            backgroundWorker1.RunWorkerAsync();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The progress bar uses the marquee style because no progress is reported. With no control
        /// box, the dialog closes only when the worker completes.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 30);
            this.progressBar.MarqueeAnimationSpeed = 20;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(268, 23);
            this.progressBar.Step = 20;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            this.progressBar.Value = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(78, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Identifying, please wait...";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // AppHasher
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 66);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppHasher";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Identification";
            this.Load += new System.EventHandler(this.AppHasher_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
