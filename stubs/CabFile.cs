// Stand-in for the CAB reader library (Extractor.CAB.CabFile): hands the extraction to Debian's cabextract.
// Windows paths ('\', any letter case) are matched to the files of this machine first.
using System;
using System.Diagnostics;
using System.IO;

namespace Extractor.CAB
{
	public class CabFile
	{
		readonly string fileName;

		public CabFile(string fileName) { this.fileName = fileName; }

		public string OutputDirectory { get; set; }

		public void Extract(string name)
		{
			ProcessStartInfo info = new ProcessStartInfo("cabextract", "-q -F \"" + name + "\" -d \"" + LocalPath(OutputDirectory) + "\" \"" + LocalPath(fileName) + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardError = true;
			using (Process process = Process.Start(info)) {
				string error = process.StandardError.ReadToEnd();
				process.WaitForExit();
				string extracted = LocalPath(OutputDirectory + "/" + name);
				if (process.ExitCode != 0 || !File.Exists(extracted))
					throw new IOException("cabextract could not extract " + name + " from " + fileName + ": " + error);
				// A Windows caller finds the file under the name it asked for, whatever its case in the cabinet.
				if (Path.GetFileName(extracted) != name)
					File.Move(extracted, Path.Combine(Path.GetDirectoryName(extracted), name));
			}
		}

		static string LocalPath(string path)
		{
			string result = path.StartsWith("/") || path.StartsWith("\\") ? "/" : "";
			foreach (string part in path.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries)) {
				string next = Path.Combine(result, part);
				if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(result == "" ? "." : result))
					foreach (string entry in Directory.GetFileSystemEntries(result == "" ? "." : result))
						if (string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase))
							next = Path.Combine(result, Path.GetFileName(entry));
				result = next;
			}
			return result;
		}
	}
}
