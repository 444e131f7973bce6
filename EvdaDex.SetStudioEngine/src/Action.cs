using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml;

using EvdaDex.SetStudioEngine.Additional;

using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine
{
	/// <summary>
	/// One step of a task. Its name is the action string: one XML element whose name is the kind
	/// of the action and whose attributes are the attributes of the action (see EngineScript's
	/// LoadSections), e.g. &lt;copy fileNameSrc="%InstallPath%\*.dll" fileNameDst="C:\Temp"/&gt;.
	/// </summary>
	[Serializable]
	public abstract class Action : EngineItem
	{
		[NonSerialized]
		private bool variablesProcessed = false; // variables are expanded once per run

		public Action(string actionString, EngineItem parent)
			: base(actionString, parent) {}

		/// <summary>
		/// Creates and loads the action of the kind named by the element, e.g. "setVar" gives a
		/// SetVarAction.
		/// </summary>
		public static Action CreateAction(string actionString, EngineItem parent)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(actionString);
			Type type = typeof(Action).Assembly.GetType(typeof(Action).Namespace + "." + xmlDoc.DocumentElement.Name + "Action", false, true);
			if (type == null || type.IsAbstract || !type.IsSubclassOf(typeof(Action)))
				throw new EngineException(string.Format(LocalizationManager.GetString("Action.UnknownAction"), actionString));

			Action action = (Action)Activator.CreateInstance(type, actionString, parent);
			action.Load();
			return action;
		}

		public override bool Run()
		{
			variablesProcessed = false;
			return base.Run();
		}

		public override EngineScript ParentScript
		{
			get { return (EngineScript)Parent.Parent.Parent; }
		}

		protected override void LoadSection()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(Name);
			SectionAttributes.Clear();
			foreach (XmlAttribute attribute in xmlDoc.DocumentElement.Attributes)
				SectionAttributes[attribute.Name] = attribute.Value;
		}

		protected override void RunItem()
		{
			if (!variablesProcessed)
				ProcessVariables();
		}

		/// <summary>
		/// Replaces %NAME% in the attributes as written by the variables of the parent task (or
		/// else of another task, e.g. set by setVar) and by environment variables, then processes
		/// the attributes again.
		/// </summary>
		protected void ProcessVariables()
		{
			LoadSection();
			foreach (string key in new ArrayList(SectionAttributes.Keys))
			{
				string value = Regex.Replace(SectionAttributes[key], "%([^%]+)%", delegate(Match match)
				{ return GetVariable(match.Groups[1].Value) ?? match.Value; });
				SectionAttributes[key] = Environment.ExpandEnvironmentVariables(value);
			}
			validAttributes.Clear();
			ProcessAttributes();
			variablesProcessed = true;
		}

		private string GetVariable(string variable)
		{
			if (((Task)Parent).Variables.ContainsKey(variable))
				return ((Task)Parent).Variables[variable];
			foreach (Group group in ParentScript.Groups)
			{
				foreach (Task task in group.Tasks)
				{
					if (task.Variables.ContainsKey(variable))
						return task.Variables[variable];
				}
			}
			return null;
		}
	}
}
