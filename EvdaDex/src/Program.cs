/*
 * Starts the application. It first installs process-wide exception handlers, which show an error
 * report and then end the process. It then sets the data directory and joins the command-line
 * arguments into one string. If running is not permitted, a registration dialog is shown first,
 * and it may be given a key file from the arguments. The main form subscribes OpenFile to an IPC
 * channel when it loads, and it opens the joined argument once shown. When SingleApplication.Run
 * returns false, the arguments are sent over that same channel name instead.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using Microsoft.Win32;
using PritaTia.Authentication.AuthenticationUI;
using PritaTia.ErrorLogging.ErrorLoggingUI;
using PritaTia.UpdateEngine.Updater;

namespace EvdaDex
{
	public static class Program
    {
        [STAThread]
		public static void Main(string[] args)
		{
            // Both handlers lead to GlobalExceptionCatch, which always exits with code -1 after
            // its dialog closes.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // This is the AppDomain value that |DataDirectory| in connection strings resolves to:
            // an EvdaDex folder under the all-users application data folder.
            AppDomain.CurrentDomain.SetData("DataDirectory",Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EvdaDex"));
			
			// These must run before any window is created; SetCompatibleTextRenderingDefault
			// throws otherwise.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            // Each argument gets a trailing space, so {"a.txt", "b"} becomes "a.txt b ", and every
            // use applies TrimEnd. Arguments are not quoted, so the joined string cannot be split
            // back into the original arguments.
            String arguments = "";
            foreach (String arg in args) 
            {
                arguments = arguments + arg + " ";
            }

            if (!RegistrationManager.Instance.RunPermitted) 
            {
                using (DialogRegistration registerForm = new DialogRegistration("EvdaDex")) 
                {
                    registerForm.StartPosition = FormStartPosition.CenterScreen;
                    // Only a single argument ending in .evdadex, compared case-insensitively,
                    // is handed to registration as a key file; other arguments are ignored here.
                    if (Path.GetExtension(arguments.TrimEnd().ToLower()) == ".evdadex")
                    {
                        registerForm.KeyFileName = arguments.TrimEnd();
                    }
                    registerForm.ShowDialog();                    
                }                
                // A run still unlicensed after the registration dialog exits.
                if (!RegistrationManager.Instance.RunPermitted)
                    return;
            }

            evdadex_form applicationForm = new evdadex_form();
            
            applicationForm.Load += delegate(Object sender, EventArgs e) 
            {
                // The channel name must match the one used by SendMessage below.
                IPCNotifier.Register("PritaTia-EvdaDex-arguments");
                IPCNotifier.OnReceive += new IPCNotifier.OnRecevieDelegate(applicationForm.OpenFile);
            };

            if (args.Length > 0) 
            {
                // Opened once the form is shown, since OpenFile drops files while it cannot take focus.
                applicationForm.Shown += delegate(object sender, EventArgs e) 
                {
                    applicationForm.OpenFile(arguments.TrimEnd());
                };
            }
            

            // Run's result chooses the path: when it is false, this process did not run the form
            // and only forwards its arguments.
            bool executed = SingleApplication.Run(applicationForm);

            if (args.Length > 0 && !executed)
            {
                // A failed send is swallowed, so this process simply ends and the arguments are
                // dropped.
                try
                {
                    IPCNotifier.SendMessage("PritaTia-EvdaDex-arguments", arguments.TrimEnd());
                }
                catch { }
            }
                
        }
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            GlobalExceptionCatch(e.Exception);
        }
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex;
            try
            {
                // ExceptionObject is typed object and need not be an Exception; if the cast fails,
                // a generic exception is reported.
                ex = (Exception)e.ExceptionObject;
            }
            catch
            {
                ex = new Exception("Unknown exception.");
            }
            GlobalExceptionCatch(ex);
        }
        /// <summary>
        /// Filling in the version and credentials is best-effort, so a failure there still shows
        /// the dialog. A failure of the dialog itself still reaches the exit.
        /// </summary>
        public static void GlobalExceptionCatch(Exception ex)
        {
            try
            {
                using (GlobalErrorForm reportForm = new GlobalErrorForm(ex, "studio"))
                {
                    try
                    {
                        reportForm.ApplicationVersion = VersionInfo.Load(VersionInfo.VersionType.ApplicationVersion).CurrentVersion;
                        // Login credentials are attached to the report only for registered
                        // installs.
                        if (RegistrationManager.Instance.Registered)
                        {
                            reportForm.Credentials = new PritaTia.ErrorLogging.ErrorLoggingUI.ErrorLoggingService.Credentials();
                            reportForm.Credentials.Login = RegistrationManager.Instance.Credentials.Login;
                            reportForm.Credentials.CertificateHash = RegistrationManager.Instance.Credentials.CertificateHash;
                        }
                    }
                    catch { }
                    reportForm.ShowDialog();
                }
            }
            catch { }
            Environment.Exit(-1);
        }
	}
}
