/*
 * Checks the project model's file outputs: a save and reload round trip, WINNT.SIF built from the
 * shipped template, a merged winconfig.reg, and an engine script read back by the engine's own
 * loader. Each test writes into its own GUID-named temp folder, and Dispose removes that folder
 * with everything in it. Only the template test needs the shipped database, and ShippedDatabase
 * loads a fresh copy on each call.
 */
using System;
using System.IO;
using Database;
using EvdaDex.SetStudioEngine;
using project_class;
using Xunit;

public class ProjectTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N"));

    public ProjectTests() { Directory.CreateDirectory(dir); }

    public void Dispose() { Directory.Delete(dir, true); }

    // The shipped catalog (bin/Database/database.ssh), as the program loads it.
    static t_database ShippedDatabase()
    {
        // The DataDirectory slot is set before load(), so the catalog resolves against the test
        // binaries folder.
        AppDomain.CurrentDomain.SetData("DataDirectory", AppDomain.CurrentDomain.BaseDirectory);
        t_database database = new t_database();
        database.load();
        return database;
    }

    [Fact]
    public void SavedProjectLoadsBackWithItsValues()
    {
        Project project = new Project();
        project.Name = "Demo";
        project.serviceData.servicesPro.Add(new Service { Property = "Alerter", StartUp = "disabled" });
        project.backupItems.Add(new Project.BackupItem { Id = Guid.NewGuid(), Name = "Docs", Size = 42 });
        project.TweaksHashTable["ShowExt"] = true;
        // One value of each kind is changed (a list item, a backup item, a hashtable entry and a
        // nested power scheme) to show that each part survives the file.
        project.powerSettings.GetPowerScheme("Always On").monitor = "20";
        project.SaveToFile(Path.Combine(dir, "Demo.ssp"));

        Project loaded = Project.LoadFromFile(Path.Combine(dir, "Demo.ssp"));
        Assert.Equal("Demo", loaded.Name);
        Assert.Equal("disabled", ((Service)loaded.serviceData.servicesPro[0]).StartUp);
        Assert.Equal(42, loaded.backupItems[0].Size);
        Assert.True((bool)loaded.TweaksHashTable["ShowExt"]);
        Assert.Equal("20", loaded.powerSettings.GetPowerScheme("Always On").monitor);
        // ResolutionX is never set here, so 1024 checks that untouched defaults also come back.
        Assert.Equal(1024, loaded.displaySettings.ResolutionX);
    }

    [Fact]
    public void WinntSifFromTheShippedTemplateCarriesASetValue()
    {
        Project project = new Project();
        project.winntsif.FromList(ShippedDatabase().winntsif);
        // The value carries its own quotes, and the assertion expects them written verbatim after
        // the equals sign.
        project.winntsif.SetItemValue("OemPnPDriversPath", "\"D\\1;M\\2\"");
        // The path points into an i386 folder that nothing here creates, and the read below
        // expects the file to be there.
        project.winntsif.ToFile(Path.Combine(dir, @"i386\WINNT.SIF"));

        string text = File.ReadAllText(Path.Combine(dir, @"i386\WINNT.SIF"));
        Assert.Contains("[Unattended]\r\n", text);
        Assert.Contains("OemPnPDriversPath=\"D\\1;M\\2\"\r\n", text);
    }

    [Fact]
    public void WinconfigRegGathersAConfigEntryAServiceAndTheTheme()
    {
        Project project = new Project();
        project.configRegistryFile.ProcessRegular("84", "[HKEY_CURRENT_USER\\Control Panel\\Desktop]\r\n\"ScreenSaveTimeOut\"=\"60\"");
        // The same key is written twice under one id. Only the later value, 600, must remain,
        // which the DoesNotContain check on "60" confirms.
        project.configRegistryFile.ProcessRegular("84", "[HKEY_CURRENT_USER\\Control Panel\\Desktop]\r\n\"ScreenSaveTimeOut\"=\"600\"");
        project.serviceData.servicesHome.Add(new Service { Property = "Alerter", StartUp = "disabled" });
        project.winConfigSettings.themeReg = "[HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\ThemeManager]\r\n\"ThemeActive\"=\"1\"";
        string file = Path.Combine(dir, "winconfig.reg");
        project.configRegistryFile.SaveToFile(file);
        project.serviceData.AppendToFile(file, false);
        project.winConfigSettings.AppendThemeToFile(file);

        string text = File.ReadAllText(file);
        // SaveToFile runs first and the header must open the file, with the service and theme text
        // appended after it.
        Assert.StartsWith("REGEDIT4\r\n", text);
        Assert.Contains("\"ScreenSaveTimeOut\"=\"600\"\r\n", text);
        Assert.DoesNotContain("\"60\"", text);
        // A service marked disabled is expected to appear as a Start value of 4.
        Assert.Contains("Services\\Alerter]\r\n\"Start\"=dword:00000004\r\n", text);
        Assert.Contains("\"ThemeActive\"=\"1\"\r\n", text);
    }

    [Fact]
    public void EngineScriptOfAProjectIsLoadedByTheEngineWithItsTasks()
    {
        Project project = new Project();
        project.backupItems.Add(new Project.BackupItem { Id = Guid.NewGuid(), Name = "Docs", ExtractPath = @"C:\Docs\" });
        // A blank WinLanguage is enough here, because the assertions only touch groups, tasks and
        // actions.
        project.GenerateEngineScript(Path.Combine(dir, "EngineScript.ssa"), new WinLanguages.WinLanguage());

        EngineScript script = EngineScript.LoadScript(Path.Combine(dir, "EngineScript.ssa"));
        // The backup item becomes the restore task at the head of the third group, and the first
        // group's fourth task is expected to hold the screen action.
        Assert.Equal(3, script.Groups.Count);
        Assert.Equal("Restore Docs", script.Groups[2].Tasks[0].DescriptionTitle);
        Assert.IsType<ExtractSSPAction>(script.Groups[2].Tasks[0].Actions[0]);
        Assert.IsType<SetScreenAction>(script.Groups[0].Tasks[3].Actions[0]);
    }
}
