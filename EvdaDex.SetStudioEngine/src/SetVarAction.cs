using System;
using System.Text;
using System.Xml.Serialization;

using EvdaDex.SetStudioEngine;
using EvdaDex.SetStudioEngine.Attributes;
using EvdaDex.SetStudioEngine.Registry;
using EvdaDex.SetStudioEngine.Logging;
using EvdaDex.SetStudioEngine.Additional;

using PritaTia.UIlibrary;

namespace EvdaDex.SetStudioEngine
{
    /// <summary>
    /// Sets the value of an installation variable.
    /// </summary>
    /// <remarks>
    /// Documentation of XML element format:
    /// <setVar variable="Temp" value="C:\Temp" >comments</setVar>
    /// 
    ///     Variable: Variable you want to set. do no write the '%' symbols.
    ///     Value: Value assigned to the variable.
    /// <example>
    /// <setVar variable="FILE" value="setup.exe"></setVar>
    /// Now you will be able to use %FILE% in the following tasks
    /// </example>
    /// </remarks>
    [Serializable]
    public class SetVarAction : Action
    {
        private String variable;
        private String value;

        /// <summary>
        /// Creates the SetVarAction.
        /// </summary>
        /// <param name="actionString">Inner XML of the Task section in a DOM/SAX parseable form.</param>
        /// <param name="parent">The task that is responsible for running this action.</param>
        public SetVarAction(String actionString, EngineItem parent) : base(actionString, parent) { }

        protected override void ProcessAttributes()
        {
            // Names are registered before the base call. Subclasses add their own names first and
            // then call this method, so the list is complete when the base runs.
            validAttributes.Add("value");
            validAttributes.Add("variable");

            base.ProcessAttributes();

            // Both attributes are required. A missing one ends processing with an EngineException
            // naming this action and the attribute.
            if (SectionAttributes.ContainsKey("Variable")) variable = SectionAttributes["Variable"];
            else throw new EngineException(
                String.Format(LocalizationManager.GetString("Global.MissingAttribute"),
                Name, "Variable"));

            if (SectionAttributes.ContainsKey("Value")) value = SectionAttributes["Value"];
            else throw new EngineException(
                String.Format(LocalizationManager.GetString("Global.MissingAttribute"),
                Name, "Value"));
        }

        protected override void RunItem()
        {
            base.RunItem();

            ((Task)(object)Parent).Variables[variable] = value;
        }

        /// <summary>
        /// Exposed so FindFileAction can replace the stored name with the path it found before
        /// RunItem writes it into the parent task's variables.
        /// </summary>
        protected String Value { get { return value; } set { this.value = value; } }
    }
}
