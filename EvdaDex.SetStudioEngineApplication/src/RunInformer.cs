using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using EvdaDex.SetStudioEngine;


namespace EvdaDex.SetStudioEngineApplication {
    /// <summary>
    /// Displays progress bar, count down and current task informations.
    /// </summary>
    public partial class RunInformer : UserControl
    {
        #region Fields

        private string countDownText;
        private EngineScript script;
        private Dictionary<Group, GroupItemLabel> groupItemDictionary;

        #endregion

        #region Constructors

        /// <summary>
        /// Create new instance of <seealso cref="RunInformer"/>.
        /// </summary>
        /// <param name="script">Script that refer to this control.</param>
        public RunInformer(EngineScript script)
        {
            InitializeComponent();

            this.script = script;
            // The designer text is kept as a format string for the minutes left, and is read
            // before Load overwrites the label.
            countDownText = countDownLabel.Text;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handle the <b>Load</b> event.
        /// <para> Prepare the progress bar and start process that running of engine.</para>
        /// </summary>
        private void RunInformer_Load(object sender, EventArgs e)
        {
            Win32.DisableVisualStyles(progressBar);

            groupsPanel.SuspendLayout();

            groupItemDictionary = new Dictionary<Group, GroupItemLabel>();

            // store static controls
            List<Control> staticControls = new List<Control>();
            // The designer controls are taken out and added back after the group labels, so the
            // labels come first in the flow.
            foreach (Control control in groupsPanel.Controls)
                staticControls.Add(control);
            groupsPanel.Controls.Clear();

            GroupItemLabel label;
            foreach (Group group in script.Groups)
            {
                label = new GroupItemLabel();
                label.Text = group.Name;
                // A group that has already executed starts as Finished.
                label.Status = group.Executed ? GroupItemLabel.GroupStatus.Finished :
                                                GroupItemLabel.GroupStatus.Pending;
                label.Font = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(238)));
                label.AutoSize = true;
                label.Margin = new Padding(3, 6, 3, 6);

                // Add throws if the same group appears twice in the script.
                groupItemDictionary.Add(group, label);

                groupsPanel.Controls.Add(label);
            }

            // restore staticControls
            foreach (Control control in staticControls)
                control.Visible = true;

            groupsPanel.Controls.AddRange(staticControls.ToArray());

            groupsPanel.ResumeLayout();


            // Whole seconds, truncated: 90.7 s gives 90. Value must never exceed Maximum, or
            // ProgressBar throws.
            progressBar.Maximum = (int)script.TotalEstimatedTime.TotalSeconds;
            executedTime = script.TotalExecutedTime;
            progressBar.Value = (int)executedTime.TotalSeconds;

            // Minutes are truncated, so 10 min estimated with 3.5 min done shows 6.
            countDownLabel.Text = string.Format(countDownText, (int)(script.TotalEstimatedTime - executedTime).TotalMinutes);

            backgroundWorker.RunWorkerAsync();
        }

        #endregion

        #region BackgroundWorker

        /* Run engine background
         */
        void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;

            // Run raises these events on the worker thread; Invoke marshals them to the UI thread.
            // If the control is gone, Invoke throws InvalidOperationException, which is swallowed
            // so the run continues.
            script.RunProgressGroup += delegate(object sender2, ProgressEventArgs e2)
            {
                try
                {
                    this.Invoke(new ProgressEventHandler(delegate(object sender3, ProgressEventArgs e3)
                    {
                        script_RunProgressGroup(sender3, e3);
                    }), sender2, e2);
                }
                catch (InvalidOperationException) {/* form is destroied by user :) */}
            };

            script.RunProgressTask += delegate(object sender2, ProgressEventArgs e2)
            {
                try
                {
                    this.Invoke(new ProgressEventHandler(delegate(object sender3, ProgressEventArgs e3)
                    {
                        script_RunProgressTask(sender3, e3);
                    }), sender2, e2);
                }
                catch (InvalidOperationException) {/* form is destroied by user :) */}
            };

            // If Run throws, Exit is skipped and RunWorkerCompleted sees the error.
            script.Run();

            // Exit on the UI thread: Mono's Application.Exit disposes the forms on the calling thread,
            // racing the UI thread's own close of them (a double free in libgdiplus).
            this.Invoke(new MethodInvoker(Application.Exit));
        }

        /* Show group info with activate it and make it finished after.
         */
        void script_RunProgressGroup(object sender, ProgressEventArgs e)
        {
            Group group = (Group)sender;
            if (e.Started)
            {
                noticeLabel.Text = group.Notice;

                groupItemDictionary[group].Status = GroupItemLabel.GroupStatus.Active;
            }
            else
                groupItemDictionary[group].Status = GroupItemLabel.GroupStatus.Finished;
        }

        /* Show task info with set text and increase progressBar and finish time after it.
         */
        void script_RunProgressTask(object sender, ProgressEventArgs e)
        {
            Task task = (Task)sender;
            if (e.Started)
                taskInformer.SetText(task.DescriptionTitle, task.Description);
            else
            {
                // Progress moves by the task's estimate, not by the time it actually took.
                executedTime = executedTime.Add(task.EstimatedTime);
                progressBar.Value = (int)executedTime.TotalSeconds;

                countDownLabel.Text = string.Format(countDownText, (int)(script.TotalEstimatedTime - executedTime).TotalMinutes);
            }
        }


        /* Finish the process
         *  Show error if <!> occur
         */
        void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            // The exception goes to the program's error handler; under Mono a rethrow here is lost.
            if (e.Error != null)
                Application.OnThreadException(e.Error);
        }

        #endregion
    }
}
