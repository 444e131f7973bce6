using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;

using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;

using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine
{
	/// <summary>
	/// This class represents section in EngineScript which can be seen as
	/// one task to accomplish.
	/// </summary>
	[Serializable]
	public class Task: EngineItem
	{
		#region Class members declaration
		
		/// <summary>
		/// Stays null until ProcessLinks runs during Load; ChildsExecuted and RunItem read it
		/// without a null check.
		/// </summary>
		private List<Action> actions = null;
		
		private string descriptionTitle;
		private string description;
		[NonSerialized]
		private bool canDisable;
		
		private bool enabled = true; // by default it's enabled
		
		private TimeSpan estimatedTime;
		
		private bool tryAllActions = false;
		[NonSerialized]
		private bool tryAllActionsInteractive = false;

		/// <summary>
		/// Set only while Action.Run is in progress, so Abort can forward the abort to the action
		/// currently running.
		/// </summary>
		[NonSerialized]
		private Action runningAction = null;
		[NonSerialized]
		private bool suspended = false;
		
		[NonSerialized]
		private EventHandler suspend;
		
		/// <summary>
		/// Initialized here because ProcessAttributes writes InstallerFileName and InstallPath into
		/// it during construction.
		/// </summary>
		private StringDictionary variables = new StringDictionary();
		
		private string installPath;
		private string installerFileName;
		
		/// <summary>
		/// Never reset, so a failure in one run still makes a later RunItem call throw even if
		/// every action then succeeds.
		/// </summary>
		private bool someActionsFailed = false;
		
		#endregion
		
		#region Class constructors
		/// <summary>
		/// Initializes new Task object.
		/// </summary>
		/// <param name="sectionName">
		/// The name of the INI file section.
		/// </param>
		/// <param name="sections">
		/// A dictionary of all sections in the INI file to
		/// which this object belongs.
		/// </param>
		/// <param name="parent">
		/// Parent engine item.
		/// </param>
		public Task(string sectionName,
		            Dictionary<string, StringCollection> sections, EngineItem parent)
			: base(sectionName, sections, parent)
		{
			Load();
		}
		#endregion
		
		#region Class public methods
		/// <summary>
		/// Aborts task execution.
		/// </summary>
		/// <param name="markExecuted">
		/// If true, this task will be set as executed (but will remain
		/// aborted).
		/// </param>
		public override void Abort(bool markExecuted)
		{
			// Clearing suspended after the base abort releases the wait loop in RunItem, which
			// then sees Aborting and throws.
			base.Abort(markExecuted);
			suspended = false;
			// Exceptions from the running action's abort are swallowed so the task-level abort
			// always completes.
			try {
				if (runningAction != null)
					runningAction.Abort(true);
			}
			catch {}
		}
		
		/// <summary>
		/// Continues with the task after it was suspended.
		/// </summary>
		/// <param name="tryAllActions">
		/// Indicates if the scripts has to try all actions
		/// even if some action from one task fail.
		/// </param>
		public void Continue(bool tryAllActions)
		{
			// Only used in interactive mode; RunItem reads it after the wait loop to decide
			// whether to continue past the failed action.
			tryAllActionsInteractive = tryAllActions;
			suspended = false;
		}
		
		/// <summary>
		/// Suspends task execution.
		/// </summary>
		public void SuspendTask()
		{
			suspended = true;
		}
		#endregion
		
		#region Class public properties
		/// <summary>
		/// Gets the title of the description.
		/// </summary>
		/// <value>
		/// The title of the description. If the value
		/// is null this item's name is treated as the
		/// title.
		/// </value>
		public string DescriptionTitle
		{
			get {
				if (descriptionTitle != null)
					return descriptionTitle;
				else
					return this.Name;
			}
		}
		
		/// <summary>
		/// Gets the task's description.
		/// </summary>
		public string Description
		{
			get {
				return description;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether this item
		/// can be disabed. Set by default to False.
		/// </summary>
		/// <value>
		/// True or False.
		/// </value>
		public bool CanDisable
		{
			get {
				return canDisable;
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether this item
		/// is enabled. Default value is True.
		/// </summary>
		/// <value>
		/// True if the item is enabled, False otherwise.
		/// </value>
		public bool Enabled
		{
			get {
				return enabled;
			}
			set {
				// Enabling is always allowed; disabling throws unless the section set CanDisable
				// to true.
				if (!value && !canDisable)
					throw new EngineException("Can not disable task which can not be disabled.");
				enabled = value;
			}
		}
		
		/// <summary>
		/// Gets the estimated time.
		/// </summary>
		/// <value>
		/// Estimated time to accomplish the task in the form of TimeSpan
		/// structure.
		/// </value>
		public TimeSpan EstimatedTime
		{
			get {
				return estimatedTime;
			}
		}
		
		/// <summary>
		/// Gets all actions assigned to this task.
		/// </summary>
		public List<Action> Actions
		{
			get {
				return actions;
			}
		}
		
		/// <summary>
		/// Gets or sets variables assigned to this task.
		/// </summary>
		public StringDictionary Variables
		{
			get {
				return variables;
			}
			set {
				variables = value;
			}
		}
		
		/// <summary>
		/// Gets the parent engine script.
		/// </summary>
		public override EngineScript ParentScript
		{
			get {
				// Assumes the parent's parent is the EngineScript; any other tree shape throws
				// InvalidCastException here.
				return (EngineScript)Parent.Parent;
			}
		}
		
		/// <summary>
		/// Gets the path where the target setup will be installed.
		/// </summary>
		public string InstallPath
		{
			get {
				return installPath;
			}
		}
		
		/// <summary>
		/// Gets the installer file name.
		/// </summary>
		public string InstallerFileName
		{
			get {
				return installerFileName;
			}
		}
		#endregion
		
		#region Class events
		public event EventHandler Suspend
		{
			add {
				suspend += value;
			}
			remove {
				suspend -= value;
			}
		}
		#endregion
		
		#region Class protected properties
		/// <summary>
		/// Gets a value indicating whether all child items were executed.
		/// Used in overriden RunItem method.
		/// </summary>
		protected override bool ChildsExecuted
		{
			get {
				return actions.TrueForAll(delegate(Action action) { return action.Executed; });
			}
		}
		#endregion
		
		#region Class protected methods
		/// <summary>
		/// Used for specific section processing in subclasses.
		/// </summary>
		protected override void LoadSection()
		{
			base.LoadSection();
			
			SectionLinks = new StringCollection();
			// Only lines starting with '#' are links to actions; all leading '#' characters are
			// stripped, so "##Copy" becomes "Copy".
			foreach (string link in Sections[Name]) {
				if (link.StartsWith("#"))
					SectionLinks.Add(link.TrimStart(new char[] { '#' }));
			}
		}
		
		/// <summary>
		/// Used for section attribute processing in subclasses.
		/// Reads descriptionTitle, description, canDisable, estimatedTime
		/// and tryAllActions attributes from the section.
		/// </summary>
		protected override void ProcessAttributes()
		{
			// Names are registered in lower case before base.ProcessAttributes runs, presumably so
			// it can check the section against them.
			validAttributes.Add("descriptiontitle");
			validAttributes.Add("description");
			validAttributes.Add("estimatedtime");
			validAttributes.Add("candisable");
			validAttributes.Add("tryallactions");
			validAttributes.Add("installerfilename");
			validAttributes.Add("installpath");
			
			base.ProcessAttributes();
			
			if (SectionAttributes.ContainsKey("DescriptionTitle"))
				descriptionTitle = SectionAttributes["DescriptionTitle"];
			else
				descriptionTitle = null;
			
			if (SectionAttributes.ContainsKey("Description"))
				description = SectionAttributes["Description"];
			else
				description = "";
			
			if (SectionAttributes.ContainsKey("CanDisable")) {
				// An unparsable value falls back to false instead of failing the load.
				if (!bool.TryParse(SectionAttributes["CanDisable"], out canDisable))
					canDisable = false;
			}
			else {
				canDisable = false;
			}
			
			int estimatedTimeSeconds;
			// EstimatedTime is the only required attribute and is whole seconds, e.g. "90" gives
			// 00:01:30; a missing or non-integer value stops loading.
			if (SectionAttributes.ContainsKey("EstimatedTime") &&
			    (int.TryParse(SectionAttributes["EstimatedTime"], out estimatedTimeSeconds)))
				estimatedTime = TimeSpan.FromSeconds(estimatedTimeSeconds);
			else
				throw new EngineException(string.Format(LocalizationManager.GetString("Global.MissingAttribute"), Name, "EstimatedTime"));
			
			if (SectionAttributes.ContainsKey("TryAllActions")) {
				if (!bool.TryParse(SectionAttributes["TryAllActions"], out tryAllActions))
					tryAllActions = false;
			}
			else {
				tryAllActions = false;
			}
			
			if (SectionAttributes.ContainsKey("InstallerFileName")) {
				installerFileName = SectionAttributes["InstallerFileName"];
				Variables["InstallerFileName"] = installerFileName;
			}
			else
				installerFileName = null;
			
			if (SectionAttributes.ContainsKey("InstallPath")) {
				installPath = SectionAttributes["InstallPath"];
				// Trailing separators are removed so "C:\Apps\" becomes "C:\Apps" and paths built
				// from the variable don't get a doubled separator.
				installPath = installPath.TrimEnd(new char[] { Path.DirectorySeparatorChar });
				Variables["InstallPath"] = installPath;
			}
			else
				installPath = null;
		}
		
		/// <summary>
		/// Processes links (item name) listed in the section. This is done
		/// to create all Action objects which are held in the actions list.
		/// </summary>
		/// <exception cref="EvdaDex.SetStudioEngine.Additional.EngineException">
		/// The exception is thrown when we assume that we can not continue
		/// with the script loading and/or execution.
		/// </exception>
		protected override void ProcessLinks()
		{
			actions = new List<Action>();
			
			foreach (string link in SectionLinks) {
				Action action = Action.CreateAction(link, this);
				if (action is RunInstallerAction) {
					// A RunInstallerAction needs both InstallPath and InstallerFileName, so the
					// task fails to load if either attribute is missing.
					if ((InstallPath == null) || (InstallerFileName == null))
						throw new EngineException(LocalizationManager.GetString("Task.BadApplicationInstall"));
				}
				actions.Add(action);
			}
		}
		
		/// <summary>
		/// Runs actions in order; a failure or user suspension pauses in interactive mode, then
		/// either skips to the next action or stops the loop. Any failure makes the task throw at
		/// the end.
		/// </summary>
		protected override void RunItem()
		{
			foreach (Action action in actions) {
				runningAction = action;
				bool result = action.Run();
				// Cleared right after Run so Abort doesn't forward to a finished action.
				runningAction = null;
				
				if (!result)
					someActionsFailed = true;
				
				// Checked after every action so an abort during Run stops the task before the next
				// one starts.
				if (Aborting)
					throw new EngineException(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));

				// script is suspended if user says so,
				// or if the action returned error and the script is running
				// in interactive mode, or if some task could initiate script's
				// suspending
				if ((!result) || suspended) {
					// Setting suspended here as well covers the failure case, keeping the loop
					// below waiting until Continue or Abort clears it.
					if (((EngineScript)Parent.Parent).Interactive) {
						suspended = true;
						
						if (result)
							Log.WriteLine(string.Format(LocalizationManager.GetString("Task.Suspended"), Name), LogTypes.Warning);
						else
							Log.WriteLine(string.Format(LocalizationManager.GetString("Task.SuspendedError"), Name, action.Name), LogTypes.Warning);
						if (suspend != null)
							suspend(this, new EventArgs());
						// Blocks this thread, polling once per second; Continue or Abort from
						// another thread ends the wait.
						while (suspended) {
							// waiting until this task is suspended
							System.Threading.Thread.Sleep(1000);
						}
					}
					
					if (Aborting)
						throw new EngineException(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
					// Non-interactive runs use the script's TryAllActions attribute; interactive
					// runs use the user's answer passed to Continue.
					if ((!((EngineScript)Parent.Parent).Interactive) && tryAllActions ||
					    ((EngineScript)Parent.Parent).Interactive && tryAllActionsInteractive) {
						continue;
					}
					
					Log.WriteLine(string.Format(LocalizationManager.GetString("Task.Interrupting"), Name), LogTypes.Information);
					break;
				}
			} // foreach action
			
			if (someActionsFailed)
				throw new EngineException(string.Format(LocalizationManager.GetString("Task.SomeActionsFailed"), Name));
		}
		
		#endregion
	} // Task
} // namespace
