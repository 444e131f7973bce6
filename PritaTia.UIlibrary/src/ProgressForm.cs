/*
 * Shown with ShowDialog. The caller sets its write-only properties, attaches DoWork handlers and
 * reads Error and Result after the dialog returns. Cancel only raises a flag; the handler has to
 * poll CancelationPending and stop by itself. Progress set from the worker is posted to the UI
 * thread without waiting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PritaTia.UIlibrary
{
    /// <summary>
    /// Modal wait dialog. When shown it runs the DoWork handlers on a background thread and closes itself when
    /// they end; an exception is kept in Error and e.Result in Result. The handlers may Invoke onto the owner,
    /// because ShowDialog keeps pumping messages meanwhile.
    /// </summary>
    public class ProgressForm : Form
    {
        private Label labelDescription;
        private ProgressBar progressBar;
        private Button buttonCancel;
        private Exception error;
        private object result;
        /// <summary>
        /// Volatile because the UI thread writes the flag and the worker thread reads it.
        /// </summary>
        private volatile bool cancelationPending;

        public event DoWorkEventHandler DoWork;

        public ProgressForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelDescription = new Label();
            progressBar = new ProgressBar();
            buttonCancel = new Button();
            SuspendLayout();
            labelDescription.Location = new Point(12, 12);
            labelDescription.Size = new Size(370, 32);
            progressBar.Location = new Point(12, 48);
            progressBar.Size = new Size(370, 20);
            buttonCancel.Location = new Point(307, 78);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.Enabled = false;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            ClientSize = new Size(394, 112);
            Controls.Add(labelDescription);
            Controls.Add(progressBar);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        public string Title
        {
            set { Text = value; }
        }

        public string Description
        {
            set { labelDescription.Text = value; }
        }

        public ProgressBarStyle ProgressStyle
        {
            set { progressBar.Style = value; }
        }

        public bool Abortable
        {
            // Once Cancel has been clicked, the button cannot be enabled again.
            set { buttonCancel.Enabled = value && !cancelationPending; }
        }

        public Exception Error
        {
            get { return error; }
        }

        public object Result
        {
            get { return result; }
        }

        public bool CancelationPending
        {
            get { return cancelationPending; }
        }

        /// <summary>Set from the worker thread. Callers may pass values above 100 near the end of a job; they are clamped.</summary>
        public int ProgressPercent
        {
            set
            {
                // For example, 120 becomes 100 and -5 becomes 0, so the ProgressBar never receives
                // an out-of-range value.
                int percent = Math.Max(0, Math.Min(100, value));
                // BeginInvoke needs the window handle, which exists once the form is shown; that
                // is also when the worker starts.
                BeginInvoke(new MethodInvoker(delegate { progressBar.Value = percent; }));
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The worker starts in OnShown so the handle exists for its BeginInvoke calls and for
            // the final Close.
            Thread worker = new Thread(Work);
            // A background thread does not keep the process alive if the application exits while
            // work is running.
            worker.IsBackground = true;
            worker.Start();
        }

        private void Work()
        {
            try
            {
                DoWorkEventArgs args = new DoWorkEventArgs(null);
                if (DoWork != null)
                    DoWork(this, args);
                result = args.Result;
            }
            catch (Exception ex)
            {
                error = ex;
            }
            // Reached both after success and after an exception. Close runs on the UI thread and
            // ends ShowDialog.
            BeginInvoke(new MethodInvoker(Close));
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            cancelationPending = true;
            buttonCancel.Enabled = false;
        }
    }
}
