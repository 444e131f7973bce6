/*
 * A user control that builds one tab per group in the database's tweak registry, with a checkbox
 * for each registry tweak and a header for each header item, and keeps the project's tweak table
 * in step with those checkboxes. LoadFromDatabase needs database set and builds the tabs;
 * LoadFromProject then pushes stored values into the checkboxes, and each toggle writes back
 * through ReflectCheckbox. Reflect empties the project's registry file and re-adds the registry
 * data of every checked tweak. A checkbox's Tag holds the tweak's short name, the key shared by
 * the table and the registry lookup.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using PritaTia.UIlibrary; 

namespace EvdaDex
{
	/// <summary>
	/// Modul ki tweak-eket kezeli	
	/// </summary>
	public class tweaking_module : UserControl
	{
		private IContainer components;
		private TabControl tabControl1;

		public project_class.Project project;
		public Database.t_database database;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(813, 821);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControl1.TabIndex = 0;
			this.tabControl1.VisibleChanged += new System.EventHandler(this.tabControl1_VisibleChanged);
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tweaking_module
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "tweaking_module";
			this.Size = new System.Drawing.Size(813, 821);
			this.ResumeLayout(false);
		}

		public tweaking_module() {
			InitializeComponent();
		}

		/// <summary>
		/// Walks the control tree depth first, storing each tagged control's state under its Tag;
		/// the exact type test means subclasses of CheckBox are not saved.
		/// </summary>
		public void SaveControl(Control control) {
			if (control.Tag != null) {
				if (control.GetType() == typeof(CheckBox)) {
					project.TweaksHashTable[control.Tag] = ((CheckBox)(control)).Checked;
				}
			}
			foreach (Control c in control.Controls) {
				SaveControl(c);
			}
		}

		public void LoadControl(Control control) {
			if (control.Tag != null) {
				if (control.GetType() == typeof(CheckBox)) {
					CheckBox cb = (CheckBox)(control);
					// If the table yields null for this tag, Convert.ToBoolean gives false, so the
					// box is cleared.
					cb.Checked = Convert.ToBoolean(project.TweaksHashTable[control.Tag]);
				}
			}
			foreach (Control c in control.Controls) {
				LoadControl(c);
			}
		}

		/// <summary>
		/// Ez a metódus beolvassa a tweakregistry-ben lévő konfigurációt és ennek megfelelően cscsinálja a checkboxokat
		/// </summary>
		public void LoadFromDatabase() {
			if (database==null) {
				MessageBox.Show(LocalizationManager.GetString("mTwk_NoDatabase"), LocalizationManager.GetString("GeneralErrorTitle"),MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			// Counts 23-pixel rows within the current tab, for example a checkbox at i = 2 sits at
			// Top 66.
			int i = 0;	
			for (int j = 0; j < database.tweakRegistry.items.Count; j++) {
				if (database.tweakRegistry.items[j].GetType() == typeof(Database.TweakRegistryGroup)) {
					TabPage tp = new TabPage(((Database.TweakRegistryGroup)(database.tweakRegistry.items[j])).Text);
					i = 0;
					tp.UseVisualStyleBackColor = true;
					tabControl1.TabPages.Add(tp);
					// Later checkboxes and headers are added to SelectedTab, so they land on the
					// most recently created group's tab.
					tabControl1.SelectedTab = tp;
					tabControl1.SelectedTab.AutoScroll = true;
					tp.Width = 500;
				}
				if (database.tweakRegistry.items[j].GetType() == typeof(Database.TweakRegistryReg)) {
					CheckBox cb = new CheckBox();
					cb.Text = ((Database.TweakRegistryReg)database.tweakRegistry.items[j]).Text;
					cb.Left = 20;
					cb.Top = i * 23 + 20;
					cb.AutoSize = true;
					cb.Tag = ((Database.TweakRegistryReg)database.tweakRegistry.items[j]).ShortName;
					cb.CheckedChanged += new EventHandler(ReflectCheckbox);
					tabControl1.SelectedTab.Controls.Add(cb);
					i++;
				}
				if (database.tweakRegistry.items[j].GetType() == typeof(Database.TweakRegistryHeader)) {
					Header h = new Header();
					h.Init(((Database.TweakRegistryHeader)database.tweakRegistry.items[j]).Text);
					// A header takes two rows, for example at i = 1 its Top is 54, i ends at 3 and
					// the next checkbox sits at Top 89.
					h.Top = i * 23+31;
					i++;
					h.Left = 20;
					h.Width = 460;
					tabControl1.SelectedTab.Controls.Add(h);
					i++;
				}
			}
			// Anchoring left and right lets each header stretch with its page's width.
			foreach (TabPage tp in tabControl1.Controls) {
				foreach(object obj in tp.Controls) {
					if (obj.GetType() == typeof(Header)) {
						((Header)(obj)).Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
					}
				}
			}
		}

		/// <summary>
		/// Elmenti a checkboxok alapján a registryFile-t.
		/// </summary>
		public void Reflect() {
			//A registry fájlok listáját kiürítjük
			project.registryFile.EmptyRegs();
			foreach (TabPage tp in tabControl1.TabPages) {
				int i = 0;
				for (int j = 0; j < tp.Controls.Count; j++) {
					// i advances in step with j, so the index passed to Add is the control's
					// position within its page.
					if(tp.Controls[i].GetType() == typeof(CheckBox)) {
						CheckBox cb = (CheckBox)tp.Controls[i];
						if (cb.Checked) {
							project.registryFile.Add(i, database.tweakRegistry.GetRegByName((string)cb.Tag).Registry, (string)cb.Tag);
						}
					}
					i++;
				}
			}
		}

		/// <summary>
		/// Also fires when LoadControl sets Checked, writing the same value back.
		/// </summary>
		private void ReflectCheckbox(object sender, EventArgs e) {
			CheckBox me = (CheckBox)sender;
			project.TweaksHashTable[me.Tag] = me.Checked;			
		}

		public void LoadFromProject() {
			LoadControl(this);
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
			tabControl1.TabPages[tabControl1.SelectedIndex].Focus();
		}

		private void tabControl1_VisibleChanged(object sender, EventArgs e) {
			// SelectedIndex is -1 when there are no tabs, so this check keeps the indexer from
			// being called then.
			if (tabControl1.Visible && tabControl1.SelectedIndex >= 0) {
				tabControl1.TabPages[tabControl1.SelectedIndex].Focus();
			}
		}
	}

}
