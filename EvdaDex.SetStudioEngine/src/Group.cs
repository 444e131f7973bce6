/*
 * Loads a group section of the engine script when constructed and runs its tasks in order.
 * Construction calls Load, whose ProcessLinks builds one Task per link line with the same section
 * dictionary, so each task loads its own section. Abort reaches the task in progress through
 * runningTask, and the report nests each task's element under a Tasks element.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;

using EvdaDex.SetStudioEngine.Additional;

using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine
{
	/// <summary>
	/// Section of the engine script that groups tasks; its links are the task sections.
	/// </summary>
	[Serializable]
	public class Group : EngineItem
	{
		private List<Task> tasks;
		private string notice;
		[NonSerialized]
		private Task runningTask;

		public Group(string sectionName, Dictionary<string, StringCollection> sections, EngineItem parent)
			: base(sectionName, sections, parent)
		{
			// Runs in the constructor because the base constructor has already stored Sections,
			// which LoadSection and ProcessLinks read.
			Load();
		}

		public List<Task> Tasks
		{
			get { return tasks; }
		}

		// text shown when the group starts
		public string Notice
		{
			get { return notice; }
		}

		public override EngineScript ParentScript
		{
			get { return (EngineScript)Parent; }
		}

		public override void Abort(bool markExecuted)
		{
			base.Abort(markExecuted);
			if (runningTask != null)
				runningTask.Abort(markExecuted);
		}

		public override XmlElement GetReportXmlElement(XmlDocument xmlDoc)
		{
			XmlElement groupElement = base.GetReportXmlElement(xmlDoc);
			XmlElement tasksElement = xmlDoc.CreateElement("Tasks");
			foreach (Task task in tasks)
				tasksElement.AppendChild(task.GetReportXmlElement(xmlDoc));
			groupElement.AppendChild(tasksElement);
			return groupElement;
		}

		protected override bool ChildsExecuted
		{
			// A disabled task counts as done, and an empty task list yields true, since TrueForAll
			// holds when there are no elements.
			get { return tasks.TrueForAll(delegate(Task task) { return !task.Enabled || task.Executed; }); }
		}

		protected override void ProcessAttributes()
		{
			validAttributes.Add("notice");

			base.ProcessAttributes();

			// SectionAttributes ignores case, so "Notice" finds the key registered as "notice"; a
			// group without that attribute gets an empty notice.
			notice = SectionAttributes.ContainsKey("Notice") ? SectionAttributes["Notice"] : "";
		}

		protected override void ProcessLinks()
		{
			tasks = new List<Task>();
			foreach (string link in SectionLinks)
				tasks.Add(new Task(link, Sections, this));
		}

		// runs the enabled tasks; a failed task does not stop the others
		protected override void RunItem()
		{
			foreach (Task task in tasks)
			{
				if (!task.Enabled)
					continue;
				runningTask = task;
				task.Run();
				runningTask = null;

				// After an abort the group throws an EngineException, which EngineItem.Run records
				// as the group's error without logging it.
				if (Aborting)
					throw new EngineException(string.Format(LocalizationManager.GetString("EngineItem.Aborted"), Name));
			}
		}
	}
}
