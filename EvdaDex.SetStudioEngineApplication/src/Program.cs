/*
 * Starts the engine window after registering handlers for unhandled exceptions on any thread and
 * on the UI thread.
 */
using EvdaDex.SetStudioEngine.Logging;
using PritaTia.ErrorLogging.ErrorLoggingUI;
using System;
using System.Windows.Forms;

namespace EvdaDex.SetStudioEngineApplication
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Stores true under "testing" only when the first argument is exactly "-testing".
            AppDomain.CurrentDomain.SetData("testing", args.Length > 0 && args[0] == "-testing");
            Application.Run(new MainForm());
        }

        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, so any other object is replaced by a
            // generic one.
            Exception ex = e.ExceptionObject as Exception ?? new Exception("Unknown exception.");
            GlobalExceptionCatch(ex);
        }

        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            GlobalExceptionCatch(e.Exception);
        }

        public static void GlobalExceptionCatch(Exception ex)
        {
            try
            {
                // Buffered log lines are written before the dialog is shown. A failure while
                // flushing or showing it is ignored, and the process exits with -1 in every case.
                Log.FlushBufferedLogs();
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
