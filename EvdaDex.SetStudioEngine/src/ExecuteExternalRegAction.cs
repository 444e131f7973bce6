/*
 * Imports a registry file named by the action's required FileName attribute, and throws an
 * EngineException with a localized missing-attribute message when that attribute is absent.
 */
using System;
using System.Text;
using EvdaDex.SetStudioEngine.Additional;
using PritaTia.UIlibrary;
using EvdaDex.SetStudioEngine.Logging;

namespace EvdaDex.SetStudioEngine
{
    [Serializable]
    public class ExecuteExternalRegAction : ExecuteRegAction
    {

        public ExecuteExternalRegAction(string actionString, EngineItem parent) : base(actionString, parent) { }

        /// <summary>
        /// Registers the filename attribute before the base processing runs, then copies its value
        /// into FileName, which the inherited RunItem imports.
        /// </summary>
        protected override void ProcessAttributes()
        {
            validAttributes.Add("filename");
            base.ProcessAttributes();
            if (SectionAttributes.ContainsKey("FileName"))
            {
                FileName = SectionAttributes["FileName"];
            }
            else
            {
                throw new EngineException(String.Format(LocalizationManager.GetString("Global.MissingAttribute"), this.Name, "FileName"));
            }
        }
    }
}
