/*
 * Holds a version string and a revision history for either the application or the database, stored
 * as XML in the app domain's DataDirectory. Load reads the file chosen by the type and converts
 * its newlines. Save without a file name writes back to the same file. CompareTo ranks a dotted
 * version string against the stored one.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace PritaTia.UpdateEngine.Updater
{
	public class VersionInfo
	{
		public enum VersionType
		{
			ApplicationVersion,
			DatabaseVersion	
		}
		
		private string currentVersion;
		public string CurrentVersion
		{
			get { return currentVersion; }
			set { currentVersion = value; }
		}
		
		private string revisionHistory;
		public string RevisionHistory
		{
			get { return revisionHistory; }
			set { revisionHistory = value; }
		}
		
		private VersionType type;
		public VersionType Type
		{
			get { return type; }
			set { type = value; }
		}
		
		public void Save(string fileName)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(VersionInfo));			
			TextWriter writer = new StreamWriter(fileName);
			serializer.Serialize(writer, this);
			writer.Close();
		}
		
		public void Save()
		{
			Save(GetFileName(type));
		}
		
		public void ConvertNewLines()
		{
			RevisionHistory = RevisionHistory.Replace("\n", Environment.NewLine);
		}
		
		/// <summary>
		/// Turns up to three dotted parts into one number, so "1.2.3" becomes 1002003. Missing
		/// parts count as zero, and any fourth part is multiplied by zero.
		/// </summary>
		public int CompareTo(string version)
		{
			int x = 0;

			string[] numbers1 = version.Split('.');
		
			for (int i = 0; i < numbers1.Length; i++)
			{
				int multiplier = 0;
				switch (i)
				{
					case 0:
						multiplier = 1000000;
						break;
					case 1:
						multiplier = 1000;
						break;
					case 2:
						multiplier = 1;
						break;
				}		
				x += int.Parse(numbers1[i]) * multiplier;
			}
	
			int y = 0;
		
			string[] numbers2 = currentVersion.Split('.');
		
			for (int i = 0; i < numbers2.Length; i++)
			{
				int multiplier = 0;
				switch (i)
				{
					case 0:
						multiplier = 1000000;
						break;
					case 1:
						multiplier = 1000;
						break;
					case 2:
						multiplier = 1;
						break;
				}		
				y += int.Parse(numbers2[i]) * multiplier;
			}
			
			// A positive result means the stored version is newer: a stored "1.10.0" (1010000)
			// compared with "1.9.5" (1009005) gives a positive value.
			return y.CompareTo(x);
		}
		
		public static VersionInfo Load(VersionType versionType)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(VersionInfo));
			TextReader reader = new StreamReader(GetFileName(versionType));
			VersionInfo versionInfo = (VersionInfo)serializer.Deserialize(reader);
			reader.Close();
			// XML reading turns line breaks into \n, so this step changes them back to the
			// platform's newline.
			versionInfo.ConvertNewLines();
			return versionInfo;
		}
		
		private static string GetFileName(VersionType versionType)
		{
			return Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory") ,(versionType == VersionType.ApplicationVersion ? "ApplicationVersionInfo.xml" : "DatabaseVersionInfo.xml"));			
		}
	}
}
