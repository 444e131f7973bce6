using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvdaDex;
using PritaTia.UIlibrary;
using PritaTia.UpdateEngine.UpdaterUI;
using Xunit;

namespace Tools.Tests
{
    public class ToolsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly Form host = new Form();
        readonly List<string> messages = new List<string>();
        readonly System.Windows.Forms.Timer responder = new System.Windows.Forms.Timer();
        string password, otherFolder;
        int badFolders;

        public ToolsTests()
        {
            Directory.CreateDirectory(dir);
            // Answers the modal dialogs the screens open: file and folder dialogs keep the path set
            // beforehand, a password dialog gets the test's password, the restore question is answered No,
            // a folder that cannot be created gets "Other folder..." (otherFolder) once, then Abort.
            responder.Interval = 50;
            responder.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form == host || form is ProgressForm || !form.Visible)
                        continue;
                    string text = string.Concat(form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form) + " "));
                    if (form.GetType().Name == "MessageBoxForm")
                        messages.Add(text);
                    if (form is EnterPasswordDialog)
                        foreach (TextBox box in form.Controls.OfType<TextBox>())
                            box.Text = password;
                    if (form is EnterPathDialog)
                        ((EnterPathDialog)form).Path = otherFolder;
                    Button no = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "No");
                    if (text.Contains(LocalizationManager.GetString("restoreToOriginal")))
                        no.PerformClick();
                    else if (form is BadExtractFolderDialog)
                        form.Controls.OfType<Button>().First(b => b.Text == (badFolders++ == 0 ? "Other folder..." : "Abort")).PerformClick();
                    else
                        form.AcceptButton.PerformClick();
                }
            };
            responder.Start();
            host.Size = new System.Drawing.Size(640, 600);
        }

        public void Dispose()
        {
            responder.Dispose();
            host.Dispose();
            Directory.Delete(dir, true);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        T Show<T>(T module) where T : Control
        {
            module.Dock = DockStyle.Fill;
            host.Controls.Add(module);
            host.Show();
            Application.DoEvents();
            return module;
        }

        // The Data Preserver tool as the main window shows it, with the folder data added as a standalone item.
        BackupModule DataPreserverWith(string data)
        {
            BackupModule module = new BackupModule();
            module.Mode = BackupModule.ModuleMode.ProjectNotOpened;
            module.Settings = new SettingsClass.Settings();
            Show(module);
            module.Settings.PathBackupAddFileDir = data;
            Field<Button>(module, "standaloneAddDirButton").PerformClick();
            return module;
        }

        static void Press(TreeView tree, TreeNode node)
        {
            // A user's space key on the selected node: the tree view checks it with TreeViewAction.ByKeyboard.
            tree.SelectedNode = node;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
        }

        [Theory]
        [InlineData(null)]
        [InlineData("secret")]
        public void StandaloneBackupOfCheckedSubItemRestoresSameFilesIntoEmptyFolder(string pass)
        {
            password = pass;
            string data = Path.Combine(dir, "src", "data");
            Directory.CreateDirectory(Path.Combine(data, "sub", "deep"));
            File.WriteAllText(Path.Combine(data, "left-out.txt"), "not backed up");
            File.WriteAllText(Path.Combine(data, "sub", "b.txt"), "b");
            File.WriteAllBytes(Path.Combine(data, "sub", "deep", "c.bin"), Enumerable.Range(0, 300000).Select(i => (byte)(i * 7)).ToArray());
            string archive = Path.Combine(dir, "backup.ssb"), empty = Path.Combine(dir, "empty");
            Directory.CreateDirectory(empty);

            BackupModule module = DataPreserverWith(data);
            TreeView tree = Field<TreeView>(module, "standaloneItemsTree");
            TreeNode item = tree.Nodes.Cast<TreeNode>().Single();
            Press(tree, item);
            Press(tree, item.Nodes.Cast<TreeNode>().Single(n => n.Text == "sub"));
            Assert.Equal(ThreeStateTreeNode.CheckBoxState.Mixed, ((ThreeStateTreeNode)item).State);

            Field<CheckBox>(module, "passwordCheckBox").Checked = pass != null;
            Field<SaveFileDialog>(module, "backupToArchiveDialog").FileName = archive;
            Field<Button>(module, "backupButton").PerformClick();
            module.LoadArchive(archive);
            Field<FolderBrowserDialog>(module, "selectRootDialog").SelectedPath = empty;
            Field<Button>(module, "restoreButton").PerformClick();

            Assert.DoesNotContain(messages, m => m.Contains(LocalizationManager.GetString("Error")));
            string restored = Path.Combine(empty, data.TrimStart(Path.DirectorySeparatorChar));
            string[] files = Directory.GetFiles(empty, "*", SearchOption.AllDirectories).Select(f => f.Substring(restored.Length)).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { Path.Combine("/sub", "b.txt"), Path.Combine("/sub", "deep", "c.bin") }.Select(f => f.Replace('/', Path.DirectorySeparatorChar)), files);
            foreach (string file in files)
                Assert.Equal(File.ReadAllBytes(data + file), File.ReadAllBytes(restored + file));
        }

        [Fact]
        public void RestoreUnderAnotherRootGoesIntoTheOtherFolderEnteredWhenItsOwnCannotBeCreated()
        {
            string data = Path.Combine(dir, "src", "data"), archive = Path.Combine(dir, "backup.ssb"), root = Path.Combine(dir, "root");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "a.txt"), "a");
            // A file where the item's folder under the root would begin.
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, data.Split(Path.DirectorySeparatorChar)[1]), "");
            otherFolder = Path.Combine(dir, "other");

            BackupModule module = DataPreserverWith(data);
            Field<SaveFileDialog>(module, "backupToArchiveDialog").FileName = archive;
            Field<Button>(module, "backupButton").PerformClick();
            module.LoadArchive(archive);
            Field<FolderBrowserDialog>(module, "selectRootDialog").SelectedPath = root;
            Field<Button>(module, "restoreButton").PerformClick();

            Assert.Equal("a", File.ReadAllText(Path.Combine(otherFolder, "data", "a.txt")));
        }

        [Fact]
        public void DeleteKeyAfterTheLastStandaloneItemIsRemovedDoesNothing()
        {
            string data = Path.Combine(dir, "data");
            Directory.CreateDirectory(data);
            BackupModule module = DataPreserverWith(data);
            TreeView tree = Field<TreeView>(module, "standaloneItemsTree");
            tree.SelectedNode = tree.Nodes[0];
            Field<Button>(module, "removeStandaloneButton").PerformClick();
            Assert.Empty(tree.Nodes);

            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new KeyEventArgs(Keys.Delete) });
            Assert.False(Field<Button>(module, "removeStandaloneButton").Enabled);
        }

        [Fact]
        public void DriverPackMadeOnScreenReopensWithItsDriver()
        {
            string driver = Path.Combine(dir, "drv"), pack = Path.Combine(dir, "net.ssd");
            Directory.CreateDirectory(driver);
            File.WriteAllText(Path.Combine(driver, "Net.inf"), "[Version]\r\nSignature=\"$Windows NT$\"\r\nClass=Net\r\n[Manufacturer]\r\n%Mfg%=Models\r\n[Models]\r\n%Desc%=Install, PCI\\VEN_1234\r\n[SourceDisksFiles]\r\nnet.sys=1\r\n[Strings]\r\nMfg=\"Maker\"\r\nDesc=\"Test Network Adapter\"\r\n");
            File.WriteAllBytes(Path.Combine(driver, "net.sys"), new byte[5000]);

            DriverPackCreator creator = Show(new DriverPackCreator());
            Field<SaveFileDialog>(creator, "newDialog").FileName = pack;
            Field<Button>(creator, "newButton").PerformClick();
            Field<TextBox>(creator, "nameTextBox").Text = "Network drivers";
            Field<Button>(creator, "saveInfoButton").PerformClick();
            Field<FolderBrowserDialog>(creator, "driverFolderDialog").SelectedPath = driver;
            Field<Button>(creator, "addDriverButton").PerformClick();

            DriverPackCreator reopened = Show(new DriverPackCreator());
            reopened.OpenDriverPack(pack);
            Assert.Empty(messages);
            Assert.Equal("Network drivers", Field<TextBox>(reopened, "nameTextBox").Text);
            ListViewItem listed = Field<ListView>(reopened, "driversListView").Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "Test Network Adapter", "Net.inf" }, listed.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(2).Select(s => s.Text));
        }

        [Fact]
        public void UpdateScreenShowsInstalledVersionsAndNewerOneOffered()
        {
            string version = "<?xml version=\"1.0\" encoding=\"utf-8\"?><VersionInfo><CurrentVersion>{0}</CurrentVersion><RevisionHistory>{1}</RevisionHistory><Type>{2}</Type></VersionInfo>";
            File.WriteAllText(Path.Combine(dir, "ApplicationVersionInfo.xml"), string.Format(version, "2.5.13", "", "ApplicationVersion"));
            File.WriteAllText(Path.Combine(dir, "DatabaseVersionInfo.xml"), string.Format(version, "1.0.6", "", "DatabaseVersion"));
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string address = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/update/";
            free.Stop();
            using (HttpListener service = new HttpListener())
            {
                service.Prefixes.Add(address);
                service.Start();
                new Thread(delegate()
                {
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext request = service.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(request.Request.Url.AbsolutePath.EndsWith("ApplicationVersionInfo.xml")
                            ? string.Format(version, "2.6.0", "Faster builds", "ApplicationVersion") : string.Format(version, "1.0.6", "", "DatabaseVersion"));
                        request.Response.OutputStream.Write(body, 0, body.Length);
                        request.Response.Close();
                    }
                }) { IsBackground = true }.Start();
                Updater.Instance.Address = address;

                UpdateModule module = Show(new UpdateModule());
                ((Button)module.updaterControl1.Controls["checkButton"]).PerformClick();

                string shown = string.Join("|", module.updaterControl1.Controls.Cast<Control>().Select(c => c.Text));
                Assert.Contains("Installed application version: 2.5.13", shown);
                Assert.Contains("Installed database version: 1.0.6", shown);
                Assert.Contains("A newer application version is available: 2.6.0", shown);
                Assert.DoesNotContain("newer database", shown);
                Assert.True(module.updaterControl1.Controls["updateApplicationButton"].Enabled);
            }
        }
    }
}
