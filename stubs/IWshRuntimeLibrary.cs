// Stand-in for Windows Script Host's COM library (IWshRuntimeLibrary): WshShell.CreateShortcut writes a
// Shell Link (.lnk) file pointing at the target path, SpecialFolders answers the folders of this machine.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
	public interface IWshShortcut
	{
		/// <summary>
		/// Only TargetPath and Save are offered; WSH's IWshShortcut also has Arguments,
		/// WorkingDirectory, IconLocation and more.
		/// </summary>
		string TargetPath { get; set; }
		void Save();
	}

	public class WshShell
	{
		public WshCollection SpecialFolders { get { return new WshCollection(); } }

		public object CreateShortcut(string pathLink) { return new WshShortcut(pathLink); }
	}

	public class WshCollection
	{
		public object Item(ref object index)
		{
			string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			switch (index as string) {
				case "AllUsersDesktop":
				// AllUsersDesktop gives the user's own desktop here, unlike WSH, which gives the
				// desktop shared by all users.
				case "Desktop": return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
				case "AllUsersStartMenu":
				case "AllUsersPrograms": return "/usr/share/applications";
				case "StartMenu":
				case "Programs": return Path.Combine(data, "applications");
				case "AllUsersStartup": return "/etc/xdg/autostart";
				case "Startup": return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "autostart");
				case "MyDocuments": return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				case "Fonts": return Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
				case "Templates": return Environment.GetFolderPath(Environment.SpecialFolder.Templates);
				case "Favorites": return Path.Combine(home, "Favorites");
				default: return "";
			}
		}
	}

	class WshShortcut : IWshShortcut
	{
		readonly string fullName;

		public WshShortcut(string fullName) { this.fullName = fullName; }

		public string TargetPath { get; set; }

		// Shell Link Binary File Format: header, LinkInfo with a local base path, terminal block.
		public void Save()
		{
			byte[] path = Encoding.Default.GetBytes((TargetPath ?? "") + "\0");
			using (BinaryWriter w = new BinaryWriter(File.Create(fullName))) {
				w.Write(0x4C);
				w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
				w.Write(0x2);                     // HasLinkInfo
				w.Write(File.Exists(TargetPath) ? 0x20 : 0);
				long time = File.Exists(TargetPath) ? File.GetLastWriteTimeUtc(TargetPath).ToFileTimeUtc() : 0;
				w.Write(time); w.Write(time); w.Write(time);
				w.Write(File.Exists(TargetPath) ? (int)new FileInfo(TargetPath).Length : 0);
				w.Write(0); w.Write(1); w.Write((short)0); w.Write((short)0); w.Write(0); w.Write(0);
				int volumeSize = 0x11;
				w.Write(0x1C + volumeSize + path.Length + 1);
				w.Write(0x1C); w.Write(1); w.Write(0x1C); w.Write(0x1C + volumeSize); w.Write(0);
				w.Write(0x1C + volumeSize + path.Length);
				w.Write(volumeSize); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0);
				w.Write(path);
				w.Write((byte)0);
				w.Write(0);
			}
		}
	}
}
