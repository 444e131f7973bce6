/*
 * Base class for actions that import a .reg file into the registry. It runs reg.exe with no window
 * and with redirected output, then waits for it to exit. Subclasses must set FileName before
 * RunItem runs the import.
 */
using System;
using System.Text;
using EvdaDex.SetStudioEngine.Additional;
using System.Diagnostics;
using EvdaDex.SetStudioEngine.Logging;
using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine
{
    [Serializable]
    public abstract class ExecuteRegAction : Action
    {
        private string fileName;


        public ExecuteRegAction(string actionString, EngineItem parent) : base(actionString, parent) { }

        protected override void RunItem()
        {
            base.RunItem();
            try
            {
                Log.WriteLine(LocalizationManager.GetString("ExecuteRegAction.Executing"), LogTypes.Information);
                // Stripping quotes keeps the path from closing the quoted argument early, so
                // a"b.reg becomes import "ab.reg". A null name stays null, and String.Format turns
                // it into import "".
                string safeFileName = fileName == null ? fileName : fileName.Replace("\"", "");
                ProcessStartInfo procStart = new ProcessStartInfo("reg.exe", String.Format("import \"{0}\"", safeFileName));
                procStart.CreateNoWindow = true;
                procStart.UseShellExecute = false;
                procStart.RedirectStandardError = true;
                procStart.RedirectStandardOutput = true;
                Process proc = Process.Start(procStart);
                proc.WaitForExit();
                // Any nonzero exit code counts as failure. That failure and any error in starting
                // the process are rethrown below as an EngineException that keeps the inner
                // exception.
                if (proc.ExitCode != 0)
                {
                    throw new Exception("Reg.exe terminated with failure.");
                }
                Log.WriteLine(LocalizationManager.GetString("ExecuteRegAction.Executed"), LogTypes.Information);
            }
            catch (Exception ex)
            {
                throw new EngineException(LocalizationManager.GetString("ExecuteRegAction.ExecutingFailed"),ex);
            }
        }

        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }
    }
}
