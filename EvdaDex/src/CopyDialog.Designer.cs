using PritaTia.UIlibrary;
namespace EvdaDex
{
    partial class CopyDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBarOne = new System.Windows.Forms.ProgressBar();
            this.progressBarAll = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.copyWorker = new System.ComponentModel.BackgroundWorker();
            this.infoWorker = new System.ComponentModel.BackgroundWorker();
            this.deleteWorker = new System.ComponentModel.BackgroundWorker();
            this.label = new PathLabel();
            this.SuspendLayout();
            // 
            // progressBarOne
            // 
            this.progressBarOne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarOne.Location = new System.Drawing.Point(12, 29);
            this.progressBarOne.MarqueeAnimationSpeed = 20;
            this.progressBarOne.Name = "progressBarOne";
            this.progressBarOne.Size = new System.Drawing.Size(317, 23);
            this.progressBarOne.TabIndex = 1;
            // 
            // progressBarAll
            // 
            this.progressBarAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarAll.Location = new System.Drawing.Point(12, 58);
            this.progressBarAll.Name = "progressBarAll";
            this.progressBarAll.Size = new System.Drawing.Size(317, 23);
            this.progressBarAll.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarAll.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(254, 92);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // copyWorker
            // 
            this.copyWorker.WorkerReportsProgress = true;
            this.copyWorker.WorkerSupportsCancellation = true;
            this.copyWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.copyWorker_DoWork);
            this.copyWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.copyWorker_RunWorkerCompleted);
            this.copyWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.copyWorker_ProgressChanged);
            // 
            // infoWorker
            // 
            this.infoWorker.WorkerSupportsCancellation = true;
            this.infoWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.infoWorker_DoWork);
            this.infoWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.infoWorker_RunWorkerCompleted);
            // 
            // deleteWorker
            // 
            this.deleteWorker.WorkerReportsProgress = true;
            this.deleteWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.deleteWorker_DoWork);
            this.deleteWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.deleteWorker_RunWorkerCompleted);
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoEllipsis = true;
            this.label.Location = new System.Drawing.Point(9, 9);
            this.label.Name = "label";
            this.label.PathText = "";
            this.label.ShowPathText = false;
            this.label.Size = new System.Drawing.Size(314, 13);
            this.label.TabIndex = 0;
            this.label.Text = "Computing required space, please wait...";
            // 
            // CopyDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(341, 127);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBarAll);
            this.Controls.Add(this.progressBarOne);
            this.Controls.Add(this.label);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copying...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CopyDialog_FormClosing);
            this.Load += new System.EventHandler(this.CopyDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private PathLabel label;
        private System.Windows.Forms.ProgressBar progressBarOne;
        private System.Windows.Forms.ProgressBar progressBarAll;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.BackgroundWorker copyWorker;
        private System.ComponentModel.BackgroundWorker infoWorker;
        private System.ComponentModel.BackgroundWorker deleteWorker;
    }
}
