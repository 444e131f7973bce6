/*
 * Tests the project-name, projects-list, clean-up and options dialogs against a temporary folder.
 * xUnit builds a new class instance for each test, so every test gets its own empty folder, which
 * is also set as the app domain's DataDirectory and is deleted afterwards. Field reads private
 * controls by reflection, and Drive runs the user's actions from the Shown event so that a modal
 * ShowDialog call returns.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvdaDex;
using SettingsClass;
using Xunit;

// The projects list and dialogs as the main window's handlers use them (evdadex_form*.cs); a new project, its
// rename and delete through those handlers are in MainWindow.Tests (ProjectRenamedAndDeleted).
public class DialogsTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));

    public DialogsTests() { Directory.CreateDirectory(dir); AppDomain.CurrentDomain.SetData("DataDirectory", dir); }

    public void Dispose() { Directory.Delete(dir, true); }

    static T Field<T>(object o, Type type, string name)
    {
        // The field is looked up on the declaring type rather than on o.GetType(), because
        // reflection does not return a base class's private fields. For example, textName is
        // declared on ProjectNameForm, not on NewProjectDialog.
        return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    // Shows the dialog modally and runs the user's actions once it is on screen.
    static DialogResult Drive(Form form, Func<DialogResult> show, Action act)
    {
        // If act does not close the dialog, or throws, the result is set to Abort. Setting
        // DialogResult closes a modal form, so ShowDialog always returns instead of blocking the
        // test.
        form.Shown += delegate { try { act(); } finally { if (form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Abort; } };
        return show();
    }

    [Fact]
    public void NameDialogsRefuseEmptyIncorrectAndTakenNames()
    {
        Directory.CreateDirectory(Path.Combine(dir, "XP"));
        NewProjectDialog npd = new NewProjectDialog();
        npd.ProjectsPath = dir;
        TextBox text = Field<TextBox>(npd, typeof(ProjectNameForm), "textName");
        Button ok = Field<Button>(npd, typeof(ProjectNameForm), "buttonOK");
        // Each name is refused: blank, the reserved device name con with and without an extension,
        // a name containing a path separator, and XP, which already exists as a folder.
        foreach (string name in new string[] { " ", "con", "con.txt", "a/b", "XP" })
        {
            text.Text = name;
            Assert.False(ok.Enabled, name);
        }
        text.Text = "Home";
        Assert.True(ok.Enabled);

        // The import's loop asks again while the name is taken; cancelling gives "".
        ProjectNameDialog pnd = new ProjectNameDialog();
        pnd.OldProjectName = "XP";
        Assert.False(Field<Button>(pnd, typeof(ProjectNameForm), "buttonOK").Enabled);
        Drive(pnd, () => pnd.ShowDialog(), () => pnd.CancelButton.PerformClick());
        Assert.Equal("", pnd.NewProjectName);
    }

    [Fact]
    public void FirstRunFolderNotFoundDoesNotLoop()
    {
        ProjectsList projectsList = new ProjectsList();
        string defaultFolder = Path.Combine(dir, "Projects");
        int raised = 0;
        // projectsList_FolderNotFound
        projectsList.FolderNotFound += delegate { raised++; projectsList.UpdateList(defaultFolder); };
        projectsList.UpdateList(Path.Combine(dir, "Gone"));
        Assert.Equal(1, raised);
        Assert.True(Directory.Exists(defaultFolder));
    }

    [Fact]
    public void CleanUpRemovesLeftoversButSparesProjects()
    {
        Directory.CreateDirectory(Path.Combine(dir, "Real"));
        // Real holds a .ssp file named after its folder, so it is a project. Half holds only a
        // Burn folder, so it is a leftover. Open is passed below as the open project and must be
        // spared.
        File.WriteAllText(Path.Combine(dir, "Real" + "\\" + "Real.ssp"), "");
        Directory.CreateDirectory(Path.Combine(dir, "Half\\Burn"));
        Directory.CreateDirectory(Path.Combine(dir, "Open\\Burn"));
        DialogCleanUp cleanUp = new DialogCleanUp();
        Drive(cleanUp, () => cleanUp.ShowDialog(dir, "Open"), () => Field<Button>(cleanUp, typeof(DialogCleanUp), "buttonRemove").PerformClick());
        Assert.False(Directory.Exists(Path.Combine(dir, "Half")));
        Assert.True(File.Exists(Path.Combine(dir, "Real\\Real.ssp")));
        Assert.True(Directory.Exists(Path.Combine(dir, "Open\\Burn")));
    }

    [Fact]
    public void OptionsAreSavedAndReadBack()
    {
        Settings settings = Settings.Load();
        DialogOptions options = new DialogOptions();
        options.Settings = settings;
        options.Project = null;
        int proxyChanged = 0;
        options.ProxyChanged += delegate { proxyChanged++; };
        // Only the AcceptButton click yields OK here; if the dialog were left open, Drive would
        // return Abort.
        Assert.Equal(DialogResult.OK, Drive(options, () => options.ShowDialog(), () =>
        {
            foreach (string check in new string[] { "checkDoNotConfirm", "checkNoGBWarning", "checkPasswordExport", "checkHotfixCache" })
                Field<CheckBox>(options, typeof(DialogOptions), check).Checked = true;
            Field<TextBox>(options, typeof(DialogOptions), "textProjectFolder").Text = Path.Combine(dir, "Other");
            Field<RadioButton>(options, typeof(DialogOptions), "radioOwnProxy").Checked = true;
            Field<TextBox>(options, typeof(DialogOptions), "textProxyAddress").Text = "localhost:3128";
            options.AcceptButton.PerformClick();
        }));
        Assert.Equal(1, proxyChanged);
        settings.Save();

        Settings loaded = Settings.Load();
        Assert.True(loaded.DoNotConfirmMenuActions && loaded.TurnOffGBWarning && loaded.PasswordProtectExportedProjects && loaded.TransferHotfixCacheToProject);
        Assert.Equal(Path.Combine(dir, "Other"), loaded.ProjectFolder);
        Assert.False(loaded.Proxy.UseSystemProxySettings);
        // The address is entered without a scheme and is read back as an http URI with a trailing
        // slash.
        Assert.Equal(new Uri("http://localhost:3128/"), loaded.Proxy.Url);
    }
}
