/*
 * Exercises the setup modules end to end in a throwaway temp folder. Each test writes fake source
 * files with Make, wires a module to the shared project, settings and loaded database, runs it,
 * and then checks what lands under the project's Burn folder. xUnit builds a new instance per
 * test, so each test gets its own folder and its own Project named P, and Dispose deletes that
 * folder recursively. Settings.ProjectFolder points inside the folder, which is why Burn and the
 * pre-made txtsetup.sif share the path Projects\P\Burn.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Database;
using EvdaDex;
using project_class;
using Xunit;

public class ModulesTests : IDisposable
{
    /// <summary>
    /// A fresh GUID per instance keeps repeated or parallel runs from colliding in the temp
    /// directory.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "modules-" + Guid.NewGuid().ToString("N"));
    readonly Project project = new Project { Name = "P" };
    readonly SettingsClass.Settings settings = new SettingsClass.Settings();
    readonly t_database database = new t_database();

    public ModulesTests()
    {
        Directory.CreateDirectory(dir);
        settings.ProjectFolder = Path.Combine(dir, "Projects");
        // DataDirectory is set to the test binaries folder before load(), in the same order
        // ShippedDatabase uses in the project tests.
        AppDomain.CurrentDomain.SetData("DataDirectory", AppDomain.CurrentDomain.BaseDirectory);
        database.load();
    }

    public void Dispose() { Directory.Delete(dir, true); }

    /// <summary>
    /// Maps a relative path into the Burn folder of project P. For example, "i386\txtsetup.sif"
    /// becomes &lt;dir&gt;\Projects\P\Burn\i386\txtsetup.sif.
    /// </summary>
    string Burn(string path) { return Path.Combine(settings.ProjectFolder, @"P\Burn\" + path); }

    string Make(string path, string text)
    {
        path = Path.Combine(dir, path);
        // Creates any missing parent folders, so callers can pass nested paths such as
        // cd\I386\TXTSETUP.SIF.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void WindowsSourceIsIdentifiedAndTurnsTheOtherModulesOn()
    {
        Make(@"cd\I386\TXTSETUP.SIF", "[SourceDisksFiles]\r\n");
        Make(@"cd\" + windows_setup_module.LabelFile, "WX2PFPP_EN\r\n");
        windows_setup_module module = new windows_setup_module { project = project, database = database, settings = settings };
        bool activated = false;
        // The flag proves that LoadSource raises WindowsLoaded, the event the test name ties to
        // turning the other modules on.
        module.WindowsLoaded += delegate { activated = true; };
        project.windowsSettings.ProductKey = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
        // The key is set on the project first so that LoadFromProject pulls it into the module,
        // and Reflect can later write it into WINNT.SIF.
        module.LoadFromProject();

        Assert.True(module.LoadSource(Path.Combine(dir, "cd")));
        Assert.True(activated);
        Assert.True(File.Exists(Burn(@"i386\txtsetup.sif")));
        Assert.Equal(new[] { "en", "PROF", "SP2" }, new[] { project.windowsInformation.Language, project.windowsInformation.ProductType, project.windowsInformation.ServicePack });
        Assert.Empty(module.GetProblems());

        // WINNT.SIF starts from the database template, and Reflect then pushes the module's values
        // into it.
        project.winntsif.FromList(database.winntsif);
        module.Reflect();
        project.winntsif.ToFile(Burn(@"i386\WINNT.SIF"));
        Assert.Contains("ProductKey=\"AAAAA-BBBBB-CCCCC-DDDDD-EEEEE\"", File.ReadAllText(Burn(@"i386\WINNT.SIF")));
    }

    [Fact]
    public void PnpAndMassStorageDriversEndInTheProjectAndTxtsetup()
    {
        Make(@"pnp\net.inf", "[Version]\r\nSignature=\"$Windows NT$\"\r\nClass=Net\r\n[Manufacturer]\r\n%V% = Intel\r\n[Intel]\r\n%D% = E100, PCI\\VEN_8086&DEV_1229\r\n[SourceDisksFiles]\r\ne100b325.sys = 1\r\n[Strings]\r\nV = \"Intel\"\r\nD = \"Intel PRO/100\"\r\n");
        Make(@"mass\iaStor.sys", "sys");
        string oem = Make(@"mass\txtsetup.oem", "[Disks]\r\nd1 = \"Intel driver\", iaStor.sys, \\\r\n[scsi]\r\nICH7 = \"Intel ICH7 SATA RAID\"\r\n[Files.scsi.ICH7]\r\ndriver = d1, iaStor.sys, iaStor\r\ninf = d1, iaStor.inf\r\n[HardwareIds.scsi.ICH7]\r\nid = \"PCI\\VEN_8086&DEV_27C3&CC_0104\",\"iaStor\"\r\n");
        // txtsetup.sif must already exist with these sections, because the mass-storage checks
        // below look for entries added to this file.
        Make(@"Projects\P\Burn\i386\txtsetup.sif", "[SourceDisksFiles]\r\n[SCSI.Load]\r\n");
        drivers_module module = new drivers_module { project = project, settings = settings };

        module.AddPnpDriver(Path.Combine(dir, "pnp"));
        module.AddMassDriver(oem);
        // The txtsetup.sif and i386 checks below come after this Finalize call on the first mass
        // driver, with the project folder as its root.
        project.massDrivers.drivers[0].Finalize(Path.Combine(settings.ProjectFolder, "P"));

        Assert.True(File.Exists(Burn(@"$OEM$\$1\D\" + project.infDrivers.drivers[0].GetFolderName() + @"\net.inf")));
        string sif = File.ReadAllText(Burn(@"i386\txtsetup.sif"));
        Assert.Contains("iaStor = iaStor.sys,4", sif);
        Assert.Contains("PCI\\VEN_8086&DEV_27C3&CC_0104 = \"iaStor\"", sif);
        Assert.True(File.Exists(Burn(@"i386\iaStor.sys")));
    }

    [Fact]
    public void ChosenApplicationAndServicePackEndInTheProject()
    {
        string setup = Make(@"apps\setup.exe", "installer");
        database.appInfos = new AppInfos();
        // The MD5 of the written setup.exe goes into the catalog entry, so AddApplication can
        // match the file to Demo App by its content.
        database.appInfos.LoadFromFile("#NAME\nDemo App\n#DESCRIPTION\nA demo.\n#MD5HASH\n" + AppHasher.GetMd5Hash(setup) + "\n#ACTIONS\n#<runInstaller arguments=\"/s\"/>\n#STRUCTURETYPE\n0\n#ICON\n\n");
        database.spInfos = new SPInfos();
        database.spInfos.SPLoadFromFile("0123|SP2|ENU|http://download.example/sp2.exe|http://info.example/sp2\n");
        project.windowsInformation.Language = "en";
        applications_module apps = new applications_module { project = project, database = database, settings = settings };
        sp_hotfix_module sp = new sp_hotfix_module { project = project, database = database };

        apps.AddApplication(setup);
        sp.GetReady();
        // CheckedListBox derives from ListBox, so it is filtered out to reach the plain list.
        // Selecting index 1 is what the test expects to set spInformation.Sp to SP2.
        sp.Controls.OfType<ListBox>().First(l => !(l is CheckedListBox)).SelectedIndex = 1;
        project.GenerateEngineScript(Path.Combine(dir, "script.ssa"), database.winLanguages.FindByVeryShort("en"));

        Assert.Equal("Demo App", project.applications[0].Name);
        Assert.True(File.Exists(Burn(@"$OEM$\$1\Installs\Applications\setup.exe")));
        Assert.Equal("SP2", project.spInformation.Sp);
        // The script is a packed file. Its enginescript text must hold the installer name followed
        // directly by the catalog's action line.
        using (EvdaDex.SSstringPacker.SSstringPackFile script = new EvdaDex.SSstringPacker.SSstringPackFile(Path.Combine(dir, "script.ssa")))
            Assert.Contains("InstallerFileName=setup.exe\r\n#<runInstaller arguments=\"/s\"/>", script.ExtractText("enginescript"));
    }
}
