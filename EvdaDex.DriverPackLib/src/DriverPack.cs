/*
 * Treats a pack container as a driver pack. The entry "ssdrvpckinfo" holds a binary-serialized
 * DriverPackInfo header. Each driver lives under its own top-level folder with an "ssdrvinfo"
 * entry, and drivers are found by grouping entry names by their first folder. PackedDriver objects
 * hold a reference to this pack and route info, extraction and removal back through it. Add,
 * extract and remove operations set the shared size fields before calling base operations, so the
 * base's ProgressChanged percentages can be rescaled into DriverPackProgressChanged.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using PritaTia.SSpacker;
using PritaTia.UIlibrary;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace EvdaDex.DriverPackLib
{
    /// <summary>
    /// Класс, представляющий драйвер-пак
    /// </summary>
    public class DriverPack : SSPackFile
    {
        /// <summary>
        /// Стурктура, представляющая заголовок драйвер-пака
        /// </summary>
        [Serializable]
        public struct DriverPackInfo
        {
            /// <summary>
            /// Имя драйвер-пака
            /// </summary>
            public string Name;
            /// <summary>
            /// Версия драйвер-пака
            /// </summary>
            public string Version;
            /// <summary>
            /// Автор драйвер-пака
            /// </summary>
            public string Author;
            /// <summary>
            /// Описание драйвер-пака
            /// </summary>
            public string Description;
            /// <summary>
            /// Тип описываемых драйверов
            /// </summary>
            public string ClassType;
        }

        /// <summary>
        /// Lets the formatter read the one header type that it is given and nothing else.
        /// </summary>
        internal sealed class InfoBinder : SerializationBinder
        {
            /// <summary>
            /// The only type this binder resolves; it is used for reading both DriverPackInfo and
            /// PackedDriverInfo.
            /// </summary>
            readonly Type infoType;

            public InfoBinder(Type infoType)
            {
                this.infoType = infoType;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is compared and assemblyName is ignored; any other name
                // makes Deserialize fail with a SerializationException.
                if (typeName == infoType.FullName)
                    return infoType;
                throw new SerializationException("Invalid driver pack.");
            }
        }

        /// <summary>
        /// Backing delegate for the custom event; DriverPack_ProgressChanged checks it for null
        /// before invoking it.
        /// </summary>
        ProgressChangedEventHandler driverPackProgressChangedHandler;

        /// <summary>
        /// Возникает при изменении состояния драйвер-пака
        /// </summary>
        public event ProgressChangedEventHandler DriverPackProgressChanged
        {
            add { driverPackProgressChangedHandler += value; }
            remove { driverPackProgressChangedHandler -= value; }
        }

        /// <summary>
        /// Total bytes of the current operation; -1 passes base percentages through unchanged, and
        /// 0 suppresses forwarded events.
        /// </summary>
        long filesSize;
        /// <summary>
        /// Bytes of entries already finished in the current operation.
        /// </summary>
        long filesSizeProcessed;
        /// <summary>
        /// Bytes of the entry currently being processed.
        /// </summary>
        long fileSize;

        /// <summary>
        /// Создает новый объект, представляющий драйвер-пак
        /// </summary>
        /// <param name="fileName">Имя файла с драйвер-паком</param>
        public DriverPack(String fileName): base(fileName)
        {
            // A pack the base reports as Created gets a default header, so CheckValidity accepts
            // it when it is opened again; an existing pack must already have a header.
            if (Created)
            {
                DriverPackInfo info = new DriverPackInfo();
                info.Name = "new driver pack";
                info.Version = "";
                info.Author = "";
                info.Description = "";
                info.ClassType = "";
                Info = info;
            }
            else CheckValidity();

            // Subscribed after the default header is written, so that write forwards no progress
            // event.
            ProgressChanged += this.DriverPack_ProgressChanged;
        }

        /// <summary>
        /// Информация, записываемая в заголовке драйвер-пака
        /// </summary>
        public DriverPackInfo Info
        {
            get
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    Extract(GetHeader("ssdrvpckinfo"), memoryStream);
                    // Extract leaves the stream at its end, so it is rewound before deserializing.
                    memoryStream.Position = 0;
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Binder = new InfoBinder(typeof(DriverPackInfo));
                    return (DriverPackInfo)formatter.Deserialize(memoryStream);
                }
            }
            set
            {
                try
                {
                    // Removes the old entry so the pack keeps a single header; the failure on a
                    // pack with no header yet is ignored.
                    Remove(GetHeader("ssdrvpckinfo"));
                }
                catch { }
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Writing uses no binder; only reading is restricted to the header type.
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(memoryStream, value);
                    memoryStream.Position = 0;
                    Add(memoryStream, "ssdrvpckinfo");
                }
            }
        }

        /// <summary>
        /// Список драйверов, содержащихся в драйвер-паке
        /// </summary>
        public List<PackedDriver> Drivers
        {
            get
            {
                List<String> driverNames = new List<String>();
                foreach (SSPackFile.FileHeader fileHeader in Files)
                {
                    // Only entries containing a separator belong to drivers, so top-level entries
                    // such as "ssdrvpckinfo" are skipped. For example, "g1\a.inf", "g1\ssdrvinfo"
                    // and "g2\b.sys" yield the drivers "g1" and "g2", kept in first-seen order.
                    int k = fileHeader.Name.IndexOf(Path.DirectorySeparatorChar);
                    if (k != -1)
                    {
                        string dir = fileHeader.Name.Substring(0, k);
                        if (!driverNames.Contains(dir))
                            driverNames.Add(dir);
                    }
                }
                List<PackedDriver> result = new List<PackedDriver>();
                foreach (String driverName in driverNames)
                    result.Add(new PackedDriver(driverName + Path.DirectorySeparatorChar, this));

                return result;
            }
        }

        /// <summary>
        /// Извлекает драйвер из драйвер-пака
        /// </summary>
        /// <param name="path">Путь, куда извлекается драйвер</param>
        /// <param name="driver">Драйвер</param>
        public void ExtractDriver(string path, PackedDriver driver)
        {
            // driver.Size excludes "ssdrvinfo", and so does this loop, so the extracted bytes add
            // up to filesSize.
            filesSize = driver.Size;
            filesSizeProcessed = 0;

            foreach (SSPackFile.FileHeader fileHeader in Files)
            {
                if (fileHeader.Name.StartsWith(driver.PathInFile) && fileHeader.Name != Path.Combine(driver.PathInFile, "ssdrvinfo"))
                {
                    fileSize = fileHeader.Size;
                    // The entry name minus the driver prefix is resolved under path, and the
                    // result must stay inside root. For example, path "C:\out" and entry
                    // "g1\..\..\x.sys" resolve to "C:\x.sys", which is not under "C:\out\", so it
                    // throws. The comparison ignores case.
                    string target = Path.GetFullPath(Path.Combine(path, fileHeader.Name.Substring(driver.PathInFile.Length)));
                    string root = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                        throw new Exception("Invalid driver pack.");
                    Extract(fileHeader, target);
                    // Advanced after each entry so the next entry's percentages start from the
                    // bytes already done.
                    filesSizeProcessed += fileSize;
                }
            }
        }

        /// <summary>
        /// Удаляет драйвер из драйвер-пака
        /// </summary>
        /// <param name="driver">Драйвер</param>
        public void RemoveDriver(PackedDriver driver)
        {
            List<SSPackFile.FileHeader> fileHeaders = new List<SSPackFile.FileHeader>();
            foreach (SSPackFile.FileHeader fileHeader in Files)
            {
                // Also matches "ssdrvinfo", so the driver's header goes too and it no longer
                // appears in Drivers.
                if (fileHeader.Name.StartsWith(driver.PathInFile))
                {
                    fileHeaders.Add(fileHeader);
                }
            }

            // Removal percentages from the base are forwarded unscaled.
            filesSize = -1;
            Remove(fileHeaders);
        }

        /// <summary>
        /// Добавляет драйвер в драйвер-пак
        /// </summary>
        /// <param name="rootPath">Путь к каталогу, содержащему драйвер</param>
        /// <param name="files">Файлы драйвера</param>
        /// <param name="info">Информация, записываемая в заголовке драйвера</param>
        /// <returns>Добавленный драйвер</returns>
        public PackedDriver AddDriver(String rootPath, List<string> files, PackedDriver.PackedDriverInfo info)
        {
            // Rejects a driver whose .inf file has the same MD5 as the stored hash of any existing
            // driver's .inf entry.
            if (ContainsDriverWithInfHash(ComputeHash(Path.Combine(rootPath, info.InfFileName))))
                throw new Exception(LocalizationManager.GetString("DriverAlreadyExist"));

            // A new GUID folder gives the driver a prefix no other driver shares.
            PackedDriver driver = new PackedDriver(Guid.NewGuid().ToString() + Path.DirectorySeparatorChar, this);

            filesSize = 0;
            foreach (String s in files)
                filesSize += new FileInfo(s).Length;
            filesSizeProcessed = 0;

            foreach (String s in files)
            {
                // The directory listing returns the name with its on-disk casing; [0] throws if
                // the file is missing. The entry name is the path relative to rootPath.
                // Substring(rootPath.Length + 1) drops the root and one separator, so rootPath
                // must have no trailing separator and every file must lie under it. For example,
                // rootPath "C:\drv" and file "C:\drv\x64\a.sys" give "<guid>\x64\a.sys".
                string newFileName = new DirectoryInfo(Path.GetDirectoryName(s)).GetFileSystemInfos(Path.GetFileName(s))[0].FullName;

                fileSize = new FileInfo(s).Length;
                Add(newFileName, Path.Combine(driver.PathInFile, newFileName.Substring(rootPath.Length + 1)));
                filesSizeProcessed += fileSize;
            }
            filesSize = 0; // запись ssdrvinfo не учитывается в прогрессе (иначе больше 100%)
            // Writes the "ssdrvinfo" entry that Info, Drivers' callers and the duplicate check
            // read back.
            driver.Info = info;
            return driver;
        }

        /// <summary>
        /// Удаляет все драйверы из драйвер-пака
        /// </summary>
        public void RemoveAllDrivers()
        {
            List<SSPackFile.FileHeader> fileHeaders = new List<SSPackFile.FileHeader>();
            foreach (SSPackFile.FileHeader fileHeader in Files)
            {
                // Keeps only the pack header, so the pack still passes CheckValidity.
                if (fileHeader.Name != "ssdrvpckinfo")
                    fileHeaders.Add(fileHeader);
            }

            filesSize = -1;
            Remove(fileHeaders);
        }

        void CheckValidity()
        {
            try
            {
                // Only the entry's existence is checked; its content is read later by Info.
                GetHeader("ssdrvpckinfo");
            }
            catch (FileNotFoundException)
            {
                throw new Exception("Invalid driver pack.");
            }
        }

        void DriverPack_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Scales the base's per-entry percentage into a whole-operation percentage. For
            // example, filesSize 1000, filesSizeProcessed 400, fileSize 200 and 50% give (400 +
            // 2*50)*100/1000 = 50. fileSize/100 is integer division, so an entry under 100 bytes
            // adds nothing until it finishes. A zero filesSize sends no event and avoids dividing
            // by zero.
            if (driverPackProgressChangedHandler != null)
                if (filesSize == -1)
                    driverPackProgressChangedHandler(sender, e);
                else if (filesSize != 0)
                    driverPackProgressChangedHandler(sender, new ProgressChangedEventArgs((int)((filesSizeProcessed + fileSize / 100 * e.ProgressPercentage) * 100 / filesSize), this));
        }

        bool ContainsDriverWithInfHash(byte[] hash)
        {
            foreach (PackedDriver driver in Drivers)
            {
                // Compares against the hash stored in the header of the driver's .inf entry; a
                // match needs equal length and all bytes equal.
                byte[] driverHash = GetHeader(Path.Combine(driver.PathInFile, driver.Info.InfFileName)).Hash;
                if (hash.Length == driverHash.Length)
                {
                    // Set to true at the first differing byte; it stays false only for a full
                    // match.
                    bool l = false;
                    for (int i = 0; i < hash.Length; i++)
                        if (hash[i] != driverHash[i])
                        {
                            l = true;
                            break;
                        }
                    if (!l)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Вычисляет MD5-хэш файла
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <returns>MD5-хэш файла</returns>
        public static byte[] ComputeHash(String fileName)
        {
            // FileShare.Read lets others read the file, but not write it, while it is hashed.
            using (Stream inStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    // Data written to Stream.Null passes only through md5. Disposing the
                    // CryptoStream finalizes the hash, which is why md5.Hash is read after this
                    // block.
                    using (CryptoStream cryptoStream = new CryptoStream(Stream.Null, md5, CryptoStreamMode.Write))
                    {
                        const int bufferSize = 1048576;
                        int r;
                        byte[] buffer = new byte[bufferSize];

                        do
                        {
                            r = inStream.Read(buffer, 0, bufferSize);
                            cryptoStream.Write(buffer, 0, r);
                        } while (buffer.Length == r);
                    }
                    return md5.Hash;
                }
            }
        }
    }
}
