using System.Drawing;
using System.Windows.Forms;
using AxMCDBURNERCONLib;
namespace EvdaDex
{
    public partial class BuildModule
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed;  otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelSource = new Label();
            this.textSource = new TextBox();
            this.buttonSourceFolder = new Button();
            this.buttonSourceIso = new Button();
            this.labelLabel = new Label();
            this.textLabel = new TextBox();
            this.labelBootImage = new Label();
            this.textBootImage = new TextBox();
            this.buttonBootImage = new Button();
            this.radioImage = new RadioButton();
            this.textIsoFile = new TextBox();
            this.buttonIsoFile = new Button();
            this.radioDisc = new RadioButton();
            this.comboDrive = new ComboBox();
            this.buttonStart = new Button();
            this.labelStatus = new Label();
            this.burner = new AxMCDBurner();
            ((System.ComponentModel.ISupportInitialize)(this.burner)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSource
            // 
            this.labelSource.Location = new Point(12, 15);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new Size(100, 20);
            this.labelSource.Text = "Source:";
            // 
            // textSource
            // 
            this.textSource.Location = new Point(120, 12);
            this.textSource.Name = "textSource";
            this.textSource.Size = new Size(300, 20);
            this.textSource.TabIndex = 0;
            // 
            // buttonSourceFolder
            // 
            this.buttonSourceFolder.Location = new Point(426, 10);
            this.buttonSourceFolder.Name = "buttonSourceFolder";
            this.buttonSourceFolder.Size = new Size(75, 23);
            this.buttonSourceFolder.TabIndex = 1;
            this.buttonSourceFolder.Text = "Folder...";
            this.buttonSourceFolder.Click += new System.EventHandler(this.buttonSourceFolder_Click);
            // 
            // buttonSourceIso
            // 
            this.buttonSourceIso.Location = new Point(507, 10);
            this.buttonSourceIso.Name = "buttonSourceIso";
            this.buttonSourceIso.Size = new Size(75, 23);
            this.buttonSourceIso.TabIndex = 2;
            this.buttonSourceIso.Text = "ISO...";
            this.buttonSourceIso.Click += new System.EventHandler(this.buttonSourceIso_Click);
            // 
            // labelLabel
            // 
            this.labelLabel.Location = new Point(12, 45);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new Size(100, 20);
            this.labelLabel.Text = "Volume label:";
            // 
            // textLabel
            // 
            this.textLabel.Location = new Point(120, 42);
            this.textLabel.MaxLength = 32;
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new Size(200, 20);
            this.textLabel.TabIndex = 3;
            // 
            // labelBootImage
            // 
            this.labelBootImage.Location = new Point(12, 75);
            this.labelBootImage.Name = "labelBootImage";
            this.labelBootImage.Size = new Size(100, 20);
            this.labelBootImage.Text = "Boot image:";
            // 
            // textBootImage
            // 
            this.textBootImage.Location = new Point(120, 72);
            this.textBootImage.Name = "textBootImage";
            this.textBootImage.Size = new Size(300, 20);
            this.textBootImage.TabIndex = 4;
            // 
            // buttonBootImage
            // 
            this.buttonBootImage.Location = new Point(426, 70);
            this.buttonBootImage.Name = "buttonBootImage";
            this.buttonBootImage.Size = new Size(75, 23);
            this.buttonBootImage.TabIndex = 5;
            this.buttonBootImage.Text = "Browse...";
            this.buttonBootImage.Click += new System.EventHandler(this.buttonBootImage_Click);
            // 
            // radioImage
            // 
            this.radioImage.Checked = true;
            this.radioImage.Location = new Point(12, 105);
            this.radioImage.Name = "radioImage";
            this.radioImage.Size = new Size(100, 20);
            this.radioImage.TabIndex = 6;
            this.radioImage.Text = "ISO image:";
            // 
            // textIsoFile
            // 
            this.textIsoFile.Location = new Point(120, 105);
            this.textIsoFile.Name = "textIsoFile";
            this.textIsoFile.Size = new Size(300, 20);
            this.textIsoFile.TabIndex = 7;
            // 
            // buttonIsoFile
            // 
            this.buttonIsoFile.Location = new Point(426, 103);
            this.buttonIsoFile.Name = "buttonIsoFile";
            this.buttonIsoFile.Size = new Size(75, 23);
            this.buttonIsoFile.TabIndex = 8;
            this.buttonIsoFile.Text = "Browse...";
            this.buttonIsoFile.Click += new System.EventHandler(this.buttonIsoFile_Click);
            // 
            // radioDisc
            // 
            this.radioDisc.Location = new Point(12, 135);
            this.radioDisc.Name = "radioDisc";
            this.radioDisc.Size = new Size(100, 20);
            this.radioDisc.TabIndex = 9;
            this.radioDisc.Text = "Burn to:";
            // 
            // comboDrive
            // 
            this.comboDrive.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDrive.Location = new Point(120, 135);
            this.comboDrive.Name = "comboDrive";
            this.comboDrive.Size = new Size(300, 21);
            this.comboDrive.TabIndex = 10;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new Point(120, 170);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new Size(100, 27);
            this.buttonStart.TabIndex = 11;
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new Point(12, 210);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(570, 40);
            // 
            // burner
            // 
            this.burner.Enabled = true;
            this.burner.Location = new Point(540, 170);
            this.burner.Name = "burner";
            this.burner.Size = new Size(32, 32);
            this.burner.TabIndex = 12;
            this.burner.OnWriteDone += new _DMCDBurnerEvents_OnWriteDoneEventHandler(this.burner_OnWriteDone);
            // 
            // BuildModule
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.labelSource);
            this.Controls.Add(this.textSource);
            this.Controls.Add(this.buttonSourceFolder);
            this.Controls.Add(this.buttonSourceIso);
            this.Controls.Add(this.labelLabel);
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.labelBootImage);
            this.Controls.Add(this.textBootImage);
            this.Controls.Add(this.buttonBootImage);
            this.Controls.Add(this.radioImage);
            this.Controls.Add(this.textIsoFile);
            this.Controls.Add(this.buttonIsoFile);
            this.Controls.Add(this.radioDisc);
            this.Controls.Add(this.comboDrive);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.burner);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "BuildModule";
            this.Size = new Size(603, 545);
            this.Load += new System.EventHandler(this.BuildModule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.burner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Label labelSource;
        private TextBox textSource;
        private Button buttonSourceFolder;
        private Button buttonSourceIso;
        private Label labelLabel;
        private TextBox textLabel;
        private Label labelBootImage;
        private TextBox textBootImage;
        private Button buttonBootImage;
        private RadioButton radioImage;
        private TextBox textIsoFile;
        private Button buttonIsoFile;
        private RadioButton radioDisc;
        private ComboBox comboDrive;
        private Button buttonStart;
        private Label labelStatus;
        private AxMCDBurner burner;
    }
}
