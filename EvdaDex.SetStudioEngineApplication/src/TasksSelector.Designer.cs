namespace EvdaDex.SetStudioEngineApplication {
    partial class TasksSelector {
        System.Windows.Forms.LinkLabel lastSelectedGroup;
        System.Windows.Forms.SplitContainer splitContainer;
        System.Windows.Forms.FlowLayoutPanel groupsPanel;
        System.Windows.Forms.FlowLayoutPanel tasksPanel;
        System.Windows.Forms.LinkLabel launchLink;
        System.Windows.Forms.LinkLabel deselectLink;
        System.Windows.Forms.LinkLabel selectLink;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TasksSelector));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.launchLink = new System.Windows.Forms.LinkLabel();
            this.deselectLink = new System.Windows.Forms.LinkLabel();
            this.selectLink = new System.Windows.Forms.LinkLabel();
            this.tasksPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.AccessibleDescription = null;
            this.splitContainer.AccessibleName = null;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.BackgroundImage = null;
            this.splitContainer.Font = null;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AccessibleDescription = null;
            this.splitContainer.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            this.splitContainer.Panel1.BackgroundImage = null;
            this.splitContainer.Panel1.Controls.Add(this.groupsPanel);
            this.splitContainer.Panel1.Font = null;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.AccessibleDescription = null;
            this.splitContainer.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2.BackgroundImage = null;
            this.splitContainer.Panel2.Controls.Add(this.launchLink);
            this.splitContainer.Panel2.Controls.Add(this.deselectLink);
            this.splitContainer.Panel2.Controls.Add(this.selectLink);
            this.splitContainer.Panel2.Controls.Add(this.tasksPanel);
            this.splitContainer.Panel2.Font = null;
            // 
            // groupsPanel
            // 
            this.groupsPanel.AccessibleDescription = null;
            this.groupsPanel.AccessibleName = null;
            resources.ApplyResources(this.groupsPanel, "groupsPanel");
            this.groupsPanel.BackgroundImage = null;
            this.groupsPanel.Font = null;
            this.groupsPanel.Name = "groupsPanel";
            // 
            // launchLink
            // 
            this.launchLink.AccessibleDescription = null;
            this.launchLink.AccessibleName = null;
            this.launchLink.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.launchLink, "launchLink");
            this.launchLink.ForeColor = System.Drawing.Color.White;
            this.launchLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.launchLink.LinkColor = System.Drawing.Color.White;
            this.launchLink.Name = "launchLink";
            this.launchLink.TabStop = true;
            this.launchLink.MouseLeave += new System.EventHandler(this.linkLabel_MouseLeave);
            this.launchLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.launchLink_LinkClicked);
            this.launchLink.MouseEnter += new System.EventHandler(this.linkLabel_MouseEnter);
            // 
            // deselectLink
            // 
            this.deselectLink.AccessibleDescription = null;
            this.deselectLink.AccessibleName = null;
            this.deselectLink.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.deselectLink, "deselectLink");
            this.deselectLink.ForeColor = System.Drawing.Color.White;
            this.deselectLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.deselectLink.LinkColor = System.Drawing.Color.White;
            this.deselectLink.Name = "deselectLink";
            this.deselectLink.TabStop = true;
            this.deselectLink.MouseLeave += new System.EventHandler(this.linkLabel_MouseLeave);
            this.deselectLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.deselectLink_LinkClicked);
            this.deselectLink.MouseEnter += new System.EventHandler(this.linkLabel_MouseEnter);
            // 
            // selectLink
            // 
            this.selectLink.AccessibleDescription = null;
            this.selectLink.AccessibleName = null;
            this.selectLink.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.selectLink, "selectLink");
            this.selectLink.ForeColor = System.Drawing.Color.White;
            this.selectLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.selectLink.LinkColor = System.Drawing.Color.White;
            this.selectLink.Name = "selectLink";
            this.selectLink.TabStop = true;
            this.selectLink.MouseLeave += new System.EventHandler(this.linkLabel_MouseLeave);
            this.selectLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.selectLink_LinkClicked);
            this.selectLink.MouseEnter += new System.EventHandler(this.linkLabel_MouseEnter);
            // 
            // tasksPanel
            // 
            this.tasksPanel.AccessibleDescription = null;
            this.tasksPanel.AccessibleName = null;
            resources.ApplyResources(this.tasksPanel, "tasksPanel");
            this.tasksPanel.BackColor = System.Drawing.Color.FromArgb(90, 123, 220);
            this.tasksPanel.BackgroundImage = null;
            this.tasksPanel.Font = null;
            this.tasksPanel.Name = "tasksPanel";
            this.tasksPanel.MouseEnter += new System.EventHandler(this.tasksPanel_MouseEnter);
            // 
            // TasksSelector
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(90, 123, 220);
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            this.Font = null;
            this.Name = "TasksSelector";
            this.Load += new System.EventHandler(this.TasksSelector_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TasksSelector_Paint);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
