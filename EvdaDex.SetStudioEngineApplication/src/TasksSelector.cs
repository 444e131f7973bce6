/*
 * Lets the user choose which optional tasks of a script will run before launching it. On Load one
 * link label is built per group, and the first group that has a task with CanDisable set is
 * selected, which fills tasksPanel with a check box for each such task in that group. Ticking a
 * box writes straight to that task's Enabled flag, so the choices live in the script's own Task
 * objects. The hover and click handlers share lastSelectedGroup, so the selected label stays green
 * while the other labels switch between white and light blue.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EvdaDex.SetStudioEngine;
using PritaTia.UIlibrary;


namespace EvdaDex.SetStudioEngineApplication
{
    /// <summary>
    /// <seealso cref="TasksSelector"/> to select to install tasks manualy.
    /// </summary>
    public partial class TasksSelector : UserControl
    {
        #region Fields

        /// <summary>
        /// The script whose groups and tasks are listed; the check boxes change its Task objects
        /// directly.
        /// </summary>
        private EngineScript script;

        #endregion

        #region Constructors

        /// <summary>
        /// Create new instance of <seealso cref="TasksSelector"/>.
        /// </summary>
        /// <param name="script">Script that refer to this control.</param>
        public TasksSelector(EngineScript script)
        {
            InitializeComponent();

            this.script = script;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raise if [Launch] link clicked.
        /// </summary>
        public event EventHandler Launch;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handle the <b>Load</b> event.
        /// <para> Make groups list and fill it.</para>
        /// </summary>
        private void TasksSelector_Load(object sender, EventArgs e)
        {
            // Layout is suspended while the labels are added, so the panel lays itself out once,
            // at ResumeLayout.
            groupsPanel.SuspendLayout();

            LinkLabel firstGroup = null;
            LinkLabel groupLabel;

            bool groupIndispensable;
            foreach (Group group in script.Groups)
            {
                groupLabel = new LinkLabel();
                groupLabel.Text = group.Name;
                groupLabel.Tag = group;
                groupLabel.AutoSize = true;
                groupLabel.Font = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(238)));
                groupLabel.MinimumSize = new Size(0, 20);
                groupLabel.ForeColor = Color.White;
                groupLabel.LinkColor = Color.White;
                groupLabel.ActiveLinkColor = Color.White;
                groupLabel.LinkBehavior = LinkBehavior.NeverUnderline;
                groupLabel.Margin = new Padding(3, 6, 3, 6);
                groupLabel.Padding = new Padding(0, 2, 0, 0);

                groupLabel.Click += new EventHandler(linkLabel_Click);
                groupLabel.MouseEnter += new EventHandler(linkLabel_MouseEnter);
                groupLabel.MouseLeave += new EventHandler(linkLabel_MouseLeave);

                groupsPanel.Controls.Add(groupLabel);

                // Only the first group with at least one disableable task becomes firstGroup, and
                // once it is set the check is skipped. Example: group A has only tasks with
                // CanDisable false and group B has one optional task, so B is selected at start.
                if (firstGroup == null)
                {
                    groupIndispensable = true;
                    foreach (Task task in group.Tasks)
                        if (task.CanDisable)
                        {
                            groupIndispensable = false;
                            break;
                        }

                    if (!groupIndispensable)
                        firstGroup = groupLabel;
                }
            }

            // If no group has an optional task, no group is selected and tasksPanel keeps its
            // designer contents.
            if (firstGroup != null)
                linkLabel_Click(firstGroup, new EventArgs());

            groupsPanel.ResumeLayout();
        }

        /* Paint mouse leave label
         * 
         */
        void linkLabel_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel label = (LinkLabel)sender;
            // The selected label keeps its green colour, so hovering over it must not repaint it.
            if (label == lastSelectedGroup)
                return;

            label.ForeColor = Color.White;
            label.LinkColor = Color.White;
            label.ActiveLinkColor = Color.White;
        }

        /* Paint mouse enter label
         * 
         */
        void linkLabel_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel label = (LinkLabel)sender;
            if (label == lastSelectedGroup)
                return;

            label.ForeColor = Color.FromArgb(144, 203, 252);
            label.LinkColor = Color.FromArgb(144, 203, 252);
            label.ActiveLinkColor = Color.FromArgb(144, 203, 252);
        }

        /* Select group
         * 
         */
        void linkLabel_Click(object sender, EventArgs e)
        {
            // The previous selection goes back to white before the new one turns green. Clicking
            // the selected label again repaints it green and rebuilds its task list.
            if (lastSelectedGroup != null)
            {
                lastSelectedGroup.ForeColor = Color.White;
                lastSelectedGroup.LinkColor = Color.White;
                lastSelectedGroup.ActiveLinkColor = Color.White;
            }

            lastSelectedGroup = (LinkLabel)sender;
            lastSelectedGroup.ForeColor = Color.FromArgb(110, 210, 115);
            lastSelectedGroup.LinkColor = Color.FromArgb(110, 210, 115);
            lastSelectedGroup.ActiveLinkColor = Color.FromArgb(110, 210, 115);

            // Tag holds the Group that Load stored on this label.
            FillTasksSelector((Group)lastSelectedGroup.Tag);
        }

        /* Make task list to select
         * 
         */
        void FillTasksSelector(Group group)
        {
            tasksPanel.SuspendLayout();

            // The previous group's check boxes are removed before this group's check boxes are
            // added.
            tasksPanel.Controls.Clear();

            MyCheckBox chk = null;
            foreach (Task task in group.Tasks)
            {
                // Tasks whose CanDisable is false get no check box, so the user cannot change them
                // here.
                if (task.CanDisable)
                {
                    chk = new MyCheckBox();
                    chk.Text = task.Name;
                    chk.Checked = task.Enabled;
                    chk.Tag = task;
                    chk.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(238)));
                    chk.ForeColor = Color.White;
                    chk.Padding = new Padding(0, 1, 0, 1);

                    chk.Check += new EventHandler(taskChk_Check);

                    tasksPanel.Controls.Add(chk);

                    // The select and deselect links are shown as soon as one check box exists.
                    selectLink.Visible = true;
                    deselectLink.Visible = true;
                }
            }

            // After the loop, chk is the last check box added, so only that one gets 20 extra
            // pixels of bottom margin.
            if (chk != null)
                chk.Margin = new Padding(chk.Margin.Left, chk.Margin.Top,
                                            chk.Margin.Right, chk.Margin.Bottom + 20);

            // A group with no disableable task shows a localized notice instead. The links are
            // hidden because their handlers cast every control in tasksPanel to MyCheckBox, and
            // the notice is a plain Label.
            if (tasksPanel.Controls.Count == 0)
            {
                Label noTasksLabel = new Label();
                noTasksLabel.Text = LocalizationManager.GetString("TasksSelector.Empty");
                noTasksLabel.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(238)));
                noTasksLabel.ForeColor = Color.White;
                noTasksLabel.AutoSize = true;
                tasksPanel.Controls.Add(noTasksLabel);

                selectLink.Visible = false;
                deselectLink.Visible = false;
            }

            tasksPanel.ResumeLayout();
        }

        /* Change task enabled
         * 
         */
        void taskChk_Check(object sender, EventArgs e)
        {
            ((Task)((MyCheckBox)sender).Tag).Enabled = ((MyCheckBox)sender).Checked;
        }

        /* Launch tasks
         * 
         */
        void launchLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Launch is raised only if it has subscribers, and the launch link is passed on as
            // sender.
            if (Launch != null)
                Launch(sender, e);
        }

        /* Select all
         * 
         */
        void selectLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Whenever this link is visible, every control in tasksPanel is a MyCheckBox, because
            // a group with no check boxes hides the link.
            foreach (MyCheckBox checkBox in tasksPanel.Controls)
                checkBox.Checked = true;
        }

        /* Deselect all
         * 
         */
        void deselectLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (MyCheckBox checkBox in tasksPanel.Controls)
                checkBox.Checked = false;
      }

        /* Make border for tasksPanel
         * 
         */
        void TasksSelector_Paint(object sender, PaintEventArgs e)
        {
            // The border is drawn on this control's surface, not on the panel's, so it starts at
            // Panel2's location and takes tasksPanel's size, moved 12 px right and grown by 2 px
            // in width and 1 px in height. Example: Panel2 at (200,0) and tasksPanel 300×250 give
            // a rectangle at (212,0) of size 302×251.
            Rectangle rect = new Rectangle(splitContainer.Panel2.Location, tasksPanel.Size);
            rect.X += 12;
            rect.Height += 1;
            rect.Width += 2;

            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(65, 90, 164), 1), rect);
        }

        void tasksPanel_MouseEnter(object sender, EventArgs e)
        {
            // Focus moves to the panel when the pointer enters it, so mouse-wheel input, which
            // goes to the focused control, reaches the panel.
            tasksPanel.Focus();
        }


        #endregion
    }
}
