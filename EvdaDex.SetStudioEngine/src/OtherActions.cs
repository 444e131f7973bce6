/*
 * Defines two engine actions. RestartAction logs a message, waits five seconds and then calls
 * Abort(false) on the item three Parent levels above it. ExtractSSPAction reads its settings from
 * section attributes in ProcessAttributes. RunItem then treats the file-name part of FileNameSrc
 * as a wildcard inside its directory and passes each match to Extract, which unpacks SSPack
 * archives under FileNameDst. Per-item failures are logged by Extract and ignored by RunItem, so
 * the action fails only when nothing was extracted or when an abort is seen.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PritaTia.UIlibrary;
using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;
using PritaTia.SSpacker;

namespace EvdaDex.SetStudioEngine
{
    [Serializable]
    public class RestartAction : Action
    {
        public RestartAction(string actionString, EngineItem parent)
            : base(actionString, parent)
        {

        }

        /// <summary>
        /// Runs the base step first, then blocks this thread for five seconds between the log line
        /// and the Abort(false) call three Parent levels up.
        /// </summary>
        protected override void RunItem()
        {
            base.RunItem();
            Log.WriteLine(LocalizationManager.GetString("RestartAction.Restart"),LogTypes.Information);
            System.Threading.Thread.Sleep(5000);
            this.Parent.Parent.Parent.Abort(false);
        }
    }

    [Serializable]
    public class ExtractSSPAction : Action
    {
        private string fileNameSrc;

        private string fileNameDst;

        private bool recursive;

        private string password;

        public ExtractSSPAction(string actionString, EngineItem parent)
            : base(actionString, parent)
        {

        }

        /// <summary>
        /// The four names are added to validAttributes before the base call, and SectionAttributes
        /// is read only after that call returns.
        /// </summary>
        protected override void ProcessAttributes()
        {
            validAttributes.Add("filenamesrc");
            validAttributes.Add("filenamedst");
            validAttributes.Add("recursive");
            validAttributes.Add("password");

            base.ProcessAttributes();

            // FileNameSrc and FileNameDst are required; a missing one throws EngineException
            // carrying the action name and the attribute name.
            if (SectionAttributes.ContainsKey("FileNameSrc"))
            {
                fileNameSrc = SectionAttributes["FileNameSrc"];
            }
            else
            {
                throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "FileNameSrc"));
            }

            if (SectionAttributes.ContainsKey("FileNameDst"))
            {
                fileNameDst = SectionAttributes["FileNameDst"];
            }
            else
            {
                throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "FileNameDst"));
            }

            // Recursive falls back to false when it is absent or when bool.TryParse rejects it, so
            // "True" parses but "yes" gives false.
            if (SectionAttributes.ContainsKey("Recursive"))
            {
                if(!bool.TryParse(SectionAttributes["Recursive"], out recursive))
                {
                    recursive = false;
                }
            }
            else
            {
                recursive = false;
            }

            // Password stays null when absent and is later passed as-is to
            // SSPackFile.EncryptingPassword.
            if (SectionAttributes.ContainsKey("Password"))
            {
                password = SectionAttributes["Password"];
            }
            else
            {
                password = null;
            }
        }

        /// <summary>
        /// Any exception raised here, including an abort or the nothing-extracted case, is wrapped
        /// in an EngineException with the ExtractFailedAll message.
        /// </summary>
        protected override void RunItem()
        {
            base.RunItem();

            try
            {
                Log.WriteLine(string.Format(LocalizationManager.GetString("ExtractSSPAction.Extracting"), FileNameSrc, FileNameDst), LogTypes.Information);

                // Splits the source into a pattern and a folder, for example "C:\in\*.ssp" gives
                // "*.ssp" and "C:\in\". A source ending in a separator has an empty name and is
                // rejected.
                string fileNameSrc = System.IO.Path.GetFileName(this.FileNameSrc);

                if (fileNameSrc.Length == 0) { throw new Exception("Invalid FileNameSrc attribute."); }

                string dirNameSrc = this.FileNameSrc.Remove(this.FileNameSrc.Length - fileNameSrc.Length);

                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dirNameSrc);

                // Despite its name, this is a flag that turns true once any Extract call succeeds.
                bool fileExtractedCount = false;

                foreach (System.IO.FileInfo fi in di.GetFiles(fileNameSrc))
                {
                    if (Aborting)
                    {
                        throw new Exception(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
                    }

                    // A failing file is skipped silently here because Extract has already logged
                    // the error before rethrowing.
                    try
                    {
                        Extract(fi.FullName);

                        fileExtractedCount = true;
                    }
                    catch
                    {
                    }
                }

                if (this.Recursive)
                {
                    // Folders whose names match the same pattern are descended fully: every file
                    // and folder under them goes to Extract, whatever its name. Files come first,
                    // then folders, which Extract recreates as empty directories.
                    foreach (System.IO.DirectoryInfo tdi in di.GetDirectories(fileNameSrc))
                    {
                        if (Aborting)
                        {
                            throw new Exception(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
                        }

                        List<System.IO.FileSystemInfo> fsi = new List<System.IO.FileSystemInfo>();
                        fsi.AddRange(tdi.GetFiles("*.*", System.IO.SearchOption.AllDirectories));
                        fsi.AddRange(tdi.GetDirectories("*.*", System.IO.SearchOption.AllDirectories));

                        foreach (System.IO.FileSystemInfo sfsi in fsi)
                        {
                            try
                            {
                                Extract(sfsi.FullName);

                                fileExtractedCount = true;
                            }
                            catch
                            {
                            }

                            // In this loop the abort check runs after each entry, while the
                            // top-level loop checks before each file.
                            if (Aborting)
                            {
                                throw new Exception(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
                            }
                        }
                    }
                }

                // With no successful Extract, the exception thrown here is wrapped by the catch
                // below.
                if (fileExtractedCount)
                {
                    Log.WriteLine(LocalizationManager.GetString("ExtractSSPAction.Extracted"), LogTypes.Information);
                }
                else
                {
                    throw new Exception(LocalizationManager.GetString("ExtractSSPAction.NothingExtracted"));
                }
            }
            catch (Exception ex)
            {
                throw new EngineException(LocalizationManager.GetString("ExtractSSPAction.ExtractFailedAll"), ex);
            }
        }

        /// <summary>
        /// Protected accessors over the fields set in ProcessAttributes; RunItem and Extract read
        /// the settings through them.
        /// </summary>
        protected string FileNameSrc
        {
            get
            {
                return this.fileNameSrc;
            }
            set
            {
                fileNameSrc = value;
            }
        }

        protected string FileNameDst
        {
            get
            {
                return this.fileNameDst;
            }
            set
            {
                this.fileNameDst = value;
            }
        }

        protected bool Recursive
        {
            get
            {
                return this.recursive;
            }
            set
            {
                recursive = value;
            }
        }

        protected string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Rejects entry names that resolve outside dirNameDst. With "C:\out" and "..\x.txt" the
        /// full path is "C:\x.txt", which fails the prefix test and throws. The added trailing
        /// separator stops "C:\out2\a" from matching "C:\out". The combined path, not the full one,
        /// is returned. An empty dirNameDst is checked against the current directory.
        /// </summary>
        private static string GetEntryPath(string dirNameDst, string entryName)
        {
            string entryPath = System.IO.Path.Combine(dirNameDst, entryName);

            string baseDir = System.IO.Path.GetFullPath(string.IsNullOrEmpty(dirNameDst) ? "." : dirNameDst);
            if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) && !baseDir.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
            {
                baseDir += System.IO.Path.DirectorySeparatorChar;
            }

            string fullEntryPath = System.IO.Path.GetFullPath(entryPath);
            if (!fullEntryPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception(string.Format("Archive entry '{0}' lies outside the target folder.", entryName));
            }

            return entryPath;
        }

        /// <summary>
        /// Mirrors the item's position below the source folder into the destination. For source
        /// "C:\in\*.ssp" and file "C:\in\sub\a.ssp", the extra part "sub\" gives
        /// Combine(FileNameDst, "sub\"). A top-level file has equal lengths and adds "".
        /// </summary>
        private void Extract(string fileName)
        {
            try
            {

                string fileNameSrc = System.IO.Path.GetFileName(this.FileNameSrc);
                string dirNameSrc = this.FileNameSrc.Remove(this.FileNameSrc.Length - fileNameSrc.Length);

                string fileNameCurrent = System.IO.Path.GetFileName(fileName);
                string dirNameCurrent = fileName.Remove(fileName.Length - fileNameCurrent.Length);

                string dirNameDst = System.IO.Path.Combine(this.FileNameDst, System.IO.Path.GetFullPath(dirNameCurrent).Length > System.IO.Path.GetFullPath(dirNameSrc).Length ? System.IO.Path.GetFullPath(dirNameCurrent).Substring(System.IO.Path.GetFullPath(dirNameSrc).Length) : "");

                Log.WriteLine(string.Format(LocalizationManager.GetString("ExtractSSPAction.Extracting"), fileName, dirNameDst), LogTypes.Information);

                // An existing file is opened as an SSPackFile and every entry is written through
                // GetEntryPath, with an abort check after each one. Anything else is treated as a
                // folder, and a same-named directory is created under dirNameDst if missing.
                if (System.IO.File.Exists(fileName))
                {
                    using (SSPackFile sspf = new SSPackFile(fileName))
                    {
                        sspf.EncryptingPassword = Password;
                        foreach (SSPackFile.FileHeader fh in sspf.Files)
                        {
                            sspf.Extract(fh, GetEntryPath(dirNameDst, fh.Name), true);

                            if (Aborting)
                            {
                                throw new Exception(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
                            }
                        }
                    }
                }
                else if (!System.IO.Directory.Exists(System.IO.Path.Combine(dirNameDst, System.IO.Path.GetFileName(fileName))))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dirNameDst, System.IO.Path.GetFileName(fileName)));
                }

                Log.WriteLine(LocalizationManager.GetString("ExtractSSPAction.Extracted"), LogTypes.Information);
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows, so RunItem's empty catch still sees it and leaves
                // the success flag unset.
                Log.WriteLine(string.Format(LocalizationManager.GetString("ExtractSSPAction.ExtractFailed"), ex.Message), LogTypes.Error);
                throw;
            }
        }
    }
}
