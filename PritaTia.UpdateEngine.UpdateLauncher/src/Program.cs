/*
 * Installs the MSI package from the temp folder in passive mode into the directory given as the
 * first argument, waits for it, deletes it, then starts the file named by the second argument
 * inside that directory.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace PritaTia.UpdateEngine.UpdateLauncher
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Any other argument count exits without doing anything.
            if (args.Length != 2)
                return;

            string installer = "msiexec.exe";
            string msiPath = Path.Combine(Path.GetTempPath(), "setupUpd.msi");
            // Quotes are removed because the command line below wraps the directory in its own
            // quotes.
            string installDir = args[0].Replace("\"", "");

            Process ps;
            ps = System.Diagnostics.Process.Start(installer, "/i \"" + msiPath + "\" /passive INSTALLDIR=\"" + installDir + "\"");
            // Waiting ensures the package is deleted and the program started only after
            // installation ends.
            ps.WaitForExit();

            File.Delete(Path.Combine(Path.GetTempPath(), "setupUpd.msi"));

            System.Diagnostics.Process.Start(Path.Combine(installDir, args[1]));
        }
    }
}
