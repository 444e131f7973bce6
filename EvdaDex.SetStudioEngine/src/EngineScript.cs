using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Xml;
using System.IO;
using PritaTia.UIlibrary;
using EvdaDex.SetStudioEngine.Logging;
using EvdaDex.SetStudioEngine.Additional;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;

namespace EvdaDex.SetStudioEngine
{
	/// <summary>
	/// The whole object graph is written with BinaryFormatter so an interrupted installation can
	/// resume; fields marked NonSerialized come back with default values after loading.
	/// </summary>
	[Serializable()]
	public class EngineScript : EngineItem // presets a Script class of EngineItem
	{
		#region Declarations
		private List<Group> groups; // var to store data about groups
		private TimeSpan timeout; // var to store timeout
		private bool interactive; // var to store whether the installation is interactive
		private bool showReport; // var to store whether the installation should show report
		private bool shutdown; // var to store whether the installation should shut down the system when finished
		[NonSerialized()]
		private Group runningGroup; // var to store currently running group
		private string language; // var to store language attribute
		[NonSerialized()]
		private SetLanguageEventHandler setLanguage; // var to store association with Engine.SetLanguage event
		[NonSerialized()]
		private bool deserialized = false; // var to store whether the script was deserialized
		[NonSerialized()]
		private bool isBusy = false; // var to store whether the script is performing certain operation (such as Load, Save)
		private static object thisLock = new object(); // var to synchronize saving of the script
		#endregion

		#region Overrides
		public override void Abort(bool markExecuted)
		{
			base.Abort(markExecuted);
			try
			{
				if (runningGroup != null)
					runningGroup.Abort(markExecuted);

			}
			catch
			{}
		}
		#endregion

		#region Public methods
		public void SaveScript()
		{
			// thisLock is static, so saves from every EngineScript instance in the process,
			// including sub-scripts, are serialized against each other.
			lock (thisLock)
			{
				// The saved file is the same EngineScript.sse that LoadScript prefers over the
				// .ssa text file on the next start.
				string fileName = Path.Combine(AppFilesPath, "EngineScript.sse");
				// serialize the script
				try
				{
					Log.WriteLine(String.Format(LocalizationManager.GetString("EngineScript.SavingScript"), fileName), LogTypes.Information);

					Serialize(fileName);

					Log.WriteLine(LocalizationManager.GetString("EngineScript.ScriptSaved"), LogTypes.Information);
				}
				catch (Exception e)
				{
					// delete corrupt scrip file
					if (File.Exists(fileName))
						File.Delete(fileName);

					// A half-written .sse file is deleted first, so the next LoadScript falls back
					// to the text script instead of failing to deserialize.
					throw new EngineException(LocalizationManager.GetString("EngineScript.SavingScriptFailed"), e);
				}
			}
		}

		public string GetXmlReport()
		{
			// save the script
			SaveScript();

			XmlDocument xmlDoc = new XmlDocument();
						
			XmlDeclaration header = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
			xmlDoc.InsertBefore(header, xmlDoc.DocumentElement);
			xmlDoc.AppendChild(GetReportXmlElement(xmlDoc));

			using (Stream xmlOutput = new MemoryStream())
			{
				// use this pattern to get the output stream:
				using (XmlTextWriter xmlWriter = new XmlTextWriter(xmlOutput, Encoding.UTF8))
				{
					xmlDoc.Save(xmlWriter);
					xmlWriter.Flush();
					// rewind the stream
					xmlOutput.Position = 0;
					StreamReader streamReader = new StreamReader(xmlOutput);

					// The stream was rewound after the flush; without that ReadToEnd would return
					// an empty string.
					return streamReader.ReadToEnd();
				}
			}
		}

		public override bool Run()
		{
			isBusy = true;

			// The script is saved after every run, even when base.Run returns false, so the saved
			// state reflects what was executed.
			bool ret = base.Run();

			SaveScript();

			isBusy = false;

			return ret;
		}

		public override XmlElement GetReportXmlElement(XmlDocument xmlDoc)
		{
			XmlElement scriptElement = base.GetReportXmlElement(xmlDoc);
			XmlElement groupsElement = xmlDoc.CreateElement("Groups");

			// add the report of every group
			foreach (Group group in groups)
			{
				groupsElement.AppendChild(group.GetReportXmlElement(xmlDoc));
			}

			scriptElement.AppendChild(groupsElement);

			return scriptElement;
		}
		#endregion

		#region Properties
		public TimeSpan Timeout
		{
			get
			{
				return timeout;
			}
		}

		public List<Group> Groups
		{
			get
			{
				return groups;
			}
		}

		public TimeSpan TotalEstimatedTime
		{
			get
			{
				TimeSpan totalEstimatedTime = TimeSpan.Zero;

				foreach (Group group in groups)
				{
					foreach (Task task in group.Tasks)
					{
						if (task.Enabled)
							totalEstimatedTime += task.EstimatedTime;
					}
				}

				return totalEstimatedTime;
			}
		}

		public TimeSpan TotalExecutedTime
		{
			get
			{
				TimeSpan totalExecutedTime = TimeSpan.Zero;

				foreach (Group group in groups)
				{
					foreach (Task task in group.Tasks)
					{
						// This sums estimated times of finished tasks, not measured ones, so it
						// can be compared directly with TotalEstimatedTime as a progress ratio.
						if (task.Enabled && task.Executed)
							totalExecutedTime += task.EstimatedTime;
					}
				}

				return totalExecutedTime;
			}
		}

		public bool Interactive
		{
			get
			{
				return interactive;
			}
		}

		public bool ShowReport
		{
			get
			{
				return showReport;
			}
		}

		public bool Shutdown
		{
			get
			{
				return shutdown;
			}
		}

		public bool Deserialized
		{
			get
			{
				return deserialized;
			}
		}

		public override EngineScript ParentScript
		{
			get
			{
				return this;
			}
		}

		// gets wheter the script is performing an action that shouldn't be interupted (such as save, load)
		public bool IsBusy
		{
			get
			{
				return isBusy;
			}
		}
		#endregion
		#region Static properties

		public static string AppFilesPath
		{
			get
			{
				string appFilesPath;
				// The "testing" domain value must be set in every AppDomain, because unboxing a
				// missing value throws.
				if ((bool)AppDomain.CurrentDomain.GetData("testing") == false)
					appFilesPath = Environment.ExpandEnvironmentVariables(EvdaDex.SetStudioEngine.Properties.Settings.Default.AppFilesPath);
				else
					appFilesPath = AppDomain.CurrentDomain.BaseDirectory;

                return appFilesPath;
			}
		}
		#endregion
		// sub-script report events
		#region Events
		public event ProgressEventHandler RunProgressAction
		{
			// Handlers are attached to the actions that exist now; groups is built in
			// ProcessLinks, so subscribing before Load throws, and children created later never
			// get the handler.
			add
			{
				foreach (Group group in groups)
				{
					foreach (Task task in group.Tasks)
					{
						foreach (Action action in task.Actions)
						{
							action.RunProgress += value;
						}
					}
				}
			}
			remove
			{
				foreach (Group group in groups)
				{
					foreach (Task task in group.Tasks)
					{
						foreach (Action action in task.Actions)
						{
							action.RunProgress -= value;
						}
					}
				}
			}
		}
		public event ProgressEventHandler RunProgressTask
		{
			add
			{
				foreach (Group group in groups)
				{
					foreach (Task task in group.Tasks)
					{
						// Only enabled tasks get the handler, so disabled tasks never report
						// progress or suspension.
						if (task.Enabled)
							task.RunProgress += value;
					}
				}
			}
			remove
			{
				foreach (Group group in groups)
				{
					foreach (Task task in group.Tasks)
					{
						if (task.Enabled)
							task.RunProgress -= value;
					}
				}
			}
		}
		public event ProgressEventHandler RunProgressGroup
		{
			add
			{
				foreach (Group group in groups)
				{
					group.RunProgress += value;
				}
			}
			remove
			{
				foreach (Group group in groups)
				{
					group.RunProgress -= value;
				}
			}
		}
		public event EventHandler Suspend
		{
			add
			{
				foreach (Group group in groups)
				{
					foreach (Task task in group.Tasks)
					{
						if (task.Enabled)
							task.Suspend += value;
					}
				}
			}
			remove
			{
				foreach (Group group in groups)
				{
					foreach (Task task in group.Tasks)
					{
						if (task.Enabled)
							task.Suspend -= value;
					}
				}
			}
		}
		
		// this event is raised by this sub-script to the main thread, in this event the main thread invokes SetLang call in the responsible sub-script object
		public event SetLanguageEventHandler SetLanguage
		{
			add
			{
				setLanguage += value;
			}
			remove
			{
				setLanguage -= value;
			}
		}
		#endregion
	
		#region Protected methods
		// helper method to return whether all the children are executed
		protected override bool ChildsExecuted
		{
			get
			{
				return groups.TrueForAll(delegate(Group group)
				{ return group.Executed;});
			}
		}
		// this method takes the list of attributes passed by the user
		// and sorts them out individually for this item
		protected override void ProcessAttributes()
		{
			// add additional attributes to validAttributes
			validAttributes.Add("language");
			// Attribute names are registered in lower case, while lookups below use capitalised
			// keys.
			validAttributes.Add("timeout");
			validAttributes.Add("interactive");
			validAttributes.Add("showreport");
			validAttributes.Add("shutdown");

			// process the inherited attributes
            base.ProcessAttributes();

			// process option attributes
			if (SectionAttributes.ContainsKey("Language"))
			{
				language = SectionAttributes["Language"];
				// The culture is applied as soon as the Language attribute is read, before the
				// remaining attributes and the child groups are processed.
				SetLang();
			}

			if (SectionAttributes.ContainsKey("Timeout"))
			{
				// "wait" maps to TimeSpan.MaxValue and "skip" or any unparsable value to
				// TimeSpan.MinValue; for example "30" gives 00:00:30.
				if (SectionAttributes["Timeout"].ToLower() == "wait")
					timeout = TimeSpan.MaxValue;
				else if (SectionAttributes["Timeout"].ToLower() == "skip")
					timeout = TimeSpan.MinValue;
				else
				{
					int seconds;
					
					if (Int32.TryParse(SectionAttributes["Timeout"], out seconds))
						timeout = new TimeSpan(0, 0, seconds);
					else
						timeout = TimeSpan.MinValue;
				}
			}
			else
				timeout = TimeSpan.MinValue;

			if (SectionAttributes.ContainsKey("Interactive"))
			{
				if (!Boolean.TryParse(SectionAttributes["Interactive"], out interactive))
					interactive = false;
			}
			else
				interactive = false;
			
			if (SectionAttributes.ContainsKey("ShowReport"))
			{
				// Unlike the other flags, ShowReport defaults to true when it is missing or
				// unparsable.
				if (!Boolean.TryParse(SectionAttributes["ShowReport"], out showReport))
					showReport = true;
			}
			else
				showReport = true;
			
			if (SectionAttributes.ContainsKey("Shutdown"))
			{
				if (!Boolean.TryParse(SectionAttributes["Shutdown"], out shutdown))
					shutdown = false;
			}
			else
				shutdown = false;
		}
		// method for getting subsection names of the section, creating objects of subsections
		// and calling subsection-s Load method to do the same thing for them
		protected override void ProcessLinks()
		{
			// initialize child's list
			groups = new List<Group>();
			
			// process subsections for this section
			foreach (string link in SectionLinks)
			{
				// add a group for execution in the run-group
				groups.Add(new Group(link, Sections, this));
			}
		}

		protected override void RunItem()
		{
			foreach (Group group in groups)
			{
				// runningGroup is kept only while a group runs so Abort can forward to it; it is
				// NonSerialized, so a resumed script starts with it null.
				runningGroup = group;
				group.Run();
				runningGroup = null;
				
				// Aborting is checked only between groups, so the group that was running finishes
				// its own abort handling before the script throws.
				if (Aborting)
					throw new EngineException(String.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
			}
		}
		#endregion
		
		#region Methods

		// private constructor for script, we don't want it to be created
		// through the constructor, we want it to be loaded by the LoadScript method
		private EngineScript() : base("EngineScript", null){}

		// method to load all sections 'as is' from the big file, later it doesn't matter whether the section
		// was loaded from the script file or corresponding text file
		//
		// Script format: EngineScript.ssa is an SSpack archive with the text entry "enginescript"
		// (Project.GenerateEngineScript writes it; this method and EngineItem.LoadSection read it).
		// Lines end with "\r\n" and are trimmed; empty lines are dropped. "[Name]" starts the section
		// Name (names are unique). In a section a "Key=Value" line is an attribute (keys ignore case),
		// a line behind '#' is an action and any other line names a child section:
		//   [EngineScript]  Language=en-US, Timeout=<seconds>|wait|skip, Interactive=, ShowReport=,
		//                   Shutdown= (true/false); then the group sections, one a line
		//   [<group>]       Notice=<text>; then the task sections, one a line
		//   [<task>]        EstimatedTime=<seconds> (required), DescriptionTitle=, Description=,
		//                   CanDisable=, TryAllActions=, InstallPath=, InstallerFileName=; then the
		//                   actions, one a line behind '#': one XML element named after the kind of
		//                   the action (copy, move, rename, delete, createFile, kill, runFile,
		//                   runInstaller, executeExternalReg, executeInternalReg, setScreen, setVar,
		//                   findFile, restart, extractSSP, trial, wait) with its attributes; line
		//                   breaks in a value are written as &#13;&#10;, e.g.
		//                   #<copy fileNameSrc="%InstallPath%\*.dll" fileNameDst="C:\Temp" recursive="true"/>
		// %NAME% in action attributes is replaced when the action runs by the task variables
		// (InstallPath, InstallerFileName, setVar and findFile results) and environment variables.
		private void LoadSections(string fileName)
		{
			try
			{
				Log.WriteLine(LocalizationManager.GetString("EngineScript.SectionsLoading"), LogTypes.Debug);

				// read all groups
				using (SSstringPacker.SSstringPackFile script = new SSstringPacker.SSstringPackFile(fileName))
				{
					// hack error handling by replacing error in packFile
					// set the first string property of that object
					foreach (PropertyInfo property in typeof(PritaTia.SSpacker.SSPackFile).GetProperties())
					{
						// Only the first string property declared on SSPackFile is overwritten,
						// and that is done before any extraction.
						if (property.PropertyType == typeof(string))
						{
							property.SetValue(script, "An unexpected error occured.", null);
							break;
						}
					}

					string text = script.ExtractText("enginescript");

					// process the found sections into sections dictionary
					string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

					Sections = new Dictionary<string, StringCollection>();
					string sectionName = null;
					string transformedLine;
					foreach (string line in lines)
					{
						// trim all the spaces at the beginning of the line and at the end
						transformedLine = line.Trim();

						// A whole trimmed line in square brackets starts a new section; lines
						// before the first header and empty lines are dropped.
						Match match = Regex.Match(transformedLine, @"^\[(.*){1}\]$");

						if (match.Success)
						{
							// we have found sectionName
							sectionName = match.Groups[1].Captures[0].ToString();
							// The root section name is normalised so any casing of "enginescript"
							// is found under "EngineScript".
							if (sectionName.ToLower() == "enginescript")
								sectionName = "EngineScript";
							// Dictionary.Add throws on a repeated section name, which fails the
							// whole load.
							Sections.Add(sectionName, new StringCollection());

						}
						// must belong to a specific section then
						else if (sectionName != null && transformedLine != "")
						{
							Sections[sectionName].Add(transformedLine);
						}
					}

					Log.WriteLine(LocalizationManager.GetString("EngineScript.SectionsLoaded"), LogTypes.Debug);
				}
			}
			catch (Exception e)
			{
				throw new EngineException(LocalizationManager.GetString("EngineScript.SectionsLoadingFailed"), e);
			}
		}
		#endregion

		#region Private methods
		private void SetLang()
		{
			if (language != null)
			{
				// An unknown culture name throws here, which makes loading or processing the
				// script fail.
				CultureInfo culture = new CultureInfo(language);
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = culture;

				// notify the main thread that the thread should be rendered in another language
				if (setLanguage != null)
					setLanguage(culture);
			}
		}

		private void Serialize(string fileName)
		{
			IFormatter formatter = new BinaryFormatter();
						
			// serialize
			using (Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				formatter.Serialize(stream, this);
			}
		}

		private static EngineScript Deserialize(string fileName)
		{
			IFormatter formatter = new BinaryFormatter();

			// deserialize
			EngineScript script;

			using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				script = (EngineScript)formatter.Deserialize(stream);
			}

			return script;
		}
		#endregion

		#region Static methods
		public static EngineScript LoadScript(SetLanguageEventHandler setLanguage)
		{
			EngineScript script = null;
			try
			{
				string textFile = Path.Combine(AppFilesPath, "EngineScript.ssa");
				string serializedFile = Path.Combine(AppFilesPath, "EngineScript.sse");
				
				if (File.Exists(serializedFile))
				{
					Log.WriteLine(String.Format(LocalizationManager.GetString("EngineScript.LoadingScript"), serializedFile), LogTypes.Information);
					try
					{
						script = Deserialize(serializedFile);
						// deserialized is NonSerialized, so it is set again here to tell a resumed
						// script from a new one.
						script.deserialized = true;
						
						// cache the 'instance' to set the current UI language into
						if (setLanguage != null)
							script.SetLanguage += setLanguage;

						// call the private method, since this class is aware of the current thread language
						script.SetLang();
					}
					catch (Exception e)
					{
						Log.WriteLine(String.Format(LocalizationManager.GetString("EngineScript.LoadingScriptFailedTryReset"), e.Message), LogTypes.Error);

						// A .sse file that cannot be read is removed and the load falls through to
						// the text script below.
						File.Delete(serializedFile);
					}
				}

				// The text script is read only when no saved state could be loaded.
				if (File.Exists(textFile) && script == null)
				{
					Log.WriteLine(String.Format(LocalizationManager.GetString("EngineScript.LoadingScript"), textFile), LogTypes.Information);

					script = new EngineScript();
					// just in case if not refreshing the app files and user changed the lang.
					if (setLanguage != null)
						script.SetLanguage += setLanguage;

					script.LoadSections(textFile);
					script.Load();
				}
				
				if (script == null)
					throw new Exception("Engine script file missing!");

				Log.WriteLine(LocalizationManager.GetString("EngineScript.ScriptLoaded"), LogTypes.Information);
				
				return script;
			}
			catch (Exception e)
			{
				throw new EngineException(LocalizationManager.GetString("EngineScript.LoadingScriptFailed"), e);
			}
		}

		/// <summary>
		/// This overload attaches no language handler, so SetLang only changes the culture of the
		/// current thread.
		/// </summary>
		public static EngineScript LoadScript(string fileName)
		{
			EngineScript script = null;

			try
			{
				Log.WriteLine(String.Format(LocalizationManager.GetString("EngineScript.LoadingScript"), fileName), LogTypes.Information);

				script = new EngineScript();

				script.LoadSections(fileName);
				script.Load();

				// subscript doesn't cache the 'lang' 'instance' because a) it doesn't support changing of the language or b) the main thread needs to invoke a SetLang method to change it's language. The language is stored in the item's local variable though.

				Log.WriteLine(LocalizationManager.GetString("EngineScript.ScriptLoaded"), LogTypes.Information);
				
				return script;
			}
			catch (Exception e)
			{
				throw new EngineException(LocalizationManager.GetString("EngineScript.LoadingScriptFailed"), e);
			}
		}
		#endregion
	}
}
