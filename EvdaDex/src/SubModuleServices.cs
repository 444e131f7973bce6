/*
 * Shows a grid of Windows services and lets the user change each one's status and startup mode,
 * keeping the changes in the project's service lists. The ModuleWinConfig setter supplies the
 * project, database and settings, so it must be set before the Load event, because UpdateTable
 * dereferences project and database. UpdateTable chooses the Pro or Home edition by comparing
 * ProductType with "PROF". It merges the database list for that edition with the project's saved
 * entries, stores the result back in the project, and adds one grid row per entry in the same
 * order. The click and cursor handlers rely on that order, because they index the project list
 * with the grid's RowIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using project_class;
using SettingsClass;
using Database;
using System.Resources;
using PritaTia.UIlibrary;

namespace EvdaDex
{
    public partial class SubModuleServices : UserControl
    {
        private Project project;
        private Database.t_database database;
        private Settings settings;
        private winconfig_module moduleWinConfig = null;

        public SubModuleServices()
        {
            InitializeComponent();
        }
        public winconfig_module ModuleWinConfig
        {
            get
            {
                return moduleWinConfig;
            }
            set
            {
                moduleWinConfig = value;
                // Caches the module's shared objects on every assignment; assigning null throws at
                // this dereference.
                project = moduleWinConfig.Project;
                database = moduleWinConfig.database;
                settings = moduleWinConfig.settings;
            }
        }

        /// <summary>
        /// Reads embedded images from the "EvdaDex.ColorDots" resources of this assembly;
        /// AddService looks up the "info" image here for each row.
        /// </summary>
        private ResourceManager resourceManager = new ResourceManager("EvdaDex.ColorDots", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Copies eight properties into a new Service, so later assignments to the copy's
        /// properties leave the source object unchanged.
        /// </summary>
        internal static Service GetCopy(Service s)
        {
            Service copy=new Service();
            copy.Critical = s.Critical;
            copy.Description = s.Description;
            copy.Name = s.Name;
            copy.Property = s.Property;
            copy.StartUp = s.StartUp;
            copy.StartUpEditable = s.StartUpEditable;
            copy.Status = s.Status;
            copy.StatusEditable = s.StatusEditable;
            return copy;
        }

        public void UpdateTable()
        {
            table.Rows.Clear();
            ArrayList services=new ArrayList();
            // Only the exact string "PROF" selects the Pro lists; any other product type,
            // including null, uses the Home lists.
            bool pro = (project.windowsInformation.ProductType == "PROF");
            if (pro)
                services = database.serviceInfos.servicesPro;
            else
                services = database.serviceInfos.servicesHome;

            // Walks the database list in order and builds the new project list. A non-critical
            // service takes the saved project entry with the same name. A critical one always
            // takes the database entry. Example: database [A, B(critical)] and project [A manual,
            // B disabled, X] gives [A manual, B as in database]. X is dropped because only names
            // present in the database are looked up.
            ArrayList servicesPlus=new ArrayList();
            for (int i = 0; i < services.Count; i++)
            {
                Service s = (Service)services[i];
                bool add = true;
                // Check if it is in the project
                if (pro)
                {
                    foreach (Service j in project.serviceData.servicesPro)
                    {
                        if ((j.Name == s.Name) && (!s.Critical))
                        {
                            servicesPlus.Add(GetCopy(j));
                            ((Service)servicesPlus[servicesPlus.Count-1]).StartUpEditable = s.StartUpEditable;
                            ((Service)servicesPlus[servicesPlus.Count-1]).StatusEditable = s.StatusEditable;
                            add = false;
                        }
                    }
                }
                else
                {
                    foreach (Service j in project.serviceData.servicesHome)
                    {
                        if ((j.Name == s.Name) && (!s.Critical))
                        {
                            servicesPlus.Add(GetCopy(j));
                            ((Service)servicesPlus[servicesPlus.Count-1]).StartUpEditable = s.StartUpEditable;
                            ((Service)servicesPlus[servicesPlus.Count-1]).StatusEditable = s.StatusEditable;
                            add = false;
                        }
                    }
                }
                // No matching saved entry, or the service is critical, so a copy of the database
                // entry is used.
                if(add)
                    servicesPlus.Add(GetCopy(s));
            }
            // Replacing the project list keeps its indices aligned with grid rows; the handlers
            // below depend on that.
            if (pro)
            {
                project.serviceData.servicesPro = servicesPlus;
            }
            else
            {
                project.serviceData.servicesHome = servicesPlus;
            }
            foreach (Service s in servicesPlus)
            {
                AddService(s.Name, s.Status, s.StartUp, s.Critical, s.StatusEditable, s.StartUpEditable);
            }
        }

        /// <summary>
        /// Appends one grid row. Red text (240,50,50) marks a whole row as critical, or marks a
        /// single status or startup cell as not editable. A status of "stopped" is shown as an
        /// empty cell, so only other statuses show text.
        /// </summary>
        private void AddService(string name, string status, string startUp,bool critical,bool statusEditable,bool startUpEditable)
        {
            Image info = (Image)resourceManager.GetObject("info");
            DataGridViewRow append = new DataGridViewRow();
            if (critical)
            {
                append.DefaultCellStyle.ForeColor = Color.FromArgb(240,50,50);
            }
            if (status == "stopped")
            {
                status = "";
            }
            table.Rows.Add(append);
            // The 28-pixel height overrides the template's 34 and matches the row step used to
            // place the info tooltip in table_CellClick.
            table.Rows[table.Rows.Count - 1].Height = 28;
            table.Rows[table.Rows.Count - 1].Cells[0].Value = info;
            table.Rows[table.Rows.Count - 1].Cells[1].Value = name;
            table.Rows[table.Rows.Count - 1].Cells[2].Value = status;
            if (!statusEditable)
            {
                table.Rows[table.Rows.Count - 1].Cells[2].Style.ForeColor = Color.FromArgb(240, 50, 50);
            }
            table.Rows[table.Rows.Count-1].Cells[3].Value = startUp;
            if (!startUpEditable)
            {
                table.Rows[table.Rows.Count - 1].Cells[3].Style.ForeColor = Color.FromArgb(240, 50, 50);
            }
        }

        /// <summary>
        /// Fills the grid when the control first loads.
        /// </summary>
        private void SubModuleServices_Load(object sender, EventArgs e)
        {
            UpdateTable();
        }
        /// <summary>
        /// Wraps text greedily at single spaces. A word joins the current row while row length +
        /// word length + 1 &lt; 70; otherwise the row is flushed with "\n". Example: with a
        /// 65-character row, a 5-letter word gives 65+5+1=71, so it starts a new line. A word
        /// longer than the limit is never split. Each word keeps one trailing space.
        /// </summary>
        private string ToMultiLine(string s)
        {
            // split text
            string Return = "";
            string NextWord = "";
            string Row = "";
            while (s != "")
            {
                if (s.IndexOf(" ") == -1)
                {
                    NextWord = s;
                    s = "";
                }
                else
                {
                    NextWord = s.Substring(0, s.IndexOf(" "));
                    s = s.Remove(0, (NextWord.Length + 1));
                }
                if ((Row.Length + NextWord.Length + 1) < 70)
                {
                    Row = Row + NextWord + " ";
                }
                else
                {
                    // append row
                    Return = Return + Row + "\n";
                    Row = "";
                    Row = NextWord + " ";
                    
                }
            }
            Return += Row;
            return Return;
        }
        /// <summary>
        /// Handle click on table
        /// </summary>
        private void table_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 for the row or the column and are ignored.
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1))
                return;
            // The info column shows the description. Control then falls through to the edit
            // checks, which act only on columns 2 and 3.
            if (e.ColumnIndex == 0)
            {
                // Info Row selected
                toolTip.IsBalloon = false;
                toolTip.ToolTipIcon = ToolTipIcon.Info;
                toolTip.ToolTipTitle = LocalizationManager.GetString("smSrv_ServiceInfo");
                try
                {
                    if (project.windowsInformation.ProductType == "PROF")
                    {
                        // The tooltip's Y offset is (clicked row - first visible row + 1) * 28;
                        // for example, row 5 with row 3 at the top gives 84 pixels. It stays for
                        // 10000 ms. Any exception while building or showing it is swallowed, so no
                        // tooltip appears.
                        toolTip.Show(ToMultiLine(((Service)project.serviceData.servicesPro[e.RowIndex]).Description), this, 0, (e.RowIndex - (int)(table.FirstDisplayedCell.RowIndex) + 1) * 28, 10000);
                    }
                    else
                    {
                        toolTip.Show(ToMultiLine(((Service)project.serviceData.servicesHome[e.RowIndex]).Description), this, 0, (e.RowIndex - (int)(table.FirstDisplayedCell.RowIndex) + 1) * 28, 10000);
                    }
                }
                catch { }
            }
            ArrayList services;
            if (project.windowsInformation.ProductType == "PROF")
            {
                services = project.serviceData.servicesPro;
            }
            else
            {
                services = project.serviceData.servicesHome;
            }
            // Critical services ignore all edits.
            if (!((Service)services[e.RowIndex]).Critical)
            {
                // Status toggles only when it is editable and startup is not "disabled". "stopped"
                // becomes "started", and any other value becomes "stopped".
                if ((e.ColumnIndex == 2) && (((Service)services[e.RowIndex]).StatusEditable) && (((Service)services[e.RowIndex]).StartUp != "disabled"))
                {
                    if (((Service)services[e.RowIndex]).Status == "stopped")
                    {
                        ((Service)services[e.RowIndex]).Status = "started";
                        table.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =LocalizationManager.GetString("smSrv_started");
                    }
                    else
                    {
                        ((Service)services[e.RowIndex]).Status = "stopped";
                        table.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                    }
                }
                // Startup cycles automatic, manual, disabled, automatic; any other value becomes
                // "automatic". The grid cell gets the localized text while the model keeps the raw
                // keyword.
                if ((e.ColumnIndex == 3) && (((Service)services[e.RowIndex]).StartUpEditable))
                {
                    if (((Service)services[e.RowIndex]).StartUp == "automatic")
                    {
                        ((Service)services[e.RowIndex]).StartUp = "manual";
                        table.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = LocalizationManager.GetString("smSrv_manual");
                    }
                    else if (((Service)services[e.RowIndex]).StartUp == "manual")
                    {
                        ((Service)services[e.RowIndex]).StartUp = "disabled";
                        // A disabled service cannot run, so its status is forced to "stopped" and
                        // the status cell is cleared.
                        table.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = LocalizationManager.GetString("smSrv_disabled");
                        ((Service)services[e.RowIndex]).Status = "stopped";
                        table.Rows[e.RowIndex].Cells[2].Value = "";
                    }
                    else
                    {
                        ((Service)services[e.RowIndex]).StartUp = "automatic";
                        table.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = LocalizationManager.GetString("smSrv_automatic");
                    }
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor over exactly the cells the click handler acts on. These are the info
        /// column, an editable status cell when startup is not disabled, or an editable startup
        /// cell, and only on non-critical rows. Because &amp;&amp; binds tighter than ||, the
        /// column 2 and column 3 tests are two alternatives under the critical check.
        /// </summary>
        private void table_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == -1) || (e.RowIndex == -1))
                return;
            ArrayList services;
            if (project.windowsInformation.ProductType == "PROF")
            {
                services = project.serviceData.servicesPro;
            }
            else
            {
                services = project.serviceData.servicesHome;
            }
            if ((e.ColumnIndex == 0) || (!((Service)services[e.RowIndex]).Critical && ((e.ColumnIndex == 2) && ((Service)services[e.RowIndex]).StatusEditable && (((Service)services[e.RowIndex]).StartUp != "disabled") || ((e.ColumnIndex == 3) && ((Service)services[e.RowIndex]).StartUpEditable))))
            {
                table.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Applies the same test as table_CellMouseEnter to restore the arrow cursor when leaving a
        /// cell the hand cursor was set for.
        /// </summary>
        private void table_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == -1) || (e.RowIndex == -1))
                return;
            ArrayList services;
            if (project.windowsInformation.ProductType == "PROF")
            {
                services = project.serviceData.servicesPro;
            }
            else
            {
                services = project.serviceData.servicesHome;
            }
            if ((e.ColumnIndex == 0) || (!((Service)services[e.RowIndex]).Critical  && ((e.ColumnIndex == 2) && ((Service)services[e.RowIndex]).StatusEditable && (((Service)services[e.RowIndex]).StartUp != "disabled") || ((e.ColumnIndex == 3) && ((Service)services[e.RowIndex]).StartUpEditable)) ))
            {
                table.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Discards all saved edits for both editions and refills both project lists with fresh
        /// database copies, without the name merging done by UpdateTable. Only the current edition
        /// is then shown.
        /// </summary>
        private void buttonDefaults_Click(object sender, EventArgs e)
        {
            table.Rows.Clear();
            project.serviceData.servicesHome.Clear();
            foreach(Service s in database.serviceInfos.servicesHome)
            {
                project.serviceData.servicesHome.Add(GetCopy(s));
            }
            project.serviceData.servicesPro.Clear();
            foreach (Service s in database.serviceInfos.servicesPro)
            {
                project.serviceData.servicesPro.Add(GetCopy(s));
            }
            {
                // The lists were rebuilt in database order, so grid rows again line up with list
                // indices.
                bool pro = project.windowsInformation.ProductType == "PROF";
                ArrayList services;
                if (pro)
                {
                    services = project.serviceData.servicesPro;
                }
                else
                {
                    services = project.serviceData.servicesHome;
                }
                foreach (Service s in services)
                {
                    AddService(s.Name, s.Status, s.StartUp, s.Critical, s.StatusEditable, s.StartUpEditable);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
