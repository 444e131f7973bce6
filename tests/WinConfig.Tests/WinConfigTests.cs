using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Database;
using EvdaDex;
using project_class;
using Xunit;

public class WinConfigTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "winconfig-" + Guid.NewGuid().ToString("N"));
    readonly Form form = new Form();
    readonly winconfig_module module = new winconfig_module();
    readonly t_database database;

    // The screen as the main window joins it: database and settings, a new project, then the button.
    public WinConfigTests()
    {
        AppDomain.CurrentDomain.SetData("DataDirectory", AppDomain.CurrentDomain.BaseDirectory);
        database = new t_database();
        database.load();
        module.database = database;
        module.settings = new SettingsClass.Settings();
        module.settings.ProjectFolder = dir;
        module.Project = NewProject();
        form.Controls.Add(module);
        form.Show();
        module.LoadModule();
        module.Visible = true;
    }

    public void Dispose()
    {
        form.Dispose();
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
    }

    Project NewProject()
    {
        Project project = new Project();
        project.Name = "Demo";
        project.windowsInformation.ProductType = "PROF";
        project.windowsInformation.ServicePack = "SP2";
        project.serviceData.servicesHome.AddRange(database.serviceInfos.servicesHome);
        project.serviceData.servicesPro.AddRange(database.serviceInfos.servicesPro);
        return project;
    }

    static T Find<T>(Control control, string tag) where T : Control
    {
        if (control is T && (control.Tag as string) == tag) return (T)control;
        foreach (Control c in control.Controls)
        {
            T found = Find<T>(c, tag);
            if (found != null) return found;
        }
        return null;
    }

    string WinconfigReg()
    {
        string file = Path.Combine(dir, "winconfig.reg");
        module.Project.configRegistryFile.SaveToFile(file);
        return File.ReadAllText(file);
    }

    // Saved, then loaded as the main window's LoadProject does: the registry file is rebuilt empty.
    void LoadAgain()
    {
        module.SaveToProject();
        module.Project.SaveToFile(Path.Combine(dir, "Demo.ssp"));
        Project loaded = Project.LoadFromFile(Path.Combine(dir, "Demo.ssp"));
        loaded.configRegistryFile = new Project.ConfigRegistryFile();
        module.Project = loaded;
        module.LoadFromProject();
    }

    [Fact]
    public void ACheckedOptionAndANumberEndInWinconfigReg()
    {
        Find<CheckBox>(module, "232").Checked = !Find<CheckBox>(module, "232").Checked;
        Find<NumericUpDown>(module, "134").Value = 30;

        Registry reg = database.configRegistry.FindByID("232");
        string text = WinconfigReg();
        Assert.Contains((Find<CheckBox>(module, "232").Checked ? reg.TrueReg : reg.FalseReg).TrimEnd(), text);
        Assert.Contains("\"DaysToKeep\"=dword:0000001e", text);
    }

    [Fact]
    public void PageStateComesBackAfterTheProjectIsLoadedAgain()
    {
        Find<CheckBox>(module, "232").Checked = !Find<CheckBox>(module, "232").Checked;
        bool invitations = Find<CheckBox>(module, "232").Checked;
        Find<ComboBox>(module, "S65").SelectedIndex = 3;
        Find<TextBox>(module, "S20").Text = "http://localhost/";
        LoadAgain();

        Assert.Equal(invitations, Find<CheckBox>(module, "232").Checked);
        Assert.Equal(3, Find<ComboBox>(module, "S65").SelectedIndex);
        Assert.Equal("http://localhost/", Find<TextBox>(module, "S20").Text);
        string text = WinconfigReg();
        Assert.Contains("\"ScheduledInstallDay\"=dword:00000003", text);
        Assert.Contains("\"http://localhost/\"", text);
    }

    [Fact]
    public void ANewWindowsUpdatePageShowsTheHourWindowsUses()
    {
        LoadAgain();
        Assert.Equal("3:00 AM", Find<ComboBox>(module, "S66").Text);
    }

    [Fact]
    public void ExplorerToolbarsComeBackIntoWinconfigRegAfterTheProjectIsLoadedAgain()
    {
        // Links ticked as a click sets it; Standard buttons and Address bar are ticked already.
        Find<CheckBox>(module, "S3").CheckState = CheckState.Checked;
        LoadAgain();

        Assert.Contains(database.configRegistry.FindByID("45h").TrueReg.TrimEnd(), WinconfigReg());
    }

    [Fact]
    public void ChosenWallpaperAndItsPositionComeBackAfterTheProjectIsLoadedAgain()
    {
        string web = Path.Combine(dir, "Demo", "Burn", "$OEM$", "$$", "Web");
        Directory.CreateDirectory(web);
        new System.Drawing.Bitmap(70, 70).Save(Path.Combine(web, "Wall.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
        // Loaded again so that the list holds it; picked on its tab as a user does, with Stretch.
        LoadAgain();
        ListView wallpapers = (ListView)module.Controls.Find("listViewWallpapers", true)[0];
        TabPage page = (TabPage)module.Controls.Find("tabPageWallpaper", true)[0];
        ((TabControl)page.Parent).SelectedTab = page;
        wallpapers.Items[1].Selected = true;
        Find<ComboBox>(module, "76").SelectedIndex = 2;
        LoadAgain();

        Assert.Contains(database.configRegistry.FindByID("76c").TrueReg.TrimEnd(), WinconfigReg());
    }

    [Fact]
    public void AnAddedScreensaverNamedBeforeNoneIsPickedAndWritten()
    {
        string scr = Path.Combine(dir, "(Aurora).scr");
        File.WriteAllText(scr, "");
        Control display = module.Controls.Find("SubModuleDisplay", true)[0];
        ((OpenFileDialog)display.GetType().GetField("openScreensaverDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(display)).FileName = scr;
        using (Timer ok = new Timer { Interval = 50 })
        {
            ok.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToArray()) f.AcceptButton.PerformClick(); };
            ok.Start();
            display.GetType().GetMethod("buttonAddScreensaver_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(display, new object[] { null, EventArgs.Empty });
        }

        Assert.Contains("(Aurora).scr", WinconfigReg());
    }

    [Fact]
    public void BestAppearanceTurnsTooltipAnimationOn()
    {
        Find<RadioButton>(module, "202b").Checked = true;
        Find<RadioButton>(module, "202a").Checked = true;

        Registry reg = database.configRegistry.FindByID("205");
        string[] mask = Regex.Match(WinconfigReg(), "\"UserPreferencesMask\"=hex:([0-9a-f,]+)").Groups[1].Value.Split(',');
        Assert.NotEqual(0, Convert.ToInt32(mask[reg.CypherIndex], 16) & (1 << reg.PropertyIndex));
    }

    [Fact]
    public void APngWallpaperIsLeftOutOfTheList()
    {
        string png = Path.Combine(dir, "Wall.png");
        new System.Drawing.Bitmap(70, 70).Save(png, System.Drawing.Imaging.ImageFormat.Png);
        Control display = module.Controls.Find("SubModuleDisplay", true)[0];
        ((OpenFileDialog)display.GetType().GetField("openWallpaperDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(display)).FileName = png;
        ListView wallpapers = (ListView)display.Controls.Find("listViewWallpapers", true)[0];
        int count = wallpapers.Items.Count;
        using (Timer ok = new Timer { Interval = 50 })
        {
            ok.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToArray()) f.AcceptButton.PerformClick(); };
            ok.Start();
            display.GetType().GetMethod("buttonBrowseWallpaper_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(display, new object[] { null, EventArgs.Empty });
        }

        Assert.Equal(count, wallpapers.Items.Count);
    }

    [Fact]
    public void AnSp3SourceShowsTheFirewallAndPopUpOptions()
    {
        module.Project.windowsInformation.ServicePack = "SP3";
        foreach (string[] page in new[] { new[] { "SubModuleFirewall", "panel" }, new[] { "SubModuleInternet", "groupPopup" } })
        {
            Control control = module.Controls.Find(page[0], true)[0];
            Control options = control.Controls.Find(page[1], true)[0];
            for (Control c = options; c != module; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            control.Refresh();
            Assert.True(options.Visible, page[0]);
        }
    }

    [Fact]
    public void ServicesDefaultsRestoreTheEditionsList()
    {
        int count = database.serviceInfos.servicesHome.Count;
        string startUp = ((Service)database.serviceInfos.servicesPro[0]).StartUp;
        module.Project.serviceData.servicesHome.RemoveAt(0);
        ((Service)module.Project.serviceData.servicesPro[0]).StartUp = "changed";
        Button defaults = (Button)module.Controls.Find("buttonDefaults", true)[0];
        TabControl tabs = (TabControl)module.Controls[0];
        foreach (TabPage tp in tabs.TabPages)
            if (tp.Contains(defaults)) tabs.SelectedTab = tp;
        defaults.PerformClick();

        Assert.True(count > 0);
        Assert.Equal(count, module.Project.serviceData.servicesHome.Count);
        Assert.Equal(database.serviceInfos.servicesPro.Count, module.Project.serviceData.servicesPro.Count);
        Assert.Equal(startUp, ((Service)module.Project.serviceData.servicesPro[0]).StartUp);
    }

    [Fact]
    public void ARadioIsKeptUnderItsOwnTagNextToItsCheckbox()
    {
        Find<RadioButton>(module, "198b").Checked = true;
        Find<CheckBox>(module, "198").Checked = !Find<CheckBox>(module, "198").Checked;

        string text = WinconfigReg();
        Assert.Contains(database.configRegistry.FindByID("198b").TrueReg.TrimEnd(), text);
    }
}
