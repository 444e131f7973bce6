// Stand-in for the error-report service (PritaTia.ErrorLogging.ErrorLoggingUI): the dialog shows the error,
// the application tag and its version, and sends nothing anywhere.
using System;
using System.Windows.Forms;

namespace PritaTia.ErrorLogging.ErrorLoggingUI
{
	public class ErrorLoggingService
	{
		public class Credentials
		{
			public string Login;
			public string CertificateHash;
		}
	}

	public class GlobalErrorForm : Form
	{
		readonly TextBox details = new TextBox();
		readonly Exception exception;
		readonly string appTag;
		string applicationVersion;

		public ErrorLoggingService.Credentials Credentials;

		public GlobalErrorForm(Exception exception, string appTag)
		{
			this.exception = exception;
			this.appTag = appTag;
			Text = "Unexpected error";
			ClientSize = new System.Drawing.Size(520, 320);
			details.Multiline = details.ReadOnly = true;
			details.ScrollBars = ScrollBars.Both;
			details.SetBounds(12, 12, 496, 260);
			details.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Button close = new Button();
			close.Text = "Close";
			close.DialogResult = DialogResult.OK;
			close.SetBounds(433, 285, 75, 23);
			close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.Add(details);
			Controls.Add(close);
			AcceptButton = close;
			ShowDetails();
		}

		public string ApplicationVersion
		{
			get { return applicationVersion; }
			set { applicationVersion = value; ShowDetails(); }
		}

		void ShowDetails()
		{
			details.Text = "Application: " + appTag + Environment.NewLine + "Version: " + applicationVersion + Environment.NewLine
				+ "The error report is not sent: no error-report service is available." + Environment.NewLine + Environment.NewLine
				+ exception;
		}
	}
}
