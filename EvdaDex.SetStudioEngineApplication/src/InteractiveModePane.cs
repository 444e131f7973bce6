/*
 * Pane shown during an interactive run that lets the user pause the running task. The engine's
 * RunProgressTask events keep runningTask current, and SpacePressed asks that task to suspend. The
 * engine's Suspend event is marshalled to the UI thread, where the pane records the task and moves
 * to the small form. The Continue and Skip links then resume the task and move the pane back to
 * the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaDex.SetStudioEngine;

namespace EvdaDex.SetStudioEngineApplication {
    /// <summary>
    /// Interactive mode: SPACE pauses the running task; a paused task (by the user or after a
    /// failed action) moves the pane to the small window, so the desktop can be used, until the
    /// user continues the task or skips the rest of it.
    /// </summary>
    public class InteractiveModePane : UserControl {
        public InteractiveModePane(MainForm mainForm, InteractiveModeForm form, EngineScript script) {
            this.mainForm = mainForm;
            this.form = form;
            this.script = script;

            Size = new Size(461, 139);
            Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(238)));
            ForeColor = Color.White;
            statusLabel = new Label();
            statusLabel.Location = new Point(20, 20);
            statusLabel.Size = new Size(420, 50);
            statusLabel.Text = RunningText;
            continueLink = AddLink("Continue the task", new Point(20, 80), delegate { ContinueTask(true); });
            skipLink = AddLink("Skip the rest of the task", new Point(20, 105), delegate { ContinueTask(false); });
            Controls.Add(statusLabel);

            // Raised on the engine's thread, hence the volatile runningTask; the field is null
            // between tasks.
            script.RunProgressTask += delegate(object sender, ProgressEventArgs e) {
                runningTask = e.Started ? (Task)sender : null;
            };
            script.Suspend += delegate(object sender, EventArgs e) {
                try {
                    // Invoke runs TaskSuspended on the UI thread, which owns the controls. An
                    // InvalidOperationException, which Invoke raises when the pane has no window
                    // handle, is ignored.
                    Invoke(new EventHandler(delegate { TaskSuspended((Task)sender); }));
                }
                catch (InvalidOperationException) {
                }
            };
        }

        /// <summary>
        /// Places the pane on the main form or on the small interactive mode form, shows that
        /// form and hides the other one.
        /// </summary>
        public void ShowOn(Form target) {
            Form other = target == mainForm ? (Form)form : mainForm;
            Location = target == mainForm ? new Point(179, 341) : Point.Empty;
            // Adding the pane to the target's controls takes it off the form it was on, since a
            // control has only one parent.
            target.Controls.Add(this);
            target.Show();
            other.Hide();
        }

        public void SpacePressed() {
            Task task = runningTask;
            // Ignored between tasks and while a task is already paused, because suspendedTask
            // stays set until ContinueTask.
            if (task != null && suspendedTask == null) {
                task.SuspendTask();
                statusLabel.Text = "The task will pause after its current action.";
            }
        }

        private void TaskSuspended(Task task) {
            suspendedTask = task;
            statusLabel.Text = "Paused: " + task.DescriptionTitle;
            continueLink.Visible = skipLink.Visible = true;
            mainForm.ActivityIndicator.Active = false;
            ShowOn(form);
        }

        private void ContinueTask(bool tryAllActions) {
            continueLink.Visible = skipLink.Visible = false;
            statusLabel.Text = RunningText;
            mainForm.ActivityIndicator.Active = true;
            ShowOn(mainForm);
            // The pane is back on the main form before the engine resumes, and suspendedTask is
            // cleared afterwards so that SPACE can pause again.
            suspendedTask.Continue(tryAllActions);
            suspendedTask = null;
        }

        private LinkLabel AddLink(string text, Point location, LinkLabelLinkClickedEventHandler clicked) {
            LinkLabel link = new LinkLabel();
            link.Text = text;
            link.Location = location;
            link.AutoSize = true;
            link.LinkColor = link.ActiveLinkColor = Color.White;
            link.LinkBehavior = LinkBehavior.NeverUnderline;
            // Links stay hidden until TaskSuspended shows them.
            link.Visible = false;
            link.LinkClicked += clicked;
            Controls.Add(link);
            return link;
        }

        private const string RunningText = "Interactive mode: press SPACE to pause the installation.";
        private MainForm mainForm;
        private InteractiveModeForm form;
        private EngineScript script;
        private Label statusLabel;
        private LinkLabel continueLink;
        private LinkLabel skipLink;
        /// <summary>
        /// Written by the engine's thread and read by SpacePressed on the UI thread.
        /// </summary>
        private volatile Task runningTask;
        private Task suspendedTask;
    }
}
