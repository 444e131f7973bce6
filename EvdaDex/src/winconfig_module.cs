using System;
using System.Collections;
using System.Windows.Forms;
using PritaTia.UIlibrary;

namespace EvdaDex
{
	/// <summary>
	/// Module of the Windows settings: one tab per SubModule* page. The pages report their options
	/// through Check, which records them in project.configRegistryFile.
	/// </summary>
	public class winconfig_module : UserControl
	{
		private TabControl tabControl1;

		private project_class.Project project;
		public Database.t_database database;
		public SettingsClass.Settings settings;

		private SubModuleDisplay subModuleDisplay;
		private SubModuleAppearance subModuleAppearance;
		private SubModuleStartMenu subModuleStartMenu;
		private SubModuleFolderOptions subModuleFolderOptions;
		private SubModuleInternet subModuleInternet;
		private SubModuleSecurity subModuleSecurity;
		private SubModuleFirewall subModuleFirewall;
		private SubModuleWindowsUpdate subModuleWindowsUpdate;
		private SubModuleSystemRestore subModuleSystemRestore;
		private SubModuleRemote subModuleRemote;
		private SubModuleLogon subModuleLogon;
		private SubModuleOfflineFiles subModuleOfflineFiles;
		private SubModulePower subModulePower;
		private SubModuleServices subModuleServices;
		// Null until LoadModule or LoadFromProject creates the pages.
		private UserControl[] pages;

		private void InitializeComponent() {
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.TabIndex = 0;
			// 
			// winconfig_module
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "winconfig_module";
			this.Size = new System.Drawing.Size(813, 821);
			this.ResumeLayout(false);
		}

		public winconfig_module() {
			InitializeComponent();
		}

		public project_class.Project Project {
			get { return project; }
			set {
				project = value;
				// The pages keep the project they got in their ModuleWinConfig setter.
				if (pages != null) {
					SetModule();
					subModuleServices.UpdateTable();
				}
			}
		}

		private void SetModule() {
			subModuleDisplay.ModuleWinConfig = this;
			subModuleAppearance.ModuleWinConfig = this;
			subModuleStartMenu.ModuleWinConfig = this;
			subModuleFolderOptions.ModuleWinConfig = this;
			subModuleInternet.ModuleWinConfig = this;
			subModuleSecurity.ModuleWinConfig = this;
			subModuleFirewall.ModuleWinConfig = this;
			subModuleWindowsUpdate.ModuleWinConfig = this;
			subModuleSystemRestore.ModuleWinConfig = this;
			subModuleRemote.ModuleWinConfig = this;
			subModuleLogon.ModuleWinConfig = this;
			subModuleOfflineFiles.ModuleWinConfig = this;
			subModulePower.ModuleWinConfig = this;
			subModuleServices.ModuleWinConfig = this;
		}

		/// <summary>
		/// New pages in their default state. The pages write only on a change, so restoring a
		/// project into fresh pages records exactly its non-default options again.
		/// </summary>
		private void CreatePages() {
			foreach (TabPage tp in new ArrayList(tabControl1.TabPages)) {
				tp.Dispose();
			}
			tabControl1.TabPages.Clear();
			subModuleDisplay = new SubModuleDisplay();
			subModuleAppearance = new SubModuleAppearance();
			subModuleStartMenu = new SubModuleStartMenu();
			subModuleFolderOptions = new SubModuleFolderOptions();
			subModuleInternet = new SubModuleInternet();
			subModuleSecurity = new SubModuleSecurity();
			subModuleFirewall = new SubModuleFirewall();
			subModuleWindowsUpdate = new SubModuleWindowsUpdate();
			subModuleSystemRestore = new SubModuleSystemRestore();
			subModuleRemote = new SubModuleRemote();
			subModuleLogon = new SubModuleLogon();
			subModuleOfflineFiles = new SubModuleOfflineFiles();
			subModulePower = new SubModulePower();
			subModuleServices = new SubModuleServices();
			subModuleOfflineFiles.subModuleLogon = subModuleLogon;
			pages = new UserControl[] { subModuleDisplay, subModuleAppearance, subModuleStartMenu, subModuleFolderOptions,
				subModuleInternet, subModuleSecurity, subModuleFirewall, subModuleWindowsUpdate, subModuleSystemRestore,
				subModuleRemote, subModuleLogon, subModuleOfflineFiles, subModulePower, subModuleServices };
			SetModule();
			foreach (UserControl page in pages) {
				TabPage tp = new TabPage(LocalizationManager.GetString("mWcf_" + page.GetType().Name));
				tp.AutoScroll = true;
				tp.UseVisualStyleBackColor = true;
				tp.Controls.Add(page);
				tabControl1.TabPages.Add(tp);
			}
			// Selects the first scheme and writes its presets, before any saved state is restored.
			if (!subModulePower.Loaded) {
				subModulePower.InitializeModule();
			}
		}

		private void LoadExtras() {
			subModuleServices.UpdateTable();
			subModuleDisplay.LoadExtras();
			subModuleInternet.LoadExtras();
			// Last, so that the active start menu style's values win.
			subModuleStartMenu.LoadExtras();
		}

		/// <summary>
		/// Called each time the screen is opened: creates the pages the first time and refreshes
		/// the services table, whose edition may have changed meanwhile.
		/// </summary>
		public void LoadModule() {
			if (pages == null) {
				CreatePages();
				LoadExtras();
			} else {
				subModuleServices.UpdateTable();
			}
		}

		public void SaveToProject() {
			if (pages != null) {
				SaveControl(this);
			}
		}

		public void LoadFromProject() {
			CreatePages();
			LoadControl(this);
			LoadExtras();
		}

		/// <summary>
		/// Records the sender's option: the database's ConfigRegistry entry named by its Tag goes
		/// into the project's configRegistryFile. Tags starting with S are screen-only settings.
		/// </summary>
		public void Check(object sender, EventArgs e) {
			string id = ((Control)sender).Tag.ToString();
			if (id.StartsWith("S")) {
				return;
			}
			Database.Registry reg = database.configRegistry.FindByID(id);
			if (sender is NumericUpDown || sender is TrackBar) {
				// The value replaces the eight hex digits of the entry's dword.
				int value = sender is TrackBar ? ((TrackBar)sender).Value : (int)((NumericUpDown)sender).Value;
				int i = reg.TrueReg.IndexOf(':') + 1;
				project.configRegistryFile.ProcessRegular(reg.Id, reg.TrueReg.Substring(0, i) + value.ToString("x8") + reg.TrueReg.Substring(i + 8));
				return;
			}
			// A radio is kept under its own full tag, like a checkbox.
			bool on = sender is CheckBox ? ((CheckBox)sender).Checked : ((RadioButton)sender).Checked;
			if (reg.Type == "regular") {
				project.configRegistryFile.ProcessRegular(reg.Id, on ? reg.TrueReg : reg.FalseReg);
			} else {
				project.configRegistryFile.ProcessBitBastard("BB" + reg.BbIndex, reg.CypherIndex, reg.PropertyIndex, reg.OriginalReg, on);
			}
		}

		public void SaveControl(Control control) {
			if (control.Tag != null) {
				object value = null;
				if (control is CheckBox) value = ((CheckBox)control).Checked;
				else if (control is RadioButton) value = ((RadioButton)control).Checked;
				else if (control is ComboBox) value = ((ComboBox)control).SelectedIndex;
				else if (control is NumericUpDown) value = ((NumericUpDown)control).Value;
				else if (control is TrackBar) value = ((TrackBar)control).Value;
				else if (control is TextBox) value = ((TextBox)control).Text;
				if (value != null) {
					project.WinConfigHashTable[control.Tag.ToString()] = value;
				}
			}
			foreach (Control c in control.Controls) {
				SaveControl(c);
			}
		}

		public void LoadControl(Control control) {
			if (control.Tag != null && project.WinConfigHashTable.ContainsKey(control.Tag.ToString())) {
				// Setting a value fires the page's handler, which records the option again.
				object value = project.WinConfigHashTable[control.Tag.ToString()];
				if (control is CheckBox) ((CheckBox)control).Checked = (bool)value;
				else if (control is RadioButton) ((RadioButton)control).Checked = (bool)value;
				else if (control is ComboBox) ((ComboBox)control).SelectedIndex = (int)value;
				else if (control is NumericUpDown) ((NumericUpDown)control).Value = (decimal)value;
				else if (control is TrackBar) ((TrackBar)control).Value = (int)value;
				else if (control is TextBox) ((TextBox)control).Text = (string)value;
			}
			foreach (Control c in control.Controls) {
				LoadControl(c);
			}
		}
	}
}

// Namespaces the pages import but take nothing from (SubModulePower, SubModuleWindowsUpdate).
namespace EvdaDex.Modules { }
namespace PritaTia.AuthenticationLib { }
namespace PritaTia.Utility { }
