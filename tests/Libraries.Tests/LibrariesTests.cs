using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using EvdaDex.SSstringPacker;
using General;
using PritaTia.SSpacker;
using PritaTia.UpdateEngine.Updater;
using SettingsClass;
using Xunit;

public class LibrariesTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "libtests-" + Guid.NewGuid().ToString("N"));

    public LibrariesTests()
    {
        Directory.CreateDirectory(dir);
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);
    }

    public void Dispose() { Directory.Delete(dir, true); }

    static string Read(SSPackFile pack, string name)
    {
        MemoryStream stream = new MemoryStream();
        pack.Extract(pack.GetHeader(name), stream);
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    [Theory]
    [InlineData(false, null)]
    [InlineData(true, null)]
    [InlineData(true, "secret")]
    public void PackWrittenReopenedReadAndEntryRemoved(bool compress, string password)
    {
        string file = Path.Combine(dir, "a.ssp");
        string text = new string('x', 5000) + "end";
        using (SSPackFile pack = new SSPackFile(file))
        {
            pack.Compress = compress;
            pack.EncryptingPassword = password;
            pack.Add(new MemoryStream(Encoding.UTF8.GetBytes(text)), "one.txt");
            pack.Add(new MemoryStream(Encoding.UTF8.GetBytes("two")), "two.txt");
        }
        using (SSPackFile pack = new SSPackFile(file))
        {
            pack.EncryptingPassword = password;
            Assert.False(pack.Created);
            Assert.Equal(compress, pack.GetHeader("one.txt").Compressed);
            Assert.Equal(password != null, pack.GetHeader("one.txt").Encrypted);
            Assert.Equal(text, Read(pack, "one.txt"));
            pack.Remove(pack.GetHeader("one.txt"));
        }
        using (SSPackFile pack = new SSPackFile(file))
        {
            pack.EncryptingPassword = password;
            Assert.Single(pack.Files);
            Assert.Equal("two", Read(pack, "two.txt"));
        }
    }

    [Fact]
    public void FileAndFolderAddedAndExtractedWithDates()
    {
        string src = Path.Combine(dir, "src.txt");
        File.WriteAllText(src, "content");
        DateTime written = new DateTime(2006, 7, 1, 12, 30, 0);
        File.SetLastWriteTime(src, written);
        using (SSPackFile pack = new SSPackFile(Path.Combine(dir, "b.ssp")))
            pack.Add(src, "folder/src.txt");
        using (SSPackFile pack = new SSPackFile(Path.Combine(dir, "b.ssp")))
        {
            SSPackFile.FileHeader header = pack.GetHeader("folder/src.txt");
            Assert.Equal(written, (DateTime)header.LastWriteTime);
            string outFile = Path.Combine(dir, "out.txt");
            pack.Extract(header, outFile);
            Assert.Equal("content", File.ReadAllText(outFile));
        }
    }

    [Fact]
    public void NotAnArchiveIsRefused()
    {
        string file = Path.Combine(dir, "bad.ssp");
        File.WriteAllText(file, new string('z', 100));
        Assert.ThrowsAny<Exception>(() => new SSPackFile(file));
    }

    [Fact]
    public void EntryNameOf260CharactersRefusedAnd259RoundTrips()
    {
        string file = Path.Combine(dir, "n.ssp");
        using (SSPackFile pack = new SSPackFile(file))
        {
            Exception error = Assert.ThrowsAny<Exception>(() => pack.Add(new MemoryStream(Encoding.UTF8.GetBytes("x")), new string('n', 260)));
            Assert.Equal("Inner path and file name can be maximally 260 characters long.", error.Message);
            pack.Add(new MemoryStream(Encoding.UTF8.GetBytes("259")), new string('n', 259));
        }
        using (SSPackFile pack = new SSPackFile(file))
            Assert.Equal("259", Read(pack, new string('n', 259)));
    }

    [Fact]
    public void TextEntryReplacedAndReadThroughStringPack()
    {
        string file = Path.Combine(dir, "s.ssh");
        using (SSstringPackFile pack = new SSstringPackFile(file))
        {
            pack["apps.txt"] = "old";
            pack["apps.txt"] = "new text";
        }
        using (SSstringPackFile pack = new SSstringPackFile(file))
        {
            Assert.Equal("new text", pack["apps.txt"]);
            Assert.Single(pack.Files);
            Assert.Null(pack["missing.txt"]);
        }
    }

    [Fact]
    public void SettingsSavedAndLoaded()
    {
        Settings settings = Settings.Load();
        Assert.True(settings.FirstStart);
        Assert.Equal(Path.Combine(dir, "Projects"), settings.ProjectFolder);
        settings.ProjectFolder = "/somewhere/Projects";
        settings.TurnOffGBWarning = true;
        settings.Save();
        Settings loaded = Settings.Load();
        Assert.False(loaded.FirstStart);
        Assert.Equal("/somewhere/Projects", loaded.ProjectFolder);
        Assert.True(loaded.TurnOffGBWarning);
    }

    [Fact]
    public void BrokenSettingsFileGivesDefaults()
    {
        File.WriteAllText(Path.Combine(dir, "settings.sss"), "not a settings file");
        Assert.True(Settings.Load().FirstStart);
    }

    [Fact]
    public void VersionInfoSavedLoadedAndCompared()
    {
        VersionInfo info = new VersionInfo();
        info.Type = VersionInfo.VersionType.DatabaseVersion;
        info.CurrentVersion = "2.5.13";
        info.RevisionHistory = "first\nsecond";
        info.Save();
        VersionInfo loaded = VersionInfo.Load(VersionInfo.VersionType.DatabaseVersion);
        Assert.Equal("2.5.13", loaded.CurrentVersion);
        Assert.Equal("first" + Environment.NewLine + "second", loaded.RevisionHistory);
        Assert.True(loaded.CompareTo("2.5.9") > 0);
        Assert.True(loaded.CompareTo("2.10") < 0);
        Assert.Equal(0, loaded.CompareTo("2.5.13"));
    }

    [Fact]
    public void InfReadWhenModelSectionIsLast()
    {
        string inf = Path.Combine(dir, "net.inf");
        File.WriteAllText(inf, "[Version]\r\nSignature=\"$Windows NT$\"\r\nClass=Net ; adapters\r\nDriverVer=07/01/2006,8.4.21.0\r\n" +
            "[Strings]\r\nV = \"Intel\" ; maker\r\nE100.DeviceDesc = \"Intel(R) PRO/100\"\r\n[SourceDisksFiles]\r\ne100b325.sys = 1\r\n[SourceDisksFiles.x86]\r\ne100b.din = 1\r\n" +
            "[Manufacturer]\r\n%V% = Intel, NTx86\r\n[Intel.NTx86]\r\n%E100.DeviceDesc% = E100.ndi, PCI\\VEN_8086&DEV_1229\r\n");
        File.WriteAllText(Path.Combine(dir, "e100b325.sys"), "");
        File.WriteAllText(Path.Combine(dir, "e100b.din"), "");
        InfExtractor extractor = new InfExtractor();
        extractor.ExtractFrom(inf);
        Assert.Equal("Net", extractor.DriverClass);
        Assert.Equal("8.4.21.0", extractor.DriverVersion);
        Assert.Equal("Intel", extractor.GetManufacturer());
        Assert.Equal("Intel(R) PRO/100", extractor.GetDriver());
        Assert.Contains(Path.Combine(dir, "e100b325.sys").ToLower(), extractor.Files);
        Assert.Contains(Path.Combine(dir, "e100b.din").ToLower(), extractor.Files);
        Assert.True(extractor.AllFilesExist());
    }

    [Fact]
    public void TxtsetupOemRead()
    {
        string oem = Path.Combine(dir, "txtsetup.oem");
        File.WriteAllText(oem, "[Disks]\r\nd1 = \"Intel driver\", iaStor.sys, \\sub\r\n[scsi]\r\niaStor_ICH7DH = \"Intel(R) SATA RAID Controller\"\r\n" +
            "[Files.scsi.iaStor_ICH7DH]\r\ndriver = d1, iaStor.sys, iaStor\r\ninf    = d1, iaStor.inf\r\n" +
            "[HardwareIds.scsi.iaStor_ICH7DH]\r\nid = \"PCI\\VEN_8086&DEV_27C3&CC_0104\",\"iaStor\"\r\n");
        OEMExtractor extractor = new OEMExtractor();
        extractor.ExtractFrom(oem);
        Assert.Equal("iaStor_ICH7DH", extractor.InternalStrings[0]);
        Assert.Equal("Intel(R) SATA RAID Controller", extractor.NominalNames[0]);
        Assert.Equal("sub", extractor.FindFolderName("d1"));
        Assert.Equal("iaStor.inf", extractor.ExtractInfs("iaStor_ICH7DH")[0].infFileName);
        Assert.Equal("iaStor.sys", extractor.ExtractSyss("iaStor_ICH7DH")[0].sysFileName);
        Assert.Equal("PCI\\VEN_8086&DEV_27C3&CC_0104", extractor.ExtractHWIDs("iaStor_ICH7DH")[0].idString);
    }

    [Fact]
    public void UpdateBatchReadBackAndForeignTypeRefused()
    {
        string file = Path.Combine(dir, "batch.bin");
        DatabaseUpdateCollection batch = new DatabaseUpdateCollection();
        AddRecordAction add = new AddRecordAction();
        add.Id = 7;
        add.Content = "record";
        batch.Add(add);
        batch.Add(new RemoveRecordAction());
        batch.Serialize(File.Create(file));
        DatabaseUpdateCollection loaded = DatabaseUpdateCollection.Deserialize(file);
        Assert.Equal("record", ((AddRecordAction)loaded[0]).Content);
        Assert.IsType<RemoveRecordAction>(loaded[1]);

        using (Stream stream = File.Create(file))
            new BinaryFormatter().Serialize(stream, new List<Uri> { new Uri("http://localhost/") });
        Assert.Throws<SerializationException>(() => DatabaseUpdateCollection.Deserialize(file));
    }
}
