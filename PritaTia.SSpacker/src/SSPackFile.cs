using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Org.Mentalis.SecurityServices.Cryptography;

namespace PritaTia.SSpacker
{
    /// <summary>
    /// Provides compress functions. Allows enable encrypting for files in the archive. Other functions.
    /// </summary>
    public class SSPackFile : IDisposable
    {
        #region Private fields

        private string fileName;
        private FileStream fileStream;
        private List<FileHeader> filesCached;
        private SSpackFileHeader header;
        private string encryptingPassword;
        private bool compress;
        private bool created;
        private int blockSize = 1048576;

        #endregion

        #region Structs

        class FileAlreadyExistException: Exception
        {
            public FileAlreadyExistException() : base() { }
        }

        /// <summary>
        /// Holds file system information about file in the archive.
        /// </summary>   
        [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
        public struct FileHeader
        {
            /// <summary>
            /// Size of this FileHeader in bytes.
            /// </summary>
            public Int32 HeaderSize;   // don't change, very important to file serializer

            /// <summary>
            /// Inner path and file name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string Name;
            /// <summary>
            /// MD5 of file.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Hash;
            /// <summary>
            /// Not packed size (original size).
            /// </summary>
            public Int64 Size;
            /// <summary>
            /// Packed size.
            /// </summary>
            public Int64 SizePacked;
            /// <summary>
            /// File attributes.
            /// </summary>
            public FileAttributes Attributes;
            /// <summary>
            /// Date and time of the last update of a file or directory ("file access" in Windows).
            /// </summary>
            public OleDate LastAccessTime;
            /// <summary>
            /// Date and time of the last change of a file or directory ("file modified" in Windows).
            /// </summary>
            public OleDate LastWriteTime;
            /// <summary>
            /// Date and time of the creation of a file or directory ("file created" in Windows).
            /// </summary>
            public OleDate CreationTime;
            /// <summary>
            /// A value that indicates whether this file is compressed (this is file property, not <see cref="SSPackFile.Compress">SSPackFile.Compress</see>).
            /// </summary>
            public bool Compressed;
            /// <summary>
            /// A value that indicates whether this file is encrypted.
            /// </summary>
            public bool Encrypted;

            /// <summary>
            /// Private field that is used for editing purposes.
            /// </summary>
            public Int64 HeaderPosition;   // don't change, very important to compute
            /// <summary>
            /// Private field that is used for editing purposes.
            /// </summary>
            public Int64 FilePosition;   // don't change, very important to compute
        }

        /// <summary>
        /// A date held as the 8-byte OLE date of the header layout (Mono cannot marshal DateTime fields).
        /// </summary>
        public struct OleDate
        {
            double value;
            public static implicit operator DateTime(OleDate date) { return DateTime.FromOADate(date.value); }
            public static implicit operator OleDate(DateTime date) { return new OleDate { value = date.ToOADate() }; }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct SSpackFileHeader
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public char[] MagicWord;
            public int VersionMajor;
            public int VersionMinor;
            public int HeaderSize;
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Constructor. Creates a new archive file if not exists.
        /// </summary>
        /// <param name="fileName">Full or relative filename for archive.</param>
        public SSPackFile(string fileName)
        {
            this.fileName = fileName;
            
            // opens the file
            Open();
        }

        /// <summary>
        /// Sets a password used for encryption.
        /// </summary>
        public string EncryptingPassword
        {
            set
            {
                this.encryptingPassword = value;
            }
        }

        /// <summary>
        /// Sets a value indicating whether the files should be compressed. (Property does not affect reading or extracting operations.)
        /// </summary>
        public bool Compress
        {
            set
            {
                this.compress = value;
            }
        }

        /// <summary>
        /// Gets or sets block size. Default 1 MB.
        /// </summary>
        public int BlockSize
        {
            get { return this.blockSize; }
            set { this.blockSize = value; }
        }

        /// <summary>
        /// Gets list of all files in archive.
        /// </summary>
        public List<FileHeader> Files
        {
            get
            {
                if (this.filesCached == null)
                {
                    // make new list
                    this.filesCached = new List<FileHeader>();
                    // get to the first file position
                    this.fileStream.Seek(this.header.HeaderSize, SeekOrigin.Begin);

                    int structSize;
                    byte[] bufferRawSize;
                    byte[] buffer;
                    FileHeader fileHeader;

                    while (this.fileStream.Position < this.fileStream.Length)
                    {
                        // read size of file header from the first 4 bytes of struct
                        bufferRawSize = new byte[Marshal.SizeOf(typeof(Int32))];
                        this.fileStream.Read(bufferRawSize, 0, bufferRawSize.Length);
                        structSize = BitConverter.ToInt32(bufferRawSize, 0);
                        // and seek back 4 bytes (rewind)
                        this.fileStream.Seek(-bufferRawSize.Length, SeekOrigin.Current);

                        buffer = new byte[structSize];    // create a buffer
                        if (this.fileStream.Read(buffer, 0, buffer.Length) != structSize)
                            throw new Exception("Archive is corrupted.");

                        object structHeader = RawSerializer.RawDeserialize(buffer, typeof(FileHeader));
                        if (structHeader != null)
                            fileHeader = (FileHeader)structHeader;
                        else
                            throw new Exception("Archive is corrupted.");

                        fileHeader.FilePosition = this.fileStream.Position;
                        fileHeader.HeaderPosition = this.fileStream.Position - structSize;
                        this.filesCached.Add(fileHeader);  // add struct

                        this.fileStream.Seek(fileHeader.SizePacked, SeekOrigin.Current);  // go to the begin of next file header
                    }
                }

                return this.filesCached;
            }
        }

        /// <summary>
        /// Length of archive file in bytes.
        /// </summary>
        public Int64 Length
        {
            get { return fileStream.Length; }
        }

        /// <summary>
        /// A value indicating whether archive file was created.
        /// </summary>
        public bool Created
        {
            get { return this.created; }
        }

        /// <summary>
        /// A value indicating whether opened archive is read only.
        /// </summary>
        public bool ReadOnly
        {
            get { return !this.fileStream.CanWrite; }
        }

        /// <summary>
        /// SSpack file format version (of opened archive).
        /// </summary>
        public Version SSpackFileVersion
        {
            get { return new Version(this.header.VersionMajor, this.header.VersionMinor); }
        }

        /// <summary>
        /// SSpack file format current implemented version (of this class).
        /// </summary>
        public static Version SSpackerVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Occurs when a process on files (packing or unpacking) changes a progress.
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Adds a file or directory. If the file with specified inner path and filename already exists in the archive, an exception is raised.
        /// </summary>
        /// <param name="fileName">Filename for adding. If filename is a directory, then it adds a directory in to the archive.</param>
        /// <param name="innerFileName">Inner path and filename (relative path in archive).</param>
        public void Add(string fileName, string innerFileName)
        {
            if (fileName == null)
                throw new ArgumentNullException("fileName");
            if (innerFileName == null)
                throw new ArgumentNullException("innerFileName");

            Stream inputStream = null; // stream for storing file's content
            if (File.Exists(fileName))
            {
                Int64 size;
                FileInfo fileInfo = null;
                fileInfo = new FileInfo(fileName);
                size = fileInfo.Length;
                if (this.compress && size > 4073741824L)
                    throw new Exception("Can not compress file larger than 4 GB. Turn the compression off.");
                inputStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                try
                {
                    Add(inputStream, innerFileName, fileInfo.Attributes, fileInfo.LastAccessTime, fileInfo.LastWriteTime, fileInfo.CreationTime);
                }
                finally
                {
                    inputStream.Close();
                }
            }
            else
                if (Directory.Exists(fileName))
                {
                    DirectoryInfo directoryInfo = null;
                    directoryInfo = new DirectoryInfo(fileName);
                    Add(Stream.Null, innerFileName, directoryInfo.Attributes, directoryInfo.LastAccessTime, directoryInfo.LastWriteTime, directoryInfo.CreationTime);
                }
                else
                    throw new FileNotFoundException("File or directory \"" + fileName + "\" does not exist.");
        }

        /// <summary>
        /// Adds a new stream with specified inner path and file name to the archive. If the file with specified inner path and filename already exists in the archive, an exception is raised.
        /// </summary>
        /// <param name="inputStream">Stream to be added.</param>
        /// <param name="innerFileName">Inner path and filename (relative path in archive).</param>
        public void Add(Stream inputStream, string innerFileName)
        {
            if (inputStream == null)
                throw new ArgumentNullException("inputStream");
            if (innerFileName == null)
                throw new ArgumentNullException("innerFileName");

            Add(inputStream, innerFileName, FileAttributes.Normal, DateTime.Now, DateTime.Now, DateTime.Now);
        }

        /// <summary>
        /// Removes file from the archive.
        /// </summary>
        /// <param name="file">Header of file in the archive to be removed.</param>
        public void Remove(FileHeader file)
        {
            // make a list of one filename
            List<FileHeader> fileHeader = new List<FileHeader>();
            fileHeader.Add(file);
            // remove
            Remove(fileHeader);
        }

        /// <summary>
        /// Removes files from the archive.
        /// </summary>
        /// <param name="files">List of headers of files in the archive to be removed.</param>
        public void Remove(List<FileHeader> files)
        {
            if (files == null)
                throw new ArgumentNullException("files");

            Stream tempFileStream = null;  // temporary stream
            string tempFileName = null;  // temporary file for new archive file
            byte[] buffer = null;

            try
            {
                if (!this.fileStream.CanWrite)
                    throw new Exception("Archive is read only.");

                // check that all specified files exist in archive and get their current positions
                List<FileHeader> filesToRemove = new List<FileHeader>();
                foreach (FileHeader r in files)
                {
                    bool exists = false;
                    foreach (FileHeader f in this.Files)
                        if (r.Name == f.Name)
                        {
                            exists = true;
                            break;
                        }
                    if (!exists)
                        throw new FileNotFoundException("File \"" + r.Name + "\" doesn't exist in archive.");

                    FileHeader current = r;
                    RecomputePositions(ref current);
                    filesToRemove.Add(current);
                }
                files = filesToRemove;

                // file name for the temporary archive
                tempFileName = Path.GetTempFileName();
                tempFileStream = File.Open(tempFileName, FileMode.Create, FileAccess.Write);

                tempFileStream.Write(RawSerializer.RawSerialize(this.header), 0, this.header.HeaderSize);

                foreach (FileHeader f in this.Files)
                {
                    // look if the file's header does not exist in the specified list
                    bool add = true;
                    foreach (FileHeader r in files)
                        if (r.Name == f.Name)
                        {
                            add = false;
                            break;
                        }

                    // if the file header does not exist, copy file into temporary archive
                    if (add)
                    {
                        this.fileStream.Seek(f.HeaderPosition, SeekOrigin.Begin);
                        buffer = new byte[this.blockSize];
                        Int64 length = 0;
                        Int64 needToRead = f.HeaderSize + f.SizePacked;
                        do
                        {
                            int currentRead;
                            if (needToRead - length > this.blockSize)
                                currentRead = this.blockSize;
                            else
                                currentRead = (int)(needToRead - length);
                            if (this.fileStream.Read(buffer, 0, currentRead) != currentRead)
                                throw new Exception("Archive is corrupted.");
                            tempFileStream.Write(buffer, 0, currentRead);
                            length += currentRead;

                            if (ProgressChanged != null)  // create an event
                                ProgressChanged(this, new ProgressChangedEventArgs(((int)(this.fileStream.Position * (Int64)100 / this.fileStream.Length)), this));
                        } while (needToRead - length > 0);
                    }
                }

                this.fileStream.Close();
                this.fileStream = null;
                tempFileStream.Flush();
                tempFileStream.Close();
                File.Delete(this.fileName);   // delete original
                File.Move(tempFileName, this.fileName);   // copy temporary without removed file to original
                Open();  // reopen
                this.filesCached = null;  // reset cached files
            }
            catch
            {
                if (tempFileStream != null)
                    tempFileStream.Close();
                if (tempFileName != null && File.Exists(tempFileName))
                    File.Delete(tempFileName);
                throw;
            }
        }

        /// <summary>
        /// Extracts file or directory from the archive. If the file or directory with specified name already exists, an exception is raised.
        /// </summary>
        /// <param name="file">Header of file or directory in the archive.</param>
        /// <param name="outFileName">Filename for saving extracted file or directory. Specified path in name should exist in file system or it is created.</param>
        public void Extract(FileHeader file, string outFileName)
        {
            if (outFileName == null)
                throw new ArgumentNullException("outFileName");

            Extract(file, outFileName, false);
        }

        /// <summary>
        /// Extracts file or directory from the archive.
        /// </summary>
        /// <param name="file">Header of file or directory in the archive.</param>
        /// <param name="outFileName">Filename for saving extracted file or directory. Specified path in name should exist in file system or it is created.</param>
        /// <param name="overwrite">If set to true and the file with specified name already exists, it is overwritten. Else an exception is raised.</param>
        public void Extract(FileHeader file, string outFileName, bool overwrite)
        {
            if (outFileName == null)
                throw new ArgumentNullException("outFileName");

            if ((file.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
            {  // is a file
                FileInfo fileInfo = null;   // file properties
                Stream outputStream = null;   // stream for writing file's content

                try
                {
                    if (!overwrite && File.Exists(outFileName))
                        throw new FileAlreadyExistException();

                    // create directory if not exists
                    string directoryName = Path.GetDirectoryName(outFileName);
                    if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                        Directory.CreateDirectory(directoryName);

                    // open specified file as writable
                    outputStream = File.Open(outFileName, FileMode.Create, FileAccess.Write);

                    Extract(file, outputStream);

                    outputStream.Flush();
                    outputStream.Close();

                    // set file parameters
                    fileInfo = new FileInfo(outFileName);
                    try
                    {
                        fileInfo.LastAccessTime = file.LastAccessTime;
                        fileInfo.LastWriteTime = file.LastWriteTime;
                        fileInfo.CreationTime = file.CreationTime;
                        fileInfo.Attributes = file.Attributes;
                    }
                    catch { }
                }
                catch (FileAlreadyExistException)
                {
                    if (outputStream != null)
                        outputStream.Close();
                    throw;
                }
                catch (Exception)
                {
                    if (outputStream != null)
                        outputStream.Close();
                    if (File.Exists(outFileName))
                        File.Delete(outFileName);  // delete extracted file if error occures
                    throw;
                }
            }
            else
            {  // is a directory
                DirectoryInfo directoryInfo = null;   // directory  properties 
             
                if (!overwrite && Directory.Exists(outFileName))
                    throw new FileAlreadyExistException();

                // create directory if not exists
                if (!Directory.Exists(outFileName))
                    Directory.CreateDirectory(outFileName);

                // set directory parameters
                directoryInfo = new DirectoryInfo(outFileName);
                try
                {
                    directoryInfo.LastAccessTime = file.LastAccessTime;
                    directoryInfo.LastWriteTime = file.LastWriteTime;
                    directoryInfo.CreationTime = file.CreationTime;
                    directoryInfo.Attributes = file.Attributes;
                }
                catch { }
            }
        }

        /// <summary>
        /// Extracts file for which the specified header is; writes a content of file to the output stream.
        /// </summary>
        /// <param name="file">Header of file in the archive.</param>
        /// <param name="outputStream">Output stream for saving file.</param>
        public void Extract(FileHeader file, Stream outputStream)
        {
            if (outputStream == null)
                throw new ArgumentNullException("outputStream");

            Stream extractStream = null;
            ARCFourManaged rc4 = null;
            ICryptoTransform decryptor = null;
            byte[] iv = null;
            MD5CryptoServiceProvider md5 = null;
            CryptoStream cs = null;
            byte[] buffer = null;

            if (!outputStream.CanWrite)
                throw new Exception("Specified input stream does not support writing.");

            if (file.Encrypted && encryptingPassword == null)
                throw new Exception("No password specified for encrypted file.");

            // exists specified file in archive?
            bool found = false;
            foreach (FileHeader f in Files)
                if (file.Name == f.Name)
                {
                    found = true;
                    break;
                }
            if (!found)
                throw new FileNotFoundException("File \"" + file.Name + "\" does not exist in archive.");

            RecomputePositions(ref file);  // find file's position

            this.fileStream.Seek(file.FilePosition, SeekOrigin.Begin);  // to the begin of file location

            extractStream = this.fileStream;

            md5 = new MD5CryptoServiceProvider();
            cs = new CryptoStream(Stream.Null, md5, CryptoStreamMode.Write);

            if (file.Encrypted)
            {
                rc4 = new ARCFourManaged();
                
                iv = new byte[1];
                if (extractStream.Read(iv, 0, 1) != 1)
                    throw new Exception("Archive is corrupted.");

                decryptor = rc4.CreateDecryptor(new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(encryptingPassword)), iv);
                extractStream = new CryptoStream(extractStream, decryptor, CryptoStreamMode.Read);
            }

            if (file.Compressed)
                extractStream = new GZipStream(extractStream, CompressionMode.Decompress, true);

            Int64 length = file.Size;
            if (length > 0)
            {
                buffer = new byte[this.blockSize];

                Int64 offset = 0;
                int read;

                do
                {
                    if (length - offset > this.blockSize)
                        read = this.blockSize;
                    else
                        read = (int)(length - offset);

                    try
                    {
                        int got = 0, n;
                        while (got < read && (n = extractStream.Read(buffer, got, read - got)) > 0)
                            got += n;
                        if (got != read)
                            throw new Exception("Archive is corrupted.");
                    }
                    catch (CryptographicException e) // password was wrong
                    {
                        throw new Exception("Access denied. Bad password was used for decryption.", e);
                    }
                    catch (InvalidDataException e)
                    {
                        if (file.Encrypted) // wrong password
                            throw new Exception("Access denied. Bad password was used for decryption.", e);
                    }
                    catch (IOException e) when (file.Encrypted) // wrong password (Mono's GZipStream)
                    {
                        throw new Exception("Access denied. Bad password was used for decryption.", e);
                    }

                    outputStream.Write(buffer, 0, read);
                    cs.Write(buffer, 0, read);

                    offset += read;

                    if (ProgressChanged != null)  // create an event
                        ProgressChanged(this, new ProgressChangedEventArgs(((int)(offset * (Int64)100 / length)), this));

                } while (length - offset > 0);
            }

            cs.Close();
            byte[] hashData = md5.Hash;
            string ex = "Checksum failed. File is corrupted" + (file.Encrypted == true ? " or bad password was used for decryption." : ".");
            if (hashData.Length != file.Hash.Length)
                throw new Exception(ex);
            for (int i = 0; i < hashData.Length; i++)
                if (hashData[i] != file.Hash[i])
                    throw new Exception(ex);
        }

        /// <summary>
        /// Gets file header (struct <see cref="FileHeader">SSpackFile.FileHeader</see>) from the archive by specified inner path and file name.
        /// </summary>
        /// <param name="innerFileName">Inner path and filename (relative path in archive).</param>
        public FileHeader GetHeader(string innerFileName)
        {
            if (innerFileName == null)
                throw new ArgumentNullException("innerFileName");

            foreach (FileHeader f in this.Files)
                if (f.Name == innerFileName)
                    return f;
            throw new FileNotFoundException("File \"" + innerFileName + "\" does not exist in archive.");
        }

        /// <summary>
        /// Closes the archive file.
        /// </summary>
        public void Close()
        {
            if (this.fileStream != null)
            {
                this.fileStream.Flush();
                this.fileStream.Close();
                this.fileStream = null;
            }
        }

        /// <summary>
        /// Closes the archive file.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        #endregion

        #region Private functions

        private void Open()
        {
            try
            {
                if (this.fileStream != null)
                    return;

                this.created = false;
                // if archive doesn't exist, create it
                if (!File.Exists(this.fileName))
                    this.created = true;

                try
                {
                    // if file error, open as read only
                    this.fileStream = File.Open(this.fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                }
                catch (UnauthorizedAccessException)
                {
                    this.fileStream = File.Open(this.fileName, FileMode.Open, FileAccess.Read);
                }

                if (this.created)
                {  // if created, write the file header
                    SSpackFileHeader sSpackFileHeader = GetCurrentVersionHeader();
                    fileStream.Write(RawSerializer.RawSerialize(sSpackFileHeader), 0, sSpackFileHeader.HeaderSize);
                    this.filesCached = new List<FileHeader>();
                    this.header = sSpackFileHeader;
                }
                else
                { // if exists, try to read the file header
                    SSpackFileHeader sSpackFileHeader = GetCurrentVersionHeader();
                    byte[] buffer = new byte[sSpackFileHeader.HeaderSize];   // create a data buffer
                    if (fileStream.Read(buffer, 0, sSpackFileHeader.HeaderSize) != sSpackFileHeader.HeaderSize)
                        throw new Exception("Invalid SSpack format or archive is corrupted.");
                    object structHeader = RawSerializer.RawDeserialize(buffer, typeof(SSpackFileHeader));
                    if (structHeader != null)
                        this.header = (SSpackFileHeader)structHeader;
                    else
                        throw new Exception("Invalid SSpack format or archive is corrupted.");

                    if (new string(header.MagicWord) != new string(sSpackFileHeader.MagicWord))
                        throw new Exception("Invalid SSpack format or archive is corrupted.");

                    if (header.VersionMajor != sSpackFileHeader.VersionMajor)
                        throw new Exception("Incompatible version of SSpack format.");

                }
            }
            catch
            {   // close archive file
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
                throw;
            }
        }

        void RecomputePositions(ref FileHeader file)
        {
            foreach (FileHeader f in this.Files)
            {
                if (f.Name == file.Name)
                {
                    file = f;
                    break;
                }
            }
        }

        void Add(Stream inputStream, string innerFileName, FileAttributes attributes, DateTime lastAccessTime, DateTime lastWriteTime, DateTime creationTime)
        {
            Stream outputStream = null;
            GZipStream gzipStream = null;
            CryptoStream csEncrypt = null;
            ARCFourManaged rc4 = null;
            ICryptoTransform encryptor = null;
            MD5CryptoServiceProvider md5 = null;
            CryptoStream csMd5 = null;
            byte[] buffer = null;  // buffer for reading of files content

            int read;  // count of bytes read

            FileHeader file;

            // store original file length, so it can be set if error occurs
            Int64 originalLength = fileStream.Length;
            bool recompress = false;
            Int64 originalPosition = inputStream.Position;
            try
            {
                if (!fileStream.CanWrite)
                    throw new Exception("Archive is read only.");

                if (!inputStream.CanRead || !inputStream.CanSeek)
                    throw new Exception("Specified input stream does not support reading or seeking.");

                if (innerFileName.Length >= 260)
                    throw new Exception("Inner path and file name can be maximally 260 characters long.");

                // looking if there is a file with a same name
                foreach (FileHeader f in this.Files)
                    if (innerFileName == f.Name)
                        throw new Exception("File with specified inner path already exists in archive.");

                // prepare structure data
                fileStream.Seek(0, SeekOrigin.End);     // jump to the end of file
                long headerPos = fileStream.Position;
                byte[] fileHeader = new byte[Marshal.SizeOf(typeof(FileHeader))];   // create a zero filled array
                fileStream.Write(fileHeader, 0, fileHeader.Length);   // write the zero bytes into the stream
                Int64 filePos = fileStream.Position;

                outputStream = this.fileStream;

                md5 = new MD5CryptoServiceProvider();
                csMd5 = new CryptoStream(Stream.Null, md5, CryptoStreamMode.Write);

                // encrypting
                if (this.encryptingPassword != null)
                {
                    rc4 = new ARCFourManaged();
                    rc4.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(this.encryptingPassword));
                    rc4.GenerateIV();
                    encryptor = rc4.CreateEncryptor(rc4.Key, rc4.IV);
                    outputStream.Write(rc4.IV, 0, rc4.IV.Length);
                    outputStream = new CryptoStream(outputStream, encryptor, CryptoStreamMode.Write);
                    csEncrypt = (CryptoStream)outputStream;
                }

                // compressing
                if (this.compress)
                {
                    outputStream = new GZipStream(outputStream, CompressionMode.Compress, true);
                    gzipStream = (GZipStream)outputStream;
                }

                if (inputStream.Length > 0)
                {
                    // buffer for content
                    buffer = new byte[this.blockSize];

                    // for detecting progression
                    long position = 0;

                    do
                    {
                        read = inputStream.Read(buffer, 0, this.blockSize);

                        // write encrypted, compressed content
                        outputStream.Write(buffer, 0, read);

                        // compute hash
                        csMd5.Write(buffer, 0, read);

                        position += read;

                        if (ProgressChanged != null)  // create an event
                            ProgressChanged(this, new ProgressChangedEventArgs(((int)(position * (Int64)100 / inputStream.Length)), this));
                    } while (buffer.Length == read);
                }

                if (gzipStream != null)
                    gzipStream.Close();
                if (csEncrypt != null)
                    csEncrypt.FlushFinalBlock();

                csMd5.Close();

                if (this.compress && this.fileStream.Position - filePos > inputStream.Length)
                {  // inflated size
                    recompress = true;
                    throw new Exception("File size was inflated during compression.");
                }

                // set file header
                file = new FileHeader();
                file.HeaderSize = Marshal.SizeOf(typeof(FileHeader));
                file.Name = innerFileName;
                file.Hash = md5.Hash;
                file.Size = inputStream.Length;
                file.SizePacked = this.fileStream.Position - filePos;
                file.Attributes = attributes;
                file.LastAccessTime = lastAccessTime;
                file.LastWriteTime = lastWriteTime;
                file.CreationTime = creationTime;
                file.Compressed = this.compress;
                file.Encrypted = this.encryptingPassword != null;

                fileHeader = RawSerializer.RawSerialize(file);  // convert to raw bytes

                fileStream.Seek(headerPos, SeekOrigin.Begin);   // unwind back
                fileStream.Write(fileHeader, 0, fileHeader.Length);   // rewrite bytes by correct header informations

                // positions computed independently so the file doesn't have to be reloaded
                file.HeaderPosition = headerPos;
                file.FilePosition = filePos;

                if (filesCached != null)
                    filesCached.Add(file);
            }
            catch
            {
                this.fileStream.SetLength(originalLength);  // return file to original length

                if (recompress)
                {
                    try
                    {
                        this.compress = false;

                        inputStream.Position = originalPosition;

                        Add(inputStream, innerFileName, attributes, lastAccessTime, lastWriteTime, creationTime);
                    }
                    finally
                    {
                        this.compress = true;
                    }
                }
                else
                {
                    throw;
                }
            }
        }

        static SSpackFileHeader GetCurrentVersionHeader()
        {
            SSpackFileHeader sSpackFileHeader = new SSpackFileHeader();
            sSpackFileHeader.MagicWord = "PritaTiaPck".PadRight(17, '\0').ToCharArray();
            sSpackFileHeader.VersionMajor = SSPackFile.SSpackerVersion.Major;
            sSpackFileHeader.VersionMinor = SSPackFile.SSpackerVersion.Minor;
            sSpackFileHeader.HeaderSize = Marshal.SizeOf(typeof(SSpackFileHeader));
            return sSpackFileHeader;
        }
        #endregion
    }
}
