/*
 * Runs the engine program end to end under mono and inspects what it leaves beside the binaries.
 * EngineRun is a class fixture: built once for EngineProgramTests, it clears the EngineScript
 * files, packs a two-task script into EngineScript.ssa, starts the engine with -testing, waits for
 * it and keeps its exit code. Both tests then read that one run's output: the written file, the
 * .sse and .log files and the report viewer's tree. EngineScriptErrorTests instead hosts the
 * engine's MainForm in this process, with a script naming an unknown action.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EvdaDex.SSstringPacker;
using Xunit;

namespace EngineProgram.Tests
{
    // Runs the engine once, as the README starts it: "mono EvdaDexSetStudioEngineApplication.exe -testing"
    // on an EngineScript.ssa next to the exe; the two-task script's second task fails.
    public class EngineRun : IDisposable
    {
        /// <summary>
        /// The test's base directory, where the engine exe and every EngineScript.* file used by
        /// these classes sit, so all of them share those files.
        /// </summary>
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public readonly string Work = Path.Combine(Path.GetTempPath(), "engine-test-" + Guid.NewGuid().ToString("N"));
        public readonly int ExitCode;

        public EngineRun()
        {
            // Deletes any leftover .sse state first; in the engine tests LoadScript resumes a
            // saved run from that file instead of starting over.
            Clean();
            Directory.CreateDirectory(Work);
            using (SSstringPackFile pack = new SSstringPackFile(Path.Combine(Bin, "EngineScript.ssa")))
                pack.AddText(string.Join("\r\n",
                    "[EngineScript]", "Timeout=skip", "Files",
                    "[Files]", "Notice=Writing files", "Write hello", "Write into missing folder",
                    "[Write hello]", "EstimatedTime=3",
                    "#<createFile fileName=\"" + Work + "/hello.txt\" content=\"hello\"/>",
                    "[Write into missing folder]", "EstimatedTime=2",
                    "#<createFile fileName=\"" + Work + "/missing/x.txt\" content=\"x\"/>"), "enginescript");
            // The exe path is quoted so a base directory containing spaces still reaches mono as
            // one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "EvdaDexSetStudioEngineApplication.exe") + "\" -testing");
            start.UseShellExecute = false;
            using (Process engine = Process.Start(start))
            {
                // Waits 60000 ms, that is 60 seconds; after that the engine is killed and waited
                // for again so that ExitCode can be read.
                if (!engine.WaitForExit(60000))
                {
                    engine.Kill();
                    engine.WaitForExit();
                }
                ExitCode = engine.ExitCode;
            }
        }

        public void Dispose()
        {
            Clean();
            Directory.Delete(Work, true);
        }

        private static void Clean()
        {
            foreach (string file in new[] { "EngineScript.ssa", "EngineScript.sse", "EngineScript.log" })
                File.Delete(Path.Combine(Bin, file));
        }
    }

    public class EngineProgramTests : IClassFixture<EngineRun>
    {
        private readonly EngineRun run;

        public EngineProgramTests(EngineRun run)
        {
            this.run = run;
        }

        [Fact]
        public void EngineRunsTestingScriptToTheEndAndKeepsLogAndState()
        {
            // The engine exits with 0 even though one of its two tasks fails.
            Assert.Equal(0, run.ExitCode);
            Assert.Equal("hello", File.ReadAllText(Path.Combine(run.Work, "hello.txt")));
            // The .sse state file stays after the run has finished.
            Assert.True(File.Exists(Path.Combine(EngineRun.Bin, "EngineScript.sse")));
            Assert.Contains("hello.txt", File.ReadAllText(Path.Combine(EngineRun.Bin, "EngineScript.log")));
        }

        [Fact]
        public void ReportViewerShowsTheRunsTasksAndResults()
        {
            // Makes the viewer look for the EngineScript files next to the program, as the engine
            // did for -testing.
            AppDomain.CurrentDomain.SetData("testing", true);
            List<string> lines = new List<string>();
            using (Form viewer = new EvdaDex.SetStudioEngineReportViewer.MainForm())
            {
                viewer.Show();
                // Takes the form's first control as the tree and collects every node's text, each
                // parent before its children.
                Collect(((TreeView)viewer.Controls[0]).Nodes, lines);
            }
            // Each task's node text carries its name together with "Success: True" or "Success:
            // False".
            Assert.Contains(lines, l => l.Contains("Write hello") && l.Contains("Success: True"));
            Assert.Contains(lines, l => l.Contains("Write into missing folder") && l.Contains("Success: False"));
        }

        private static void Collect(TreeNodeCollection nodes, List<string> lines)
        {
            foreach (TreeNode node in nodes)
            {
                lines.Add(node.Text);
                Collect(node.Nodes, lines);
            }
        }
    }

    // A script with an unknown action: the load's error reaches Application.ThreadException, where Program.Main
    // joins the engine's error form, instead of leaving the engine on "Please wait...".
    public class EngineScriptErrorTests : IDisposable
    {
        /// <summary>
        /// Deletes the script files this class writes beside the binaries; it does not use the
        /// EngineRun fixture.
        /// </summary>
        public void Dispose()
        {
            foreach (string file in new[] { "EngineScript.ssa", "EngineScript.sse", "EngineScript.log" })
                File.Delete(Path.Combine(EngineRun.Bin, file));
        }

        [Fact]
        public void UnknownActionReachesTheErrorHandler()
        {
            using (SSstringPackFile pack = new SSstringPackFile(Path.Combine(EngineRun.Bin, "EngineScript.ssa")))
                pack.AddText(string.Join("\r\n", "[EngineScript]", "Timeout=skip", "G", "[G]", "T", "[T]", "EstimatedTime=1", "#<frobnicate/>"), "enginescript");
            AppDomain.CurrentDomain.SetData("testing", true);
            Exception error = null;
            // Keeps the first exception that reaches the static Application.ThreadException event.
            ThreadExceptionEventHandler handler = (s, e) => error = e.Exception;
            Application.ThreadException += handler;
            using (Form engine = new EvdaDex.SetStudioEngineApplication.MainForm())
            {
                engine.Show();
                // Pumps messages every 10 ms for up to 30 seconds, because the load's error only
                // reaches ThreadException while messages are being processed.
                for (DateTime end = DateTime.Now.AddSeconds(30); error == null && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
            }
            // Removes the handler, since the static event would otherwise keep it for later tests.
            Application.ThreadException -= handler;
            Assert.NotNull(error);
            Assert.Contains("frobnicate", error.ToString());
        }
    }
}
