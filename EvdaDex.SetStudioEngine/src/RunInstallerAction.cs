/*
 * Runs an installer by setting the inherited FileName to the parent task's install path plus
 * installer file name, then handing off to the base run.
 */
using System;
using System.IO;

namespace EvdaDex.SetStudioEngine
{
    [Serializable]
    public class RunInstallerAction : RunAction
    {
        public RunInstallerAction(string actionString, EngineItem parent) : base(actionString, parent) { }

        protected override void RunItem()
        {
            // Parent must be a Task; any other parent throws InvalidCastException here.
            Task parentTask = (Task)this.Parent;
            // Variables are expanded after combining, so either part may hold %VAR% references; a
            // rooted installer file name makes Path.Combine ignore InstallPath.
            this.FileName = Environment.ExpandEnvironmentVariables(Path.Combine(parentTask.InstallPath, parentTask.InstallerFileName));
            base.RunItem();
        }
    }
}
