using System.IO;
using EvdaDex.SSstringPacker;

namespace Database.Packer
{
    /// <summary>
    /// Build step: packs every .txt of a folder, under its file name, into a new plain database.ssh.
    /// Usage: DatabasePacker sourceFolder outputFile
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[1])));
            File.Delete(args[1]);
            using (SSstringPackFile ssp = new SSstringPackFile(args[1]))
            {
                foreach (string file in Directory.GetFiles(args[0], "*.txt"))
                {
                    ssp.AddText(File.ReadAllText(file), Path.GetFileName(file));
                }
            }
        }
    }
}
