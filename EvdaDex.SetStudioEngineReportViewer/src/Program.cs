/*
 * Opens the report viewer's main window after routing unhandled exceptions from any thread to one
 * handler, which shows an error dialog and then ends the process. A leading -testing argument sets
 * an app-domain flag before the form is created.
 */
using PritaTia.ErrorLogging.ErrorLoggingUI;
using System;
using System.Windows.Forms;

namespace EvdaDex.SetStudioEngineReportViewer
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Both handlers are attached before Application.Run, so failures while building the
            // main form are also caught.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only an exact first argument of -testing sets the flag to true; any other argument
            // leaves it false.
            if (args.Length > 0 && args[0] == "-testing")
            {
                AppDomain.CurrentDomain.SetData("testing", true);
            }
            else
            {
                AppDomain.CurrentDomain.SetData("testing", false);
            }
            Application.Run(new MainForm());
        }

        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex;
            try
            {
                // ExceptionObject may not be an Exception, so a failed cast falls back to a
                // generic one.
                ex = (Exception)e.ExceptionObject;
            }
            catch
            {
                ex = new Exception("Unknown exception.");
            }
            GlobalExceptionCatch(ex);
        }

        // Handle UI thread exceptions by showing the global error dialog and exiting.

        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            GlobalExceptionCatch(e.Exception);
        }

        public static void GlobalExceptionCatch(Exception ex)
        {
            // Any failure while showing the dialog is ignored, so the process still exits with
            // code -1.
            try
            {
                using (GlobalErrorForm gef = new GlobalErrorForm(ex, "engine"))
                {
                    gef.ShowDialog();
                }
            }
            catch { }
            Environment.Exit(-1);
        }
    }
}
