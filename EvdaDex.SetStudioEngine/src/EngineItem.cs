using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Xml;

using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;

using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine.Registry {}
namespace EvdaDex.SetStudioEngine.Attributes {}

namespace EvdaDex.SetStudioEngine
{
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

	public delegate void SetLanguageEventHandler(CultureInfo culture);

	public class ProgressEventArgs : EventArgs
	{
		private bool started;

		public ProgressEventArgs(bool started)
		{
			this.started = started;
		}

		// true when the item starts, false when it has finished
		public bool Started
		{
			get { return started; }
		}
	}

	/// <summary>
	/// Item of the engine script (the script, a group, a task or an action), loaded from its
	/// section of the script file. The script's whole tree is saved with BinaryFormatter.
	/// </summary>
	[Serializable]
	public abstract class EngineItem
	{
		private string name;
		private EngineItem parent;
		private Dictionary<string, StringCollection> sections;
		private StringDictionary sectionAttributes = new StringDictionary(); // keys are case-insensitive
		private StringCollection sectionLinks = new StringCollection();
		protected StringCollection validAttributes = new StringCollection();
		private bool executed = false;
		private string error = null; // message of the failure of the last run
		[NonSerialized]
		private bool aborting = false;
		[NonSerialized]
		private ProgressEventHandler runProgress;

		protected EngineItem(string sectionName, EngineItem parent)
			: this(sectionName, parent == null ? null : parent.Sections, parent) {}

		protected EngineItem(string sectionName, Dictionary<string, StringCollection> sections, EngineItem parent)
		{
			this.name = sectionName;
			this.sections = sections;
			this.parent = parent;
		}

		public string Name
		{
			get { return name; }
		}

		public bool Executed
		{
			get { return executed; }
		}

		public abstract EngineScript ParentScript { get; }

		public event ProgressEventHandler RunProgress
		{
			add { runProgress += value; }
			remove { runProgress -= value; }
		}

		/// <summary>
		/// Runs the item unless it was executed before (a resumed script). Answers false when it
		/// failed; a failed item counts as executed too, an aborted one only if Abort said so.
		/// </summary>
		public virtual bool Run()
		{
			if (executed)
				return error == null;

			if (runProgress != null)
				runProgress(this, new ProgressEventArgs(true));

			error = null;
			try
			{
				RunItem();
			}
			catch (Exception e)
			{
				error = e.Message;
				if (!(e is EngineException))
					Log.WriteLine(string.Format(LocalizationManager.GetString("Global.Error"), e.Message), LogTypes.Error);
			}

			if (!aborting || ChildsExecuted)
				executed = true;

			if (runProgress != null)
				runProgress(this, new ProgressEventArgs(false));

			return error == null;
		}

		public virtual void Abort(bool markExecuted)
		{
			aborting = true;
			if (markExecuted)
				executed = true;
		}

		public virtual XmlElement GetReportXmlElement(XmlDocument xmlDoc)
		{
			XmlElement element = xmlDoc.CreateElement(GetType().Name);
			element.SetAttribute("Name", name);
			element.SetAttribute("Executed", executed.ToString());
			element.SetAttribute("Success", (executed && error == null).ToString());
			if (error != null)
				element.SetAttribute("Error", error);
			return element;
		}

		public EngineItem Parent
		{
			get { return parent; }
		}

		protected Dictionary<string, StringCollection> Sections
		{
			get { return sections; }
			set { sections = value; }
		}

		protected StringDictionary SectionAttributes
		{
			get { return sectionAttributes; }
		}

		protected StringCollection SectionLinks
		{
			get { return sectionLinks; }
			set { sectionLinks = value; }
		}

		protected bool Aborting
		{
			get { return aborting; }
		}

		// whether all child items are executed, so that an aborted item whose children all ran
		// counts as executed; an item without children has none that ran
		protected virtual bool ChildsExecuted
		{
			get { return false; }
		}

		protected void Load()
		{
			LoadSection();
			ProcessAttributes();
			ProcessLinks();
		}

		// "Key=Value" lines are attributes (split at the first '='), '#' lines belong to the task,
		// any other line links to a child section
		protected virtual void LoadSection()
		{
			sectionAttributes.Clear();
			sectionLinks = new StringCollection();
			foreach (string line in sections[name])
			{
				int i = line.IndexOf('=');
				if (line.StartsWith("#"))
					continue;
				else if (i > 0)
					sectionAttributes[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
				else
					sectionLinks.Add(line);
			}
		}

		// subclasses add the names of their attributes to validAttributes before calling this
		protected virtual void ProcessAttributes()
		{
			foreach (string key in sectionAttributes.Keys)
			{
				if (!validAttributes.Contains(key))
					Log.WriteLine(string.Format(LocalizationManager.GetString("EngineItem.UnknownAttribute"), name, key), LogTypes.Warning);
			}
		}

		protected virtual void ProcessLinks() {}

		protected abstract void RunItem();
	}
}
