using System;
using System.Collections.Generic;
using System.IO;
using PritaTia.SSpacker;

namespace EvdaDex.DriverPackLib
{
    /// <summary>
    /// Класс, представляющий драйвер из драйвер-пака
    /// </summary>
    public class PackedDriver
    {
        /// <summary>
        /// Структура, представляющая заголовок драйвера
        /// </summary>
        [Serializable]
        public struct PackedDriverInfo
        {
            /// <summary>
            /// Имя драйвера
            /// </summary>
            public string Name;
            /// <summary>
            /// Имя *.inf-файла драйвера
            /// </summary>
            public string InfFileName;
        }

        string pathInFile;
        DriverPack driverPack;

        /// <summary>
        /// Создает объект, представляющий драйвер из драйвер-пака
        /// </summary>
        /// <param name="pathInFile">Путь к драйверу</param>
        /// <param name="driverPack">Драйвер-пак</param>
        public PackedDriver(String pathInFile, DriverPack driverPack)
        {
            this.pathInFile = pathInFile;
            this.driverPack = driverPack;
        }

        /// <summary>
        /// Информация, записанная в заголовке драйвера
        /// </summary>
        public PackedDriverInfo Info
        {
            get
            {
                string infoFile = Path.Combine(pathInFile, "ssdrvinfo");
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    driverPack.Extract(driverPack.GetHeader(infoFile), memoryStream);
                    memoryStream.Position = 0;
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Binder = new DriverPack.InfoBinder(typeof(PackedDriverInfo));
                    return (PackedDriverInfo)formatter.Deserialize(memoryStream);
                }
            }
            set
            {
                string infoFile = Path.Combine(pathInFile, "ssdrvinfo");
                try
                {
                    driverPack.Remove(driverPack.GetHeader(infoFile));
                }
                catch { }
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(memoryStream, value);
                    memoryStream.Position = 0;
                    driverPack.Add(memoryStream, infoFile);
                }
            }
        }

        /// <summary>
        /// Возвращает список файлов, принадлежащих данному драйверу
        /// </summary>
        public List<SSPackFile.FileHeader> Files
        {
            get
            {
                List<SSPackFile.FileHeader> result = new List<SSPackFile.FileHeader>();

                foreach (SSPackFile.FileHeader fileHeader in driverPack.Files)
                {
                    if (fileHeader.Name.StartsWith(pathInFile) && fileHeader.Name != Path.Combine(pathInFile, "ssdrvinfo"))
                        result.Add(fileHeader);
                }
                return result;
            }
        }

        /// <summary>
        /// Размер драйвера
        /// </summary>
        public long Size
        {
            get
            {
                long result = 0;
                foreach (SSPackFile.FileHeader fileHeader in Files)
                {
                    result += fileHeader.Size;
                }
                return result;
            }
        }

        /// <summary>
        /// Путь к драйверу в драйвер-паке
        /// </summary>
        public String PathInFile
        {
            get { return pathInFile; }
        }

        /// <summary>
        /// Драйвер-пак, которому принадлежит данный драйвер
        /// </summary>
        public DriverPack DriverPack
        {
            get { return driverPack; }
        }

        /// <summary>
        /// Извлекает драйвер из драйвер-пака
        /// </summary>
        /// <param name="path">Путь, по которому будет происходить извлечение</param>
        public void Extract(String path)
        {
            driverPack.ExtractDriver(path, this);
        }

        /// <summary>
        /// Удаляет драйвер из драйвер-пака
        /// </summary>
        public void Remove()
        {
            driverPack.RemoveDriver(this);
        }
    }


}
