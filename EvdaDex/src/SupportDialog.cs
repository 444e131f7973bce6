/*
 * A fixed-size dialog that shows a block of text read-only in a scrolling box, with an OK button.
 * Callers assign Info, which also copies the text into the box. The OK button returns
 * DialogResult.OK and is the accept button, so pressing Enter closes the form with that result.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace EvdaDex
{
    public class SupportDialog : System.Windows.Forms.Form
    {
        string info;
        System.ComponentModel.IContainer components;

        System.Windows.Forms.TextBox textBox1;
        System.Windows.Forms.Button button;

        public SupportDialog()
        {
            InitializeComponent();
        }

        public string Info
        {
            get { return info; }
            set 
            {
                // The field and the text box are kept in step only through this setter.
                info = value;
                this.textBox1.Text = info;
            }
        }

        #region Windows Form Designer generated code

        private void SupportDialog_Load(object sender, System.EventArgs e)
        {
            // Focus goes to OK on load because the read-only text box is not a tab stop.
            this.button.Focus();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(346, 244);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.WordWrap = false;
            // 
            // button
            // 
            this.button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button.Location = new System.Drawing.Point(152, 264);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(75, 23);
            this.button.TabIndex = 1;
            this.button.Text = "OK";
            this.button.UseVisualStyleBackColor = true;
            // 
            // SupportDialog
            // 
            this.AcceptButton = this.button;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(370, 299);
            this.Controls.Add(this.button);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupportDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SupportDialog";
            this.Load += new System.EventHandler(this.SupportDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
