/*
 * Launches an external program for a script action, watches it until it ends, and turns the
 * outcome into a log entry or an EngineException. ProcessAttributes reads the arguments, two
 * timeouts and the inactivity policy from the section attributes, and RunItem then uses them. When
 * the process can be put in a Job, RunItem polls the job every 300 ms, which lets it detect both
 * inactivity and total run time. Otherwise it polls the Process itself and can only detect total
 * run time. Abort, the timeouts and the policy decide whether the program is killed, left running
 * or waited for.
 */
using System;
using System.Text;
using EvdaDex.SetStudioEngine.Win32;
using System.Diagnostics;
using PritaTia.UIlibrary;
using EvdaDex.SetStudioEngine.Additional;
using EvdaDex.SetStudioEngine.Logging;
using System.Threading;
using System.IO;

namespace EvdaDex.SetStudioEngine {
    /// <summary>
    /// Base for actions that start a program. The serializable state is the parsed settings; event
    /// subscribers are excluded.
    /// </summary>
    [Serializable]
    public abstract class RunAction : Action {
        /// <summary>
        /// Carries the new activity state: false when a timeout is reached in interactive Normal
        /// mode, true when the program becomes active again after a short timeout.
        /// </summary>
        public class ActivityChangedEventArgs : EventArgs {
            private bool active;
            public ActivityChangedEventArgs(bool active) {
                this.active = active;
            }
            public bool Active {
                get {
                    return active;
                }
            }
        }
        /// <summary>
        /// Policy on timeout: Kill ends the program, Leave stops waiting and leaves it running, and
        /// Normal waits in interactive scripts but kills in non-interactive ones.
        /// </summary>
        private enum InactivityAction {
            Normal,
            Kill,
            Leave
        };
        private string fileName;
        private string arguments;
        private InactivityAction inactivityAction;

        /// <summary>
        /// Read by RunItem when Aborting is seen. Abort sets it just before calling base.Abort.
        /// </summary>
        private bool killAfterAbort = true;
        /// <summary>
        /// Zero disables the inactivity check, which is the case when TimeOut is missing or not an
        /// integer.
        /// </summary>
        private TimeSpan timeout = TimeSpan.Zero;
        /// <summary>
        /// Total run time limit. A zero LongTimeOut value disables it, and a missing or non-integer
        /// value gives 30 minutes.
        /// </summary>
        private TimeSpan radicalTimeout = TimeSpan.Zero;

        /// <summary>
        /// Handlers are kept out of serialization, so a deserialized action has no subscribers
        /// until they are added again.
        /// </summary>
        [NonSerialized]
        private System.EventHandler<ActivityChangedEventArgs> activityChanged;

        /// <summary>
        /// Shared across instances so that job names made in one run get different suffixes.
        /// </summary>
        private static Random randomGenerator = new Random();

        public RunAction(string actionString, EngineItem parent)
            : base(actionString, parent) { }

        #region Public interface
        /// <summary>
        /// With killJob false, the monitoring loop in RunItem stops waiting and leaves the program
        /// running instead of killing it.
        /// </summary>
        public void Abort(bool markExecuted, bool killJob) {
            killAfterAbort = killJob;
            base.Abort(markExecuted);
        }

        public event System.EventHandler<ActivityChangedEventArgs> ActivityChanged {
            add {
                activityChanged += value;
            }
            remove {
                activityChanged -= value;
            }
        }
        #endregion
        #region override methods
        /// <summary>
        /// Adds this action's lowercase attribute names before the base call, then reads the values
        /// the base has collected.
        /// </summary>
        protected override void ProcessAttributes() {
            validAttributes.Add("arguments");
            validAttributes.Add("timeout");
            validAttributes.Add("inactivityaction");
            validAttributes.Add("longtimeout");

            base.ProcessAttributes();

            // parse running action
            if (SectionAttributes.ContainsKey("Arguments")) {
                arguments = SectionAttributes["Arguments"];
            }

            // The value is in whole seconds, for example "90" gives 1:30. A malformed value is
            // ignored, so the short timeout stays disabled.
            if (SectionAttributes.ContainsKey("TimeOut")) {
                try {
                    timeout = new TimeSpan(0, 0, int.Parse(SectionAttributes["TimeOut"]));
                } catch (FormatException) {

                }
            }

            // Unlike TimeOut, a malformed LongTimeOut falls back to the 30 minute default instead
            // of disabling the limit.
            if (SectionAttributes.ContainsKey("LongTimeOut")) {
                try {
                    radicalTimeout = new TimeSpan(0, 0, int.Parse(SectionAttributes["LongTimeOut"]));
                } catch (FormatException) {
                    radicalTimeout = new TimeSpan(0, 30, 0);
                }
            } else {
                radicalTimeout = new TimeSpan(0, 30, 0);
            }

            // Matching is case-insensitive, and any value other than kill or leave means Normal.
            if (SectionAttributes.ContainsKey("InactivityAction")) {
                if (SectionAttributes["InactivityAction"].ToLower() == "kill") {
                    inactivityAction = InactivityAction.Kill;
                } else if (SectionAttributes["InactivityAction"].ToLower() == "leave") {
                    inactivityAction = InactivityAction.Leave;
                } else
                    inactivityAction = InactivityAction.Normal;
            } else
                inactivityAction = InactivityAction.Normal;
        }

        protected override void RunItem() {
            base.RunItem();
            #region fileName and arguments check
            // An .msi package is run through msiexec. For example, setup.msi with arguments /qn
            // becomes msiexec.exe with /i "setup.msi" /qn.
            if (System.IO.Path.GetExtension(FileName).ToLower() == ".msi") {
                string oldName = FileName;
                string oldArguments = Arguments;
                FileName = "msiexec.exe";
                Arguments = "/i \"" + oldName + "\"";
                if (oldArguments != null) {
                    Arguments += " " + oldArguments;
                }
            }
            #endregion
            Process process;
            bool isAborted = false, isLeaved = false;
            Job jobObject = null;
            bool hasJob;
            // startTime is reset whenever the job is active, so it measures idle time;
            // radicalStartTime is never reset, so it measures time since launch.
            DateTime startTime = DateTime.Now, radicalStartTime = DateTime.Now;
            bool timeIsOut = false, radicalTimeIsOut = false;
            try {
                // Run the program
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = fileName;
                startInfo.WorkingDirectory = Path.GetDirectoryName(fileName);
                if (arguments != null) {
                    Log.WriteLine(String.Format(LocalizationManager.GetString("RunAction.RunItemArg"), fileName, arguments), LogTypes.Information);
                    startInfo.Arguments = arguments;
                } else {
                    Log.WriteLine(String.Format(LocalizationManager.GetString("RunAction.RunItem"), fileName), LogTypes.Information);
                }

                process = Process.Start(startInfo);
                // Any failure to create or assign the job switches to the plain process loop
                // below, which has no inactivity detection.
                try {
                    jobObject = new Job("EvdaDex-" + Path.GetFileName(fileName) + "-" + randomGenerator.Next().ToString());
                    jobObject.AssignProcess(process);
                    hasJob = true;
                } catch {
                    hasJob = false;
                }
                if (hasJob) {
                    // The loop ends when the job has no running process, when the program is left,
                    // or after a kill has emptied the job.
                    while (jobObject.ContainsActiveProcess && !isLeaved) {
                        if (jobObject.IsActive) {
                            startTime = DateTime.Now;
                        }
                        if (Aborting) {
                            if (killAfterAbort) {
                                jobObject.Kill();
                                isAborted = true;
                            } else {
                                isLeaved = true;
                            }
                        } else {
                            // True once the program has been idle longer than timeout, and stays
                            // true until activity resets startTime.
                            bool needTimeCheck = timeout != TimeSpan.Zero && DateTime.Now - startTime > timeout;
                            bool needRadicalTimeCheck = radicalTimeout != TimeSpan.Zero && DateTime.Now - radicalStartTime > radicalTimeout;
                            // Captured before timeIsOut changes, so the messages below can tell
                            // whether this pass reached the short timeout or the long one.
                            bool shortTimeoutReached = needTimeCheck && !timeIsOut;
                            // Each limit fires only once. If both are exceeded in the same pass,
                            // the short one is handled first and the long one on a later pass.
                            if (needTimeCheck && !timeIsOut || needRadicalTimeCheck && !radicalTimeIsOut) {
                                if (needTimeCheck && !timeIsOut) {
                                    Log.WriteLine(String.Format(LocalizationManager.GetString("RunAction.ProgramInactive"), timeout.TotalSeconds), LogTypes.Warning);
                                    timeIsOut = true;
                                } else if (needRadicalTimeCheck && !radicalTimeIsOut) {
                                    Log.WriteLine(String.Format(LocalizationManager.GetString("RunAction.ProgramInactiveRadical"), radicalTimeout.TotalSeconds), LogTypes.Warning);
                                    radicalTimeIsOut = true;
                                }
                                // The Interactive flag comes from the item's third ancestor, cast
                                // to EngineScript. Only interactive scripts with the Normal policy
                                // notify the user and keep waiting.
                                if (((EngineScript)Parent.Parent.Parent).Interactive && inactivityAction == InactivityAction.Normal) {
                                    if (shortTimeoutReached) {
                                        Log.WriteLine(LocalizationManager.GetString("RunAction.ProgramInactiveWait"), LogTypes.Warning);
                                    } else {
                                        Log.WriteLine(LocalizationManager.GetString("RunAction.ProgramInactiveWaitRadical"), LogTypes.Warning);
                                    }
                                    if (activityChanged != null) {
                                        activityChanged(this, new ActivityChangedEventArgs(false));
                                    }
                                }
                                switch (inactivityAction) {
                                    case InactivityAction.Kill:
                                        jobObject.Kill();
                                        isAborted = true;
                                        break;
                                    case InactivityAction.Leave:
                                        isLeaved = true;
                                        break;
                                    // In a non-interactive script there is nobody to decide, so
                                    // Normal behaves like Kill.
                                    case InactivityAction.Normal:
                                        if (!((EngineScript)Parent.Parent.Parent).Interactive) {
                                            jobObject.Kill();
                                            isAborted = true;
                                        }
                                        break;
                                }
                            } else if (!needTimeCheck) {
                                // Reached when the program is active again. The recovery notice is
                                // given only if the long timeout has not fired, because after that
                                // the program is no longer treated as recoverable.
                                if (timeIsOut && !radicalTimeIsOut) {
                                    Log.WriteLine(LocalizationManager.GetString("RunAction.ProgramActive"), LogTypes.Information);
                                    timeIsOut = false;
                                    if (((EngineScript)Parent.Parent.Parent).Interactive && activityChanged != null) {
                                        activityChanged(this, new ActivityChangedEventArgs(true));
                                    }
                                }
                            }
                        }
                        Thread.Sleep(300);
                    }
                } else {
                    // Without a job, process activity cannot be seen, so only the long timeout
                    // applies.
                    while (!process.HasExited && !isLeaved) {
                        if (Aborting) {
                            if (killAfterAbort) {
                                process.Kill();
                                process.WaitForExit();
                                isAborted = true;
                            } else {
                                isLeaved = true;
                            }
                        } else {
                            // Uses the same once-only flag and policy switch as the job loop.
                            // WaitForExit after Kill makes the exit state final before the loop
                            // checks it again.
                            bool needRadicalTimeCheck = radicalTimeout != TimeSpan.Zero && DateTime.Now - radicalStartTime > radicalTimeout;
                            if (needRadicalTimeCheck && !radicalTimeIsOut) {
                                Log.WriteLine(String.Format(LocalizationManager.GetString("RunAction.ProgramInactiveRadical"), radicalTimeout.TotalSeconds), LogTypes.Warning);
                                radicalTimeIsOut = true;
                                if (((EngineScript)Parent.Parent.Parent).Interactive && inactivityAction == InactivityAction.Normal) {
                                    Log.WriteLine(LocalizationManager.GetString("RunAction.ProgramInactiveWaitRadical"), LogTypes.Warning);
                                    if (activityChanged != null) {
                                        activityChanged(this, new ActivityChangedEventArgs(false));
                                    }
                                }
                                switch (inactivityAction) {
                                    case InactivityAction.Kill:
                                        process.Kill();
                                        process.WaitForExit();
                                        isAborted = true;
                                        break;
                                    case InactivityAction.Leave:
                                        isLeaved = true;
                                        break;
                                    case InactivityAction.Normal:
                                        if (!((EngineScript)Parent.Parent.Parent).Interactive) {
                                            process.Kill();
                                            process.WaitForExit();
                                            isAborted = true;
                                        }
                                        break;
                                }
                            }
                        }
                        Thread.Sleep(300);
                    }
                }
                #region Exit raporting
                // Only a program that ran to completion reports its exit code.
                string throwString;
                if (isAborted) {
                    throwString = LocalizationManager.GetString("RunAction.RunInterrupted");
                } else if (isLeaved) {
                    throwString = LocalizationManager.GetString("RunAction.RunLeft");
                } else {
                    throwString = String.Format(LocalizationManager.GetString("RunAction.RunFinished"), process.ExitCode);
                }

                // A kill or leave caused by Abort always fails the action.
                if (Aborting) {
                    if (isAborted || isLeaved) {
                        throw new EngineException(throwString);
                    }
                }

                // A kill or leave fails the action unless it is exactly what the configured policy
                // asks for. For example, a kill under Normal in a non-interactive script throws,
                // while a kill under Kill is only logged as a warning.
                if (isAborted && inactivityAction != InactivityAction.Kill ||
                    isLeaved && inactivityAction != InactivityAction.Leave) {
                    throw new EngineException(throwString);
                }

                if (isAborted || isLeaved) {
                    Log.WriteLine(throwString, LogTypes.Warning);
                } else {
                    Log.WriteLine(throwString, LogTypes.Information);
                }
                #endregion
            } catch (Exception ex) {
                // Every failure, including the EngineExceptions thrown above, is wrapped with the
                // generic failure message and kept as the inner exception.
                throw new EngineException(LocalizationManager.GetString("RunAction.RunItemFailed"), ex);
            } finally {
                // The job is created inside the try, so it can be null here when the launch
                // failed.
                if (jobObject != null) {
                    jobObject.Dispose();
                }
            }

        }
        #endregion
        #region Properties

        /// <summary>
        /// Writable so RunItem can replace the .msi target with msiexec before launching.
        /// </summary>
        protected string FileName {
            get {
                return fileName;
            }

            set {
                fileName = value;
            }
        }

        protected string Arguments {
            get {
                return arguments;
            }

            set {
                arguments = value;
            }
        }
        #endregion
    }
}
