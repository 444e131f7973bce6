/*
 * Imports registry entries given inline in the required RegActions attribute. RunItem writes that
 * text to regactions.reg in the engine's application files folder, lets the inherited import run
 * on it, and then deletes the file.
 */
using System;
using System.Text;
using PritaTia.UIlibrary;
using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;
using System.IO;

namespace EvdaDex.SetStudioEngine
{
    [Serializable]
    public class ExecuteInternalRegAction : ExecuteRegAction
    {
        private string regActions;

        public ExecuteInternalRegAction(string actionString, EngineItem parent) : base(actionString, parent) { }

        protected override void ProcessAttributes()
        {
            validAttributes.Add("regactions");
            base.ProcessAttributes();
            if (SectionAttributes.ContainsKey("RegActions"))
            {
                regActions = SectionAttributes["RegActions"];
            }
            else
            {
                throw new EngineException(String.Format(LocalizationManager.GetString("Global.MissingAttribute"),Name,"RegActions"));
            }
        }

        protected override void RunItem()
        {
            ProcessVariables();
            // FileName is set to this fixed path on every run, replacing any earlier value.
            FileName = Path.Combine(EngineScript.AppFilesPath, "regactions.reg");
            // Append is false, so an earlier regactions.reg is overwritten. The text is written as
            // UTF-16 with a newline after the entries.
            using (StreamWriter regWriter = new StreamWriter(FileName, false, Encoding.Unicode))
            {
                regWriter.Write(regActions + Environment.NewLine);
            }
            base.RunItem();
            File.Delete(FileName);
        }
    }
}
