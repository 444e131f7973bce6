// Stand-in for the MCDBurner CD/DVD burner ActiveX control (CLSID 5DB9C0B5-1105-48F3-9790-5F1BB8B11B28) that
// AxMCDBURNERCONLib's AxMCDBurner hosts; Mono hosts no ActiveX. It keeps the disc's file tree (disc paths use '\'), writes it as
// an ISO 9660 + Joliet image with DiscUtils (El Torito no-emulation boot from BootImage, label VolumeID), and finds
// no burner drive: device calls fail with ErrorString set. Done events go to the sink before the call returns.
using System;
using System.Collections.Generic;
using System.IO;
using DiscUtils.Iso9660;

namespace MCDBURNERCONLib
{
    public class MCDBurnerStandIn : _DMCDBurner
    {
        const string NoDrive = "No burner drive is present.";
        readonly _DMCDBurnerEvents events;
        readonly Dictionary<string, string> disc = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public MCDBurnerStandIn(_DMCDBurnerEvents events) { this.events = events; JolietFileSystem = true; }

        public string AuthorizationKey { get; set; }
        public string AuthorizationName { get; set; }
        public int BlocksWritten { get; set; }
        public string BootImage { get; set; }
        public bool BurnProof { get; set; }
        public int CachePosition { get; set; }
        public int CacheSize { get; set; }
        public int DeviceBufferPosition { get; set; }
        public int DeviceBufferSize { get; set; }
        public short DeviceCount { get { return 0; } set { } }
        public short DeviceMaxReadSpeed { get; set; }
        public short DeviceMaxWriteSpeed { get; set; }
        public bool UDFBridge { get; set; }
        public short DiscIs { get; set; }
        public bool Erasable { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorString { get; set; }
        public bool FinalizeDisc { get; set; }
        public int FreeBlocksOnDisc { get; set; }
        public string ErrorStringW { get; set; }
        public int ImageSize { get { using (Stream image = Compose().Build()) return (int)(image.Length / 2048); } set { } }
        public bool JolietFileSystem { get; set; }
        public string MCDBVersion { get { return typeof(CDBuilder).Assembly.GetName().ToString(); } }
        public short MaxWriteSpeed { get; set; }
        public bool PerformOPC { get; set; }
        public bool PostGap { get; set; }
        public bool ReplaceFile { get; set; }
        public short SessionsOnDisc { get; set; }
        public int State { get; set; }
        public bool TestWrite { get; set; }
        public int TotalBlocksOnDisc { get; set; }
        public string VolumeID { get; set; }
        public short ReadSpeed { get; set; }
        public bool Writable { get; set; }
        public short WriteSpeed { get; set; }

        public string get_DeviceName(short id) { Fail(NoDrive); return ""; }

        public void AbortBurn() { }

        public bool BuildISOImage(string ISOFileName)
        {
            bool written = true;
            try
            {
                using (Stream image = Compose().Build())
                using (FileStream file = File.Create(ISOFileName))
                    image.CopyTo(file);
            }
            catch (Exception ex) { written = Fail(ex.Message); }
            events?.OnWriteDone(!written);
            return written;
        }

        public bool Burn() { Fail(NoDrive); events?.OnWriteDone(true); return false; }
        public bool BurnISOImage(string FileName) { return Burn(); }
        public void ClearAll() { disc.Clear(); }
        public bool CreateDir(string dest_path, string dir_name) { disc[Key(dest_path, dir_name)] = null; return true; }
        public bool CreateDirW(ref string DestPath, ref string DirName) { return CreateDir(DestPath, DirName); }
        public bool DeviceCan(short cID) { return Fail(NoDrive); }
        public bool DeviceIsBurner() { return Fail(NoDrive); }
        public bool EjectMedium() { return Fail(NoDrive); }
        public bool EraseDisc(bool Quick) { Fail(NoDrive); events?.OnEraseDone(true); return false; }
        public int ImportSession(short SessionNo, string dest_dir) { Fail(NoDrive); return ErrorNumber; }
        public int ImportSessionW(short SessionNo, ref string dest_dir) { return ImportSession(SessionNo, dest_dir); }

        // Recursive takes in sub-folders; SavePath keeps their relative paths under dest_path, else files land in it flat.
        public bool InsertDir(string dest_path, string file_path, string file_specs, bool Recursive, bool SavePath)
        {
            string root = file_path.TrimEnd('\\', '/');
            if (!Directory.Exists(root)) return Fail("Folder not found: " + file_path);
            SearchOption option = Recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            if (SavePath)
                foreach (string dir in Directory.GetDirectories(root, "*", option)) disc[Key(dest_path, dir.Substring(root.Length))] = null;
            foreach (string file in Directory.GetFiles(root, string.IsNullOrEmpty(file_specs) ? "*" : file_specs, option))
                if (!Add(Key(dest_path, SavePath ? file.Substring(root.Length) : Name(file)), file)) return false;
            return true;
        }

        public bool InsertDirW(ref string dest_path, ref string file_path, ref string file_specs, bool Recursive, bool SavePath) { return InsertDir(dest_path, file_path, file_specs, Recursive, SavePath); }
        public bool InsertFile(string dest_path, string file_name) { return Add(Key(dest_path, Name(file_name)), file_name); }
        public bool InsertFileW(ref string dest_path, ref string file_name) { return InsertFile(dest_path, file_name); }
        public bool InsertFileWithName(string dest_path, string file_name, string LongNameOnDisc, string ShortNameOnDisc) { return Add(Key(dest_path, LongNameOnDisc), file_name); }
        public bool InsertFileWithNameW(ref string dest_path, ref string file_name, ref string LongNameOnDisc, ref string ShortNameOnDisc) { return InsertFileWithName(dest_path, file_name, LongNameOnDisc, ShortNameOnDisc); }
        public bool LoadMedium() { return Fail(NoDrive); }
        public bool LockMedium() { return Fail(NoDrive); }

        // 0 when the composed image can be laid out, else ErrorNumber.
        public int Prepare()
        {
            try { Compose().Build().Dispose(); return 0; } catch (Exception ex) { Fail(ex.Message); return ErrorNumber; }
        }

        public bool SelectDevice(short Id) { return Fail(NoDrive); }
        public bool TestUnitReady() { return Fail(NoDrive); }
        public bool UnlockMedium() { return Fail(NoDrive); }
        public string GetVolumeIDW() { return VolumeID; }
        public void SetVolumeIDW(ref string VolumeID) { this.VolumeID = VolumeID; }
        public void SetDeviceSpeed(short ReadSpeed, short WriteSpeed) { this.ReadSpeed = ReadSpeed; this.WriteSpeed = WriteSpeed; }
        public void AboutBox() { }

        CDBuilder Compose()
        {
            CDBuilder builder = new CDBuilder { UseJoliet = JolietFileSystem };
            if (!string.IsNullOrEmpty(VolumeID)) builder.VolumeIdentifier = VolumeID;
            if (!string.IsNullOrEmpty(BootImage)) builder.SetBootImage(new MemoryStream(File.ReadAllBytes(BootImage)), BootDeviceEmulation.NoEmulation, 0x07C0);
            foreach (KeyValuePair<string, string> entry in disc)
                if (entry.Value == null) builder.AddDirectory(entry.Key); else builder.AddFile(entry.Key, entry.Value);
            return builder;
        }

        bool Add(string key, string source)
        {
            if (!File.Exists(source)) return Fail("File not found: " + source);
            if (disc.ContainsKey(key) && !ReplaceFile) return Fail("Already on the disc: " + key);
            disc[key] = source;
            return true;
        }

        bool Fail(string message)
        {
            ErrorNumber = 1;
            ErrorString = ErrorStringW = message;
            return false;
        }

        static string Key(string dest_path, string name) { return string.Join("\\", (dest_path + "\\" + name).Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries)); }
        static string Name(string path) { return path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1); }
    }
}
