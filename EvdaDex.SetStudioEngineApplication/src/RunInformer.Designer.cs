namespace EvdaDex.SetStudioEngineApplication {
    partial class RunInformer {
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        System.TimeSpan executedTime = System.TimeSpan.Zero;
        private System.ComponentModel.IContainer components = null;
        System.Windows.Forms.SplitContainer splitContainer;
        System.Windows.Forms.Label countDownLabel;
        System.Windows.Forms.Label noticeLabel;
        System.Windows.Forms.ProgressBar progressBar;
        System.Windows.Forms.FlowLayoutPanel groupsPanel;
        System.ComponentModel.BackgroundWorker backgroundWorker;
        TaskInformer taskInformer;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunInformer));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.countDownLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.noticeLabel = new System.Windows.Forms.Label();
            this.taskInformer = new TaskInformer();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.groupsPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.taskInformer);
            // 
            // groupsPanel
            // 
            this.groupsPanel.BackColor = System.Drawing.Color.Transparent;
            this.groupsPanel.Controls.Add(this.countDownLabel);
            this.groupsPanel.Controls.Add(this.progressBar);
            this.groupsPanel.Controls.Add(this.noticeLabel);
            resources.ApplyResources(this.groupsPanel, "groupsPanel");
            this.groupsPanel.Name = "groupsPanel";
            // 
            // countDownLabel
            // 
            this.countDownLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.countDownLabel, "countDownLabel");
            this.countDownLabel.ForeColor = System.Drawing.Color.White;
            this.countDownLabel.Name = "countDownLabel";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.ForeColor = System.Drawing.Color.FromArgb(1, 173, 7);
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // noticeLabel
            // 
            this.noticeLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.noticeLabel, "noticeLabel");
            this.noticeLabel.ForeColor = System.Drawing.Color.White;
            this.noticeLabel.Name = "noticeLabel";
            // 
            // taskInformer
            // 
            this.taskInformer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.taskInformer, "taskInformer");
            this.taskInformer.Name = "taskInformer";
            this.taskInformer.TaskDescription = "";
            this.taskInformer.TaskName = "";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // RunInformer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(90, 123, 220);
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            this.Name = "RunInformer";
            this.Load += new System.EventHandler(this.RunInformer_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.groupsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
