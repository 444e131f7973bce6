// Stand-in for the licence/registration service (PritaTia.Authentication.AuthenticationUI). There is no
// licence service here: every copy is unregistered and not permitted, and the dialog accepts nothing.
using System;
using System.Net;
using System.Windows.Forms;

namespace PritaTia.Authentication.AuthenticationUI
{
	public class RegistrationManager
	{
		static readonly RegistrationManager instance = new RegistrationManager();

		public static RegistrationManager Instance { get { return instance; } }

		public bool RunPermitted { get { return false; } }

		public bool Registered { get { return false; } }

		// No copy is registered, so there are no credentials.
		public Credentials Credentials { get { return null; } }

		public IWebProxy ServiceProxy { get; set; }
	}

	public class Credentials
	{
		public string Login;
		public string CertificateHash;
	}

	public class DialogRegistration : Form
	{
		readonly Label message = new Label();
		readonly string productName;
		string keyFileName;

		public DialogRegistration(string productName)
		{
			this.productName = productName;
			Text = productName + " registration";
			ClientSize = new System.Drawing.Size(420, 130);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			message.SetBounds(12, 12, 396, 70);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(333, 95, 75, 23);
			Controls.Add(message);
			Controls.Add(ok);
			AcceptButton = ok;
			ShowMessage();
		}

		public string KeyFileName
		{
			get { return keyFileName; }
			set { keyFileName = value; ShowMessage(); }
		}

		void ShowMessage()
		{
			message.Text = productName + " is not registered, and it cannot be registered: the licence service is not available on this machine."
				+ (keyFileName == null ? "" : Environment.NewLine + Environment.NewLine + "The key file " + keyFileName + " was not accepted.");
		}
	}
}
