using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AxMCDBURNERCONLib;
using project_class;

namespace EvdaDex
{
    /// <summary>
    /// Build screen. A build raises BeforeStartBuildProject (the main window writes the disc tree
    /// under BurnSourceDir there, or cancels), then writes that tree to an ISO image or burns it
    /// through the burner control, and raises AfterFinishBuildProject when the control reports the
    /// job done. With no BurnSourceDir set it is the ISO Burner tool: the source is a folder or an
    /// ISO image the user picks. The control's OnWriteDone may come before or after the call returns.
    /// </summary>
    public partial class BuildModule : UserControl
    {
        public event CancelEventHandler BeforeStartBuildProject;
        public event EventHandler AfterFinishBuildProject;
        public event EventHandler ChangeMediumBuildProject;

        private Project.BuildProperties properties = new Project.BuildProperties();
        private bool building;

        public BuildModule()
        {
            InitializeComponent();
            // The options are kept as they are typed: the project reads Properties on its save worker.
            textLabel.TextChanged += delegate { properties.VolumeLabel = textLabel.Text; };
            textBootImage.TextChanged += delegate { properties.BootImage = textBootImage.Text; };
            textIsoFile.TextChanged += delegate { properties.IsoFile = textIsoFile.Text; };
        }

        /// <summary>
        /// The project's disc tree; once set, the source cannot be picked.
        /// </summary>
        public string BurnSourceDir
        {
            set
            {
                textSource.Text = value;
                textSource.ReadOnly = true;
                buttonSourceFolder.Enabled = buttonSourceIso.Enabled = false;
            }
        }

        public bool DefaultDhcpChecked { get; set; }

        public Project.BuildProperties Properties
        {
            get { return properties; }
            set
            {
                Project.BuildProperties p = value ?? new Project.BuildProperties();
                properties = new Project.BuildProperties();
                textLabel.Text = p.VolumeLabel;
                textBootImage.Text = p.BootImage;
                textIsoFile.Text = p.IsoFile;
                properties = p;
            }
        }

        private void BuildModule_Load(object sender, EventArgs e)
        {
            comboDrive.Items.Clear();
            for (short i = 0; i < burner.DeviceCount; i++)
                comboDrive.Items.Add(burner.get_DeviceName(i));
            if (comboDrive.Items.Count > 0)
                comboDrive.SelectedIndex = 0;
        }

        private void buttonSourceFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textSource.Text = dialog.SelectedPath;
        }

        private void buttonSourceIso_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "ISO images (*.iso)|*.iso" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textSource.Text = dialog.FileName;
        }

        private void buttonBootImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Boot images (*.bin;*.img)|*.bin;*.img|All files (*.*)|*.*" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textBootImage.Text = dialog.FileName;
        }

        private void buttonIsoFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "ISO images (*.iso)|*.iso", DefaultExt = "iso" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textIsoFile.Text = dialog.FileName;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (BeforeStartBuildProject != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                BeforeStartBuildProject(this, args);
                if (args.Cancel)
                    return;
            }

            building = true;
            buttonStart.Enabled = false;
            labelStatus.Text = "Building...";
            try
            {
                if (radioDisc.Checked && !SelectDrive())
                    return;
                if (File.Exists(textSource.Text))
                {
                    // An ISO image is burnt as it is, or copied to the image file.
                    if (radioDisc.Checked)
                    {
                        if (!burner.BurnISOImage(textSource.Text))
                            Finish(burner.ErrorString);
                        return;
                    }
                    File.Copy(textSource.Text, textIsoFile.Text, true);
                    Finish(null);
                    return;
                }
                burner.ClearAll();
                burner.VolumeID = textLabel.Text;
                burner.BootImage = textBootImage.Text;
                if (!burner.InsertDir("\\", textSource.Text, "*.*", true, true) || !(radioDisc.Checked ? burner.Burn() : burner.BuildISOImage(textIsoFile.Text)))
                    Finish(burner.ErrorString);
            }
            catch (Exception ex)
            {
                Finish(ex.Message);
            }
        }

        /// <summary>
        /// Selects the chosen drive and waits for a writable disc in it; false (reported) when
        /// there is no drive or the user gives up.
        /// </summary>
        private bool SelectDrive()
        {
            if (!burner.SelectDevice((short)comboDrive.SelectedIndex))
            {
                Finish(burner.ErrorString);
                return false;
            }
            while (!burner.TestUnitReady() || !burner.Writable)
            {
                if (ChangeMediumBuildProject != null)
                    ChangeMediumBuildProject(this, EventArgs.Empty);
                if (MessageBox.Show(this, "Insert a writable disc into " + comboDrive.Text + ".", "Build", MessageBoxButtons.RetryCancel, MessageBoxIcon.Information) != DialogResult.Retry)
                {
                    Finish("Cancelled.");
                    return false;
                }
            }
            return true;
        }

        private void burner_OnWriteDone(object sender, _DMCDBurnerEvents_OnWriteDoneEvent e)
        {
            Finish(e.failed ? burner.ErrorString : null);
        }

        /// <summary>
        /// Ends the running build once: shows the error (null: done) and raises AfterFinishBuildProject.
        /// </summary>
        private void Finish(string error)
        {
            if (!building)
                return;
            building = false;
            labelStatus.Text = error ?? "Done.";
            buttonStart.Enabled = true;
            if (AfterFinishBuildProject != null)
                AfterFinishBuildProject(this, EventArgs.Empty);
        }
    }
}
