/*
 * Drives the Build screen, a BuildModule hosted in a shown form, against a temporary folder
 * holding a 2048-byte boot image and an ISO target path. Each test clicks buttonStart and then
 * checks whether the ISO file exists, how often AfterFinishBuildProject was raised and, where set,
 * the status label. Dispose closes the form and deletes the folder with everything in it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using EvdaDex;
using project_class;
using Xunit;

public class BuildTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "build-" + Guid.NewGuid().ToString("N"));
    readonly Form form = new Form();
    readonly BuildModule module = new BuildModule();
    /// <summary>
    /// Counts AfterFinishBuildProject events; the tests expect 0 after a cancelled start and 1
    /// after a failed burn.
    /// </summary>
    int finished;

    // The Build screen of project "Demo", set up as the main window's InitBuildModule does.
    public BuildTests()
    {
        Directory.CreateDirectory(dir);
        File.WriteAllBytes(Path.Combine(dir, "boot.bin"), new byte[2048]);
        module.BurnSourceDir = dir + @"\Demo\Burn\";
        module.Properties = new Project.BuildProperties { VolumeLabel = "DEMO_XP", BootImage = Path.Combine(dir, "boot.bin"), IsoFile = Path.Combine(dir, "demo.iso") };
        module.AfterFinishBuildProject += delegate { finished++; };
        form.Controls.Add(module);
        form.Show();
        // Lets the shown form handle its pending messages before a test clicks anything.
        Application.DoEvents();
    }

    public void Dispose() { form.Dispose(); Directory.Delete(dir, true); }

    void Start() { ((Button)module.Controls["buttonStart"]).PerformClick(); }

    [Fact]
    public void BuildCancelledBeforeStartWritesNothing()
    {
        // The handler creates the burn source folder before it cancels, so a missing folder cannot
        // be why nothing is written; only the cancel is.
        module.BeforeStartBuildProject += delegate(object s, CancelEventArgs e) { Directory.CreateDirectory(dir + @"\Demo\Burn"); e.Cancel = true; };
        Start();

        Assert.False(File.Exists(Path.Combine(dir, "demo.iso")));
        Assert.Equal(0, finished);
    }

    [Fact]
    public void BurningWithNoDriveReportsIt()
    {
        Directory.CreateDirectory(dir + @"\Demo\Burn");
        ((RadioButton)module.Controls["radioDisc"]).Checked = true;
        Start();

        // Although the burn fails for lack of a drive, the finish event is still raised once and
        // no ISO is left behind.
        Assert.Equal("No burner drive is present.", module.Controls["labelStatus"].Text);
        Assert.Equal(1, finished);
        Assert.False(File.Exists(Path.Combine(dir, "demo.iso")));
    }
}
