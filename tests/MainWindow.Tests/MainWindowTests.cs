/*
 * The constructor builds a data folder from the shipped database plus two version files at 1.0.0,
 * points "DataDirectory" at it and starts the dialog-answering timer before creating and showing
 * the window. Tests steer that timer through the name, password, pipe and answer fields, and reach
 * private members through Get, Call and Click. Results are checked on disk under the Projects
 * folder and through the form's private project field, so each test runs on its own project state
 * and its own folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DiscUtils.Iso9660;
using EvdaDex;
using project_class;
using PritaTia.UIlibrary;
using Xunit;

// The main window as Program.cs creates it, driven through its own menu items and handlers; a timer answers its dialogs.
public class MainWindowTests : IDisposable
{
    /// <summary>
    /// Flags for the private instance fields and methods of the form and its modules; a renamed
    /// member makes GetField or GetMethod return null and the test fails there.
    /// </summary>
    const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
    readonly string dir = Path.Combine(Path.GetTempPath(), "mainwindow-" + Guid.NewGuid().ToString("N"));
    readonly Timer responder = new Timer();
    readonly evdadex_form form;
    /// <summary>
    /// The timer reads these on every tick, so a test sets them before the click that opens the
    /// dialog; answer starts as "Yes".
    /// </summary>
    string name = "XP", password, pipe, answer = "Yes";
    /// <summary>
    /// Holds the copy dialog that the timer cancelled, so a test can look at its worker after the
    /// dialog has closed.
    /// </summary>
    CopyDialog copy;

    public MainWindowTests()
    {
        // The data folder as install-data.sh fills it.
        Directory.CreateDirectory(Path.Combine(dir, "Database"));
        // The database comes from a "Database" folder beside the built assembly, so the build
        // output must contain it.
        File.Copy(Path.Combine(Path.GetDirectoryName(typeof(evdadex_form).Assembly.Location), "Database", "database.ssh"), Path.Combine(dir, "Database", "database.ssh"));
        foreach (string type in new[] { "Application", "Database" })
            File.WriteAllText(Path.Combine(dir, type + "VersionInfo.xml"), "<VersionInfo><CurrentVersion>1.0.0</CurrentVersion><RevisionHistory /><Type>" + type + "Version</Type></VersionInfo>");
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);
        // A name dialog gets the test's name, a password dialog its password (none: Cancel), a copy reading the pipe is
        // cancelled; every other dialog gets the test's answer, or is accepted (OK).
        responder.Interval = 50;
        // Ticks run on the UI thread while a modal dialog's message loop pumps, which lets this
        // handler fill in and click the very dialog the test is blocked on.
        responder.Tick += delegate
        {
            // Progress forms are left alone; ToArray takes a copy because clicking closes a dialog
            // and changes OpenForms while the loop runs.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible && !(f is ProgressForm)).ToArray())
            {
                // The name dialog's text box is a private field, filled before the accept button
                // is pressed below.
                if (dialog is ProjectNameForm)
                    ((TextBox)typeof(ProjectNameForm).GetField("textName", Private).GetValue(dialog)).Text = name;
                // An empty array for other dialogs leaves this loop doing nothing.
                foreach (TextBox box in dialog is EnterPasswordDialog ? dialog.Controls.OfType<TextBox>() : new TextBox[0])
                    box.Text = password;
                // Only the copy of the pipe is cancelled, and pipe is reset to null so this
                // happens once.
                if (dialog is CopyDialog && pipe != null && Get<string>(dialog, "copiedName") == pipe)
                {
                    copy = (CopyDialog)dialog;
                    Get<Button>(dialog, "buttonCancel").PerformClick();
                    // Opened so that the copy goes on and sees the cancel.
                    new FileStream(pipe, FileMode.Open, FileAccess.Write).Dispose();
                    pipe = null;
                }
                (dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer || b.Text == "&" + answer)
                    ?? (password == null && dialog is EnterPasswordDialog ? dialog.CancelButton : dialog.AcceptButton))?.PerformClick();
            }
        };
        // Running before the form is created, so dialogs raised while it starts are answered too.
        responder.Start();
        form = new evdadex_form();
        form.Show();
        // Processes pending messages so the shown form finishes loading before a test touches it.
        Application.DoEvents();
    }

    /// <summary>
    /// The timer goes first so it cannot click in dialogs while the form is disposed; the data
    /// folder is removed last.
    /// </summary>
    public void Dispose()
    {
        responder.Dispose();
        form.Dispose();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Reads a private field declared on the object's runtime type, not on a base class.
    /// </summary>
    T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Private).GetValue(o); }
    /// <summary>
    /// Invokes a private method of the window with the given arguments, as its event wiring would.
    /// </summary>
    void Call(string method, params object[] args) { typeof(evdadex_form).GetMethod(method, Private).Invoke(form, args); }
    void Click(string item) { Get<ToolStripMenuItem>(form, item).PerformClick(); }
    /// <summary>
    /// Read on every access, so it reflects each open, close and import; null while no project is
    /// open.
    /// </summary>
    Project Project { get { return Get<Project>(form, "project"); } }
    /// <summary>
    /// The default project folder under the data folder, as the settings derive it.
    /// </summary>
    string Projects { get { return Path.Combine(dir, "Projects"); } }

    /// <summary>
    /// The timer types projectName into the name dialog that New opens; the assert shows the dialog
    /// was answered.
    /// </summary>
    void NewProject(string projectName)
    {
        name = projectName;
        Click("newToolStripMenuItem");
        Assert.Equal(projectName, Project.Name);
    }

    [Fact]
    public void NewProjectSavedClosedAndOpenedAgain()
    {
        NewProject("XP");
        // Typed into the Windows setup screen's private text box; closing saves it, as the
        // reopened project's FullName shows.
        Get<TextBox>(Get<windows_setup_module>(form, "windows_setup_module1"), "textName").Text = "Ann";
        Click("closeToolStripMenuItem");
        Assert.Null(Project);

        // A second start hands the file over (OpenFile), the path keeping its capitals.
        form.OpenFile(Path.Combine(Projects, "XP", "XP.ssp"));
        Assert.Equal("XP", Project.Name);
        Assert.Equal("Ann", Project.windowsSettings.FullName);
        // After opening, the projects panel is the one shown.
        Assert.True(Get<Panel>(form, "panelProjects").Visible);
    }

    // A new project XP on a Windows XP source as the Windows setup screen takes it, with a product key.
    windows_setup_module NewProjectOnSource()
    {
        NewProject("XP");
        // The build copies engine files from AppFolder, so it points at the build output here; the
        // driver test at 615 points it elsewhere to make Finalize fail.
        Get<SettingsClass.Settings>(form, "settings").AppFolder = Path.GetDirectoryName(typeof(evdadex_form).Assembly.Location);
        string source = Path.Combine(dir, "cd");
        Directory.CreateDirectory(Path.Combine(source, "i386"));
        Directory.CreateDirectory(Path.Combine(source, "$OEM$", "$$", "Web"));
        // An i386 folder with a txtsetup.sif, the label file and a JPEG under $OEM$ are all
        // LoadSource needs to accept this folder.
        File.WriteAllText(Path.Combine(source, "i386", "txtsetup.sif"), "[SourceDisksFiles]\r\n");
        File.WriteAllText(Path.Combine(source, windows_setup_module.LabelFile), "WXPFPP_EN");
        new Bitmap(8, 8).Save(Path.Combine(source, "$OEM$", "$$", "Web", "Bliss.jpg"), ImageFormat.Jpeg);
        windows_setup_module setup = Get<windows_setup_module>(form, "windows_setup_module1");
        Assert.True(setup.LoadSource(source));
        Get<TextBox>(setup, "textKey").Text = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
        return setup;
    }

    [Fact]
    public void BuildOnTheBuildScreenWritesTheDiscTreeAndItsIso()
    {
        NewProjectOnSource();
        Directory.CreateDirectory(Path.Combine(dir, "pnp"));
        // A minimal INF whose manufacturer section lists one PCI device, enough for AddPnpDriver
        // to take the folder.
        File.WriteAllText(Path.Combine(dir, "pnp", "net.inf"), "[Version]\r\nClass=Net\r\n[Manufacturer]\r\nIntel = Intel\r\n[Intel]\r\nPRO = E100, PCI\\VEN_8086\r\n");
        Get<drivers_module>(form, "drivers_module1").AddPnpDriver(Path.Combine(dir, "pnp"));
        // Opened again: the build handlers stay attached once.
        Click("closeToolStripMenuItem");
        form.OpenFile(Path.Combine(Projects, "XP", "XP.ssp"));

        BuildModule build = Get<BuildModule>(form, "build_module1");
        // Exactly one handler after close and reopen: attaching again on each open would give two
        // entries here.
        Assert.Single(((CancelEventHandler)typeof(BuildModule).GetField("BeforeStartBuildProject", Private).GetValue(build)).GetInvocationList());
        // Started on the Build screen: Finalize writes the tree, then the screen writes its bootable ISO.
        File.WriteAllBytes(Path.Combine(dir, "boot.bin"), new byte[2048]);
        build.Properties = new Project.BuildProperties { VolumeLabel = "XP_DISC", BootImage = Path.Combine(dir, "boot.bin"), IsoFile = Path.Combine(dir, "xp.iso") };
        // The Build side button shows the build screen; its Start button then raises
        // BeforeStartBuildProject.
        Call("pictureButtonBuild_Click", null, EventArgs.Empty);
        ((Button)build.Controls["buttonStart"]).PerformClick();

        using (FileStream iso = File.OpenRead(Path.Combine(dir, "xp.iso")))
        {
            // DiscUtils reads the ISO back, with Joliet names enabled, to check file, label and
            // boot record.
            CDReader reader = new CDReader(iso, true);
            Assert.True(reader.FileExists(@"\i386\WINNT.SIF"));
            Assert.Equal("XP_DISC", reader.VolumeLabel);
            Assert.True(reader.HasBootImage);
        }
        // The burn tree is written under the project folder; data is where the engine and project
        // files are placed on the disc.
        string burn = Path.Combine(Projects, "XP", "Burn"), data = Path.Combine(burn, "$OEM$", "$Progs", "PritaTia", "EvdaDex", "ProjectData");
        string sif = File.ReadAllText(Path.Combine(burn, "i386", "WINNT.SIF"));
        Assert.Contains("ProductKey=TRIAL-TRIAL-TRIAL-TRIAL-TRIAL", sif);
        // The PnP path in the SIF names the driver's folder under D.
        Assert.Contains("OemPnPDriversPath=\"D\\" + Project.infDrivers.drivers[0].GetFolderName() + "\"", sif);
        foreach (string file in new[] { "tweaks.reg", "winconfig.reg", "EngineScript.ssa", "EvdaDexSetStudioEngineApplication.exe", "EvdaDexSetStudioEngine.dll" })
            Assert.True(File.Exists(Path.Combine(data, file)), file);
        // The burn tree carries its own copy of the project, which loads under the same name.
        Assert.Equal("XP", Project.LoadFromFile(Path.Combine(burn, "project.ssp")).Name);
    }

    [Fact]
    public void ChosenHotfixFilesGoOntoTheDiscWithTheirTasksInOrder()
    {
        NewProjectOnSource();
        // Catalog records for two files of the test's own; the order list puts 873339 before 890859.
        string[] files = { Path.Combine(dir, "KB_890859.exe"), Path.Combine(dir, "KB_873339.exe") };
        foreach (string file in files)
        {
            File.WriteAllText(file, file);
            // A catalog record per file: #KEY lines mark fields, the hash is the file's own MD5 so
            // the record matches it, and the ACTIONS line becomes the task's action.
            Get<Database.t_database>(form, "database").hotfixInfos.LoadFromFile("#DESCRIPTION\nA fix.\n#NAME\n" + Path.GetFileName(file) + "\n#HASH\n" + AppHasher.GetMd5Hash(file)
                + "\n#SP\nSP2\n#LANGUAGE\nENU\n#TYPE\nCritical\n#DATE\n2005\n#ACTIONS\n#<runInstaller arguments=\"/q\"/>\n#LINK\n\n#INFOLINK\n\n");
        }
        // Service Packs & Hotfixes: SP2 chosen, then the two files given.
        Click("servicePacksHotfixesToolStripMenuItem");
        sp_hotfix_module sp = Get<sp_hotfix_module>(form, "sp_hotfix_module1");
        Get<ListBox>(sp, "listSp").SelectedIndex = 2;
        foreach (string file in files)
            sp.AddHotfix(file);

        CancelEventArgs start = new CancelEventArgs();
        // The handler the build start raises, called directly; Cancel staying false means Finalize
        // went through.
        Call("build_module1_BeforeStart", null, start);
        Assert.False(start.Cancel);
        string installs = Path.Combine(Projects, "XP", "Burn", "$OEM$", "$1", "Installs", "Hotfixes");
        // Both files are copied; names are sorted because GetFiles gives no order.
        Assert.Equal(new[] { "KB_873339.exe", "KB_890859.exe" }, Directory.GetFiles(installs).Select(Path.GetFileName).OrderBy(f => f));
        using (EvdaDex.SSstringPacker.SSstringPackFile script = new EvdaDex.SSstringPacker.SSstringPackFile(Path.Combine(Projects, "XP", "Burn", "$OEM$", "$Progs", "PritaTia", "EvdaDex", "ProjectData", "EngineScript.ssa")))
            Assert.Contains("[Hotfixes]\r\nHotfix 1\r\nHotfix 2\r\n\r\n[Hotfix 1]\r\nEstimatedTime=30\r\nCanDisable=true\r\nDescriptionTitle=KB_873339.exe\r\nInstallPath=%SystemDrive%\\Installs\\Hotfixes\r\nInstallerFileName=KB_873339.exe\r\n#<runInstaller arguments=\"/q\"/>\r\n"
                + "\r\n\r\n[Hotfix 2]\r\nEstimatedTime=30\r\nCanDisable=true\r\nDescriptionTitle=KB_890859.exe\r\nInstallPath=%SystemDrive%\\Installs\\Hotfixes\r\nInstallerFileName=KB_890859.exe\r\n#<runInstaller arguments=\"/q\"/>", script.ExtractText("enginescript"));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("secret")]
    public void ExportedProjectImportedUnderNewName(string pass)
    {
        NewProject("XP");
        // A file put in the Burn folder before export must reappear in the imported project's Burn
        // folder.
        File.WriteAllText(Path.Combine(Projects, "XP", "Burn", "note.txt"), "kept");
        Get<SettingsClass.Settings>(form, "settings").PasswordProtectExportedProjects = pass != null;
        // With a password the timer types it into the export and import password dialogs; with
        // null no protection is set.
        password = pass;
        Get<SaveFileDialog>(form, "exportProjectDialog").InitialDirectory = dir;
        Click("exportStripMenuItem");
        Click("closeToolStripMenuItem");
        using (PritaTia.SSpacker.SSPackFile pack = new PritaTia.SSpacker.SSPackFile(Path.Combine(dir, "XP.ssx")))
            Assert.Equal(pass != null, pack.Files.Any(file => file.Encrypted));

        name = "Copy";
        // Opening an .ssx imports it; the name dialog is answered "Copy", and only Copy.ssp ends
        // up in the new folder.
        form.OpenFile(Path.Combine(dir, "XP.ssx"));
        Assert.Equal("Copy", Project.Name);
        Assert.Equal(new[] { "Copy.ssp" }, Directory.GetFiles(Path.Combine(Projects, "Copy")).Select(Path.GetFileName));
        Assert.Equal("kept", File.ReadAllText(Path.Combine(Projects, "Copy", "Burn", "note.txt")));
    }

    [Fact]
    public void CancelAtTheExportPasswordWritesNoPackage()
    {
        NewProject("XP");
        // Protection is on but no password is set, so the timer cancels the password dialog and no
        // package is written.
        Get<SettingsClass.Settings>(form, "settings").PasswordProtectExportedProjects = true;
        Get<SaveFileDialog>(form, "exportProjectDialog").InitialDirectory = dir;
        Click("exportStripMenuItem");
        Assert.False(File.Exists(Path.Combine(dir, "XP.ssx")));
    }

    [Fact]
    public void ImportRefusesAProjectEntryHoldingAForeignType()
    {
        NewProject("XP");
        // A Version object in the tweak table is exported; on import it is refused, leaving no
        // project open and no Copy folder.
        Project.TweaksHashTable["foreign"] = new Version(1, 0);
        Get<SaveFileDialog>(form, "exportProjectDialog").InitialDirectory = dir;
        Click("exportStripMenuItem");
        Click("closeToolStripMenuItem");

        name = "Copy";
        form.OpenFile(Path.Combine(dir, "XP.ssx"));
        Assert.Null(Project);
        Assert.False(Directory.Exists(Path.Combine(Projects, "Copy")));
    }

    [Fact]
    public void AForeignProjectFileLeavesTheProjectOpenAndADamagedOneIsReported()
    {
        NewProject("XP");
        // A project file saved outside the Projects folder; opening it keeps the current project,
        // as the name check shows.
        Project.SaveToFile(Path.Combine(dir, "XP.ssp"));
        form.OpenFile(Path.Combine(dir, "XP.ssp"));
        Assert.Equal("XP", Project.Name);

        Directory.CreateDirectory(Path.Combine(Projects, "Bad"));
        File.WriteAllText(Path.Combine(Projects, "Bad", "Bad.ssp"), "damaged");
        // A damaged file under Projects closes the project, turns autosave back on and shows the
        // welcome panel.
        form.OpenFile(Path.Combine(Projects, "Bad", "Bad.ssp"));
        Assert.Null(Project);
        Assert.True(Get<Timer>(form, "timerAutosave").Enabled);
        Assert.True(Get<Panel>(form, "panelWelcome").Visible);
    }

    [Theory]
    [InlineData("Yes")]
    [InlineData("No")]
    public void TooManyDriversAskAndAFailedFinalizeTurnsAutosaveBackOn(string reply)
    {
        NewProjectOnSource();
        // 678 drivers make the build ask before going on; the timer gives reply.
        for (int i = 0; i < 678; i++)
            Project.infDrivers.drivers.Add(new Project.INFDrivers.INFDriver { Folder = "D" + i });
        // No engine files there: Finalize fails once it has begun.
        Get<SettingsClass.Settings>(form, "settings").AppFolder = dir;
        answer = reply;

        CancelEventArgs start = new CancelEventArgs();
        Call("build_module1_BeforeStart", null, start);
        Assert.True(start.Cancel);
        // With Yes, Finalize begins and creates $Progs before failing; with No it never starts. In
        // both cases the start is cancelled and autosave resumes.
        Assert.Equal(reply == "Yes", Directory.Exists(Path.Combine(Projects, "XP", "Burn", "$OEM$", "$Progs")));
        Assert.True(Get<Timer>(form, "timerAutosave").Enabled);
    }

    [Fact]
    public void ExportUnderTheProposedNameKeepsTheProjectsFile()
    {
        NewProject("XP");
        Get<SaveFileDialog>(form, "exportProjectDialog").InitialDirectory = dir;
        Click("exportStripMenuItem");
        // Exporting under the proposed name into another folder leaves the project's own .ssp in
        // place.
        Assert.True(File.Exists(Path.Combine(dir, "XP.ssx")));
        Assert.True(File.Exists(Path.Combine(Projects, "XP", "XP.ssp")));
    }

    [Fact]
    public void ProjectOpenedFromAFolderIsCopiedIntoItsBurnFolder()
    {
        NewProject("XP");
        Click("closeToolStripMenuItem");
        string cd = Path.Combine(dir, "cd");
        Directory.CreateDirectory(cd);
        // The folder holds the project as project.ssp plus an extra file; the extra file is copied
        // into the new project's Burn folder.
        File.Copy(Path.Combine(Projects, "XP", "XP.ssp"), Path.Combine(cd, "project.ssp"));
        File.WriteAllText(Path.Combine(cd, "readme.txt"), "read me");
        Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = cd;

        name = "Disc";
        Click("openFromCDToolStripMenuItem");
        Assert.Equal("Disc", Project.Name);
        Assert.Equal("read me", File.ReadAllText(Path.Combine(Projects, "Disc", "Burn", "readme.txt")));
    }

    [DllImport("libc")]
    static extern int mkfifo(string path, int mode);

    [Fact]
    public void ImportFromAFolderCancelledMidCopyReturnsOnceItsFilesAreRemoved()
    {
        NewProject("XP");
        Click("closeToolStripMenuItem");
        string cd = Path.Combine(dir, "cd");
        Directory.CreateDirectory(cd);
        File.Copy(Path.Combine(Projects, "XP", "XP.ssp"), Path.Combine(cd, "project.ssp"));
        // A named pipe: its copy waits until the responder has pressed Cancel.
        pipe = Path.Combine(cd, "pipe");
        // mkfifo returns 0 on success.
        Assert.Equal(0, mkfifo(pipe, 420));
        Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = cd;

        name = "Disc";
        Click("openFromCDToolStripMenuItem");
        // The cancelled import leaves no project open; deleteWorker not being busy shows
        // OpenFromCD returned only after removing the copied files.
        Assert.Null(Project);
        Assert.False(Get<BackgroundWorker>(copy, "deleteWorker").IsBusy);
    }

    [Fact]
    public void ProjectRenamedAndDeleted()
    {
        NewProject("XP");
        Click("closeToolStripMenuItem");
        // Shows the projects list; its first child control is the ListView whose items are the
        // projects.
        Call("pictureSideButtonProjects_Click", null, EventArgs.Empty);
        ListView list = (ListView)Get<ProjectsList>(form, "projectsList").Controls[0];
        list.Items[0].Selected = true;
        name = "Home";
        // Rename asks for the new name through the name dialog, answered "Home", and moves the
        // project folder with its file.
        Get<Button>(form, "buttonRename").PerformClick();
        Assert.Equal("Home", Project.LoadFromFile(Path.Combine(Projects, "Home", "Home.ssp")).Name);
        Assert.False(Directory.Exists(Path.Combine(Projects, "XP")));

        list.Items[0].Selected = true;
        // Delete's question is answered "Yes" by the timer; the folder and the list item both go.
        Get<Button>(form, "buttonDelete").PerformClick();
        Assert.Empty(Directory.GetDirectories(Projects));
        Assert.Equal(0, list.Items.Count);
    }
}
