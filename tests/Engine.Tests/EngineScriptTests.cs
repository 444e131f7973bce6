using System;
using System.IO;
using EvdaDex.SetStudioEngine;
using EvdaDex.SSstringPacker;
using Xunit;

public class EngineScriptTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));

    public EngineScriptTests()
    {
        // as the engine program's start does for "-testing": the script files sit next to the program
        AppDomain.CurrentDomain.SetData("testing", true);
        Directory.CreateDirectory(dir);
        Dispose();
    }

    public void Dispose()
    {
        File.Delete(Path.Combine(EngineScript.AppFilesPath, "EngineScript.ssa"));
        File.Delete(Path.Combine(EngineScript.AppFilesPath, "EngineScript.sse"));
    }

    private EngineScript Load(string text)
    {
        using (SSstringPackFile pack = new SSstringPackFile(Path.Combine(EngineScript.AppFilesPath, "EngineScript.ssa")))
            pack.AddText(text.Replace("{D}", dir).Replace("\n", "\r\n"), "enginescript");
        return EngineScript.LoadScript((SetLanguageEventHandler)null);
    }

    [Fact]
    public void PackedScriptRunsToTheEnd()
    {
        EngineScript script = Load(@"[EngineScript]
Timeout=skip
Files
Programs
[Files]
Notice=Preparing files
Make files
Shuffle files
[Make files]
EstimatedTime=1
#<setVar variable=""DIR"" value=""{D}""/>
#<createFile fileName=""%DIR%/a.txt"" content=""A""/>
#<createFile fileName=""%DIR%/run.sh"" content=""echo ran &gt; %DIR%/out.txt""/>
[Shuffle files]
EstimatedTime=1
#<findFile variable=""A"" value=""a.txt"" path=""%DIR%""/>
#<copy fileNameSrc=""%A%"" fileNameDst=""%DIR%/sub""/>
#<rename fileNameSrc=""%DIR%/sub/a.txt"" fileNameDst=""%DIR%/sub/b.txt""/>
#<move fileNameSrc=""%DIR%/sub/b.txt"" fileNameDst=""%DIR%""/>
#<delete fileName=""%DIR%/a.txt""/>
[Programs]
Run it
[Run it]
EstimatedTime=1
#<runFile fileName=""/bin/sh"" arguments=""{D}/run.sh"" longTimeOut=""30""/>
#<wait timeOut=""1""/>");

        Assert.True(script.Run());

        Assert.False(File.Exists(Path.Combine(dir, "a.txt")));
        Assert.Equal("A", File.ReadAllText(Path.Combine(dir, "b.txt")));
        Assert.Equal("ran", File.ReadAllText(Path.Combine(dir, "out.txt")).Trim());
        string report = script.GetXmlReport();
        Assert.Contains("<EngineScript Name=\"EngineScript\" Executed=\"True\" Success=\"True\">", report);
        Assert.Contains("<Task Name=\"Run it\" Executed=\"True\" Success=\"True\" />", report);
        Assert.DoesNotContain("False", report);
    }

    [Fact]
    public void StoppedRunResumesWithTheRest()
    {
        string text = @"[EngineScript]
One
[One]
First
Second
[First]
EstimatedTime=1
#<createFile fileName=""{D}/first.txt"" content=""1""/>
[Second]
EstimatedTime=1
#<createFile fileName=""{D}/second.txt"" content=""2""/>";
        EngineScript script = Load(text);
        script.RunProgressTask += delegate(object sender, ProgressEventArgs e) { if (!e.Started) script.Abort(false); };
        Assert.False(script.Run());
        File.Delete(Path.Combine(dir, "first.txt"));

        script = EngineScript.LoadScript((SetLanguageEventHandler)null);
        Assert.True(script.Deserialized);
        Assert.True(script.Run());

        Assert.False(File.Exists(Path.Combine(dir, "first.txt")));
        Assert.True(File.Exists(Path.Combine(dir, "second.txt")));
        Assert.True(script.Executed);
    }

    [Fact]
    public void FailingActionFailsItsTaskAndTryAllActionsDecidesTheRest()
    {
        EngineScript script = Load(@"[EngineScript]
One
[One]
Stop
Go on
[Stop]
EstimatedTime=1
#<delete fileName=""{D}/none*""/>
#<createFile fileName=""{D}/stop.txt"" content=""1""/>
[Go on]
EstimatedTime=1
TryAllActions=true
#<delete fileName=""{D}/none*""/>
#<createFile fileName=""{D}/goon.txt"" content=""1""/>");

        script.Run();

        Assert.False(File.Exists(Path.Combine(dir, "stop.txt")));
        Assert.True(File.Exists(Path.Combine(dir, "goon.txt")));
        Assert.True(script.Groups[0].Tasks.TrueForAll(delegate(Task task) { return task.Executed; }));
        Assert.Contains("<Task Name=\"Stop\" Executed=\"True\" Success=\"False\"", script.GetXmlReport());
    }

    [Fact]
    public void InstallerRunsFromTheExpandedInstallPath()
    {
        Directory.CreateDirectory(Path.Combine(dir, "inst"));
        File.Copy("/bin/sh", Path.Combine(dir, "inst/setup"));
        Environment.SetEnvironmentVariable("ENGINE_TEST_DIR", dir);
        EngineScript script = Load(@"[EngineScript]
One
[One]
Install
[Install]
EstimatedTime=1
InstallPath=%ENGINE_TEST_DIR%/inst
InstallerFileName=setup
#<runInstaller arguments='-c ""pwd > ran.txt""' longTimeOut=""30""/>");

        Assert.True(script.Run());
        Assert.Equal(Path.Combine(dir, "inst"), File.ReadAllText(Path.Combine(dir, "inst/ran.txt")).Trim());
    }
}
