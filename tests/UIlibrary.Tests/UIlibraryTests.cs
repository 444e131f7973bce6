/*
 * Covers three UI library pieces. The first is a driver pack file that adds, lists, extracts and
 * removes a driver while reporting progress. The second is a progress dialog that runs a DoWork
 * job and keeps either its result or its exception, and the third is a localized string with a
 * format argument. The driver test builds its own temp folder and deletes it in finally, even when
 * an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using EvdaDex.DriverPackLib;
using PritaTia.UIlibrary;
using Xunit;

namespace UIlibrary.Tests
{
    public class UIlibraryTests
    {
        [Fact]
        public void DriverIsAddedListedExtractedAndRemoved()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string root = Path.Combine(dir, "drv");
            Directory.CreateDirectory(root);
            File.WriteAllText(Path.Combine(root, "net.inf"), "[Version]\r\nSignature=\"$Windows NT$\"\r\nClass=Net\r\n");
            // A 5000-byte file gives the add a nonempty binary payload next to the inf.
            File.WriteAllBytes(Path.Combine(root, "net.sys"), new byte[5000]);
            List<string> files = new List<string> { Path.Combine(root, "net.inf"), Path.Combine(root, "net.sys") };
            PackedDriver.PackedDriverInfo info = new PackedDriver.PackedDriverInfo();
            info.Name = "Net";
            info.InfFileName = "net.inf";
            try
            {
                using (DriverPack pack = new DriverPack(Path.Combine(dir, "pack.ssd")))
                {
                    int maxPercent = 0;
                    // Keeps the highest percentage reported. The test only requires that some
                    // progress between 1 and 100 was raised.
                    pack.DriverPackProgressChanged += delegate(object s, ProgressChangedEventArgs e) { maxPercent = Math.Max(maxPercent, e.ProgressPercentage); };
                    pack.AddDriver(root, files, info);
                    Assert.InRange(maxPercent, 1, 100);

                    PackedDriver driver = Assert.Single(pack.Drivers);
                    Assert.Equal("Net", driver.Info.Name);
                    // Adding the same driver again must throw a plain Exception with this exact
                    // message instead of creating a second entry.
                    Exception ex = Assert.Throws<Exception>(() => pack.AddDriver(root, files, info));
                    Assert.Equal("This driver already exists in the driver pack.", ex.Message);

                    pack.ExtractDriver(Path.Combine(dir, "out"), driver);
                    // Extraction must restore the inf text unchanged.
                    Assert.Equal(File.ReadAllText(Path.Combine(root, "net.inf")), File.ReadAllText(Path.Combine(dir, "out", "net.inf")));
                    pack.RemoveDriver(driver);
                    Assert.Empty(pack.Drivers);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ProgressFormReturnsResultOfJobThatOvershoots()
        {
            using (ProgressForm form = new ProgressForm())
            {
                // 130 is past 100, and the dialog must still finish and hand back the result with
                // no error.
                form.DoWork += delegate(object s, DoWorkEventArgs e) { form.ProgressPercent = 130; e.Result = 42; };
                // Result and Error are read after ShowDialog returns, once the job has ended.
                form.ShowDialog();
                Assert.Null(form.Error);
                Assert.Equal(42, form.Result);
            }
        }

        [Fact]
        public void ProgressFormKeepsExceptionOfJob()
        {
            using (ProgressForm form = new ProgressForm())
            {
                // The job's exception is expected in Error rather than thrown out of ShowDialog.
                form.DoWork += delegate(object s, DoWorkEventArgs e) { throw new IOException("disk full"); };
                form.ShowDialog();
                Assert.Equal("disk full", Assert.IsType<IOException>(form.Error).Message);
            }
        }

        [Fact]
        public void KeyIsFormattedWithArguments()
        {
            // The argument "Office" fills the placeholder in the main_DeleteProjectQuestion text.
            Assert.Equal("Delete the project Office and all its files?", LocalizationManager.GetString("main_DeleteProjectQuestion", "Office"));
        }
    }
}
