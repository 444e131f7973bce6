/*
 * Checks the Database library's readers: t_database.load() on the shipped database.ssh, copied
 * into a fresh data folder, then spot checks on each loaded table; GetList and GetListFromFile
 * line splitting; and ConfigRegistry's record format.
 */
using System;
using System.Collections;
using System.IO;
using Database;
using Xunit;

public class DatabaseTests
{
    [Fact]
    public void LoadReadsTheShippedData()
    {
        // The data folder as the install step fills it; t_database joins the name with a backslash.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        string ssh = Path.Combine(dir, "Database\\") + "database.ssh";
        Directory.CreateDirectory(Path.GetDirectoryName(ssh));
        File.Copy(Path.Combine(Path.GetDirectoryName(typeof(t_database).Assembly.Location), "Database", "database.ssh"), ssh);
        // Points the AppDomain's DataDirectory value at the fresh folder; the value stays set for
        // later tests in the same domain.
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);

        t_database database = new t_database();
        database.load();

        Assert.Equal("Administratoren", database.winLanguages.FindByVeryShort("de").admins);
        Assert.Contains(database.serviceInfos.servicesPro.ToArray(), s => ((Service)s).Property == "Messenger");
        Assert.Contains("\"HideFileExt\"=dword:00000000", database.tweakRegistry.GetRegByName("ShowExt").Registry);
        Assert.EndsWith("\"ScheduledInstallTime\"=dword:000000\r\n", database.configRegistry.FindByID("231X").TrueReg);
        Assert.Contains("OemPnPDriversPath=\"\"", database.winntsif.ToArray());
        Assert.Equal("Marquee", database.screensavers.GetSecondPair("ssmarque"));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void GetListSplitsCrLfLines()
    {
        // Splits on "\r\n" and keeps the empty line between the two breaks: "ab\r\n\r\ncd" gives
        // "ab", "", "cd".
        Assert.Equal(new object[] { "ab", "", "cd" }, new t_database().GetList("ab\r\n\r\ncd").ToArray());
    }

    [Fact]
    public void GetListFromFileDropsCommentLinesAndKeepsBlankOnes()
    {
        // The input uses bare "\n" breaks; the "<comment>" line is dropped and the blank line
        // survives as "".
        Assert.Equal(new object[] { "[Data]", "", "x=1" }, new t_database().GetListFromFile("<comment>\n[Data]\n\nx=1").ToArray());
    }

    [Fact]
    public void ConfigRegistryReadsAnEmptyFalseBlockAndABitmaskRecord()
    {
        ConfigRegistry registry = new ConfigRegistry();
        // Each record is a run of "#KEY" lines, each followed by its value lines; record 1 has a
        // #FALSE key with no lines before the next #ID, and record 2 is a bitmask record with
        // index fields and an #ORIGINAL block.
        registry.LoadFromFile("#ID\n1\n#DESCRIPTION\nd\n#TYPE\nregular\n#TRUE\n[K]\n\"V\"=\n#FALSE\n#ID\n2\n#DESCRIPTION\nd\n#TYPE\nbitmask\n#BBINDEX\n1\n#CYPHERINDEX\n8\n#PROPERTYINDEX\n3\n#ORIGINAL\n[K]\n\"S\"=hex:00\n");

        // Block lines read with "\n" come back joined with "\r\n", and the last line ends with one
        // too.
        Assert.Equal("[K]\r\n\"V\"=\r\n", registry.FindByID("1").TrueReg);
        // An empty #FALSE block gives null, not an empty string.
        Assert.Null(registry.FindByID("1").FalseReg);
        // The #PROPERTYINDEX value "3" is read as the integer 3.
        Assert.Equal(3, registry.FindByID("2").PropertyIndex);
        Assert.Equal("[K]\r\n\"S\"=hex:00\r\n", registry.FindByID("2").OriginalReg);
    }
}
