/*
 * Checks the file rules the launcher relies on. For FalconBMS.cfg, reading returns the first
 * matching line and writing rewrites a line in place or appends it. Ini reads are case-insensitive
 * and trimmed, and writes create missing keys, sections and files. The theater list skips comments
 * and keeps the first theater of a repeated name. Each test restores the files it changed because
 * the launcher's singletons are shared by all tests.
 */
using System.IO;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Extra;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// The file rules that the launcher's jobs rest on: the simulator's cfg, ini files through the
    /// kernel32 stand-in, theater.lst.
    /// </summary>
    [Collection("launcher")]
    public class RulesTests
    {
        [Fact]
        public void CfgFileReadsTheFirstMatchingLineAndRewritesOrAppends()
        {
            // resetFile also reloads the CfgFile singleton, so it starts from the shipped cfg.
            Sandbox.resetFile("FalconBMS.cfg");
            CfgFile cfg = CfgFile.Instance;
            // The quotes are part of the returned value. A key that is missing returns an empty
            // string, not null.
            Assert.Equal("\"0.0.0.0\"", cfg.getValue("g_svoicehostip"));
            Assert.Equal("", cfg.getValue("g_bUnknown"));
            cfg.setValue("g_bTurb", "0");
            cfg.setValue("g_nNewOption", "5");
            cfg.WriteCfgFile();
            string text = Sandbox.read("FalconBMS.cfg");
            // The lines around the changed one are left as they were.
            Assert.Contains("set g_bVoiceCom 1\nset g_bLowBwVoice 0\n", text);
            Assert.Contains("set g_bTurb 0\n", text);
            // A key not found in the cfg is appended at the end.
            Assert.EndsWith("set g_nNewOption 5\n", text);
            Sandbox.resetFile("FalconBMS.cfg");
        }

        [Fact]
        public void IniFilesFollowWindowsRules()
        {
            string file = Path.Combine(Sandbox.Work, "rules.ini");
            File.WriteAllText(file, "; comment\r\n[Contact 1]\r\n  IPaddress =  10.0.0.1  \r\n[Other]\r\nkey=other\r\n");
            // Section and key match whatever their case, and the spaces around both the key and
            // the value are trimmed.
            Assert.Equal("10.0.0.1", IniFile.getValue("contact 1", "ipADDRESS", file));
            Assert.Equal("", IniFile.getValue("Contact 1", "missing", file));
            Assert.Equal("", IniFile.getValue("Missing", "key", file));

            IniFile.setValue("Contact 1", "IPaddress", "10.0.0.2", file);
            IniFile.setValue("Contact 1", "SetBandWidth", "512", file);
            IniFile.setValue("New", "key", "v", file);
            // The rewritten line loses its leading spaces and the comment is kept. A new key goes
            // at the end of its own section, before Other, and a new section goes at the end of
            // the file.
            Assert.Equal("; comment\r\n[Contact 1]\r\nIPaddress=10.0.0.2\r\nSetBandWidth=512\r\n[Other]\r\nkey=other\r\n[New]\r\nkey=v\r\n", File.ReadAllText(file));

            string created = Path.Combine(Sandbox.Work, "created.ini");
            File.Delete(created);
            // Writing to a file that does not exist creates it.
            IniFile.setValue("S", "k", "v", created);
            Assert.Equal("v", IniFile.getValue("S", "k", created));
        }

        [Fact]
        public void TheaterListSkipsCommentsAndKeepsTheFirstOfTwoNames()
        {
            string lst = Path.Combine(Sandbox.Install, "theater.lst");
            // copy.tdf claims the name Korea a second time, with its own campaign directory.
            File.WriteAllText(Path.Combine(Sandbox.Install, "theaters/copy.tdf"), "name Korea\ncampaigndir other\n");
            File.WriteAllText(lst, "# list\n   # indented comment\n\ntheaters/korea.tdf\ntheaters/copy.tdf\ntheaters/balkans.tdf\n");
            Theaters.Instance.refresh();
            Assert.Equal(new[] { "Balkans", "Korea" }, Theaters.Instance.SortedTheatersNameList.ToArray());
            // "campaign" rather than "other" shows that the first file listed with that name wins.
            Assert.Equal("campaign", Theaters.Instance.getTheaterFromName("Korea").CampaignDir);
            Assert.Equal(@"terrdata\objects", Theaters.Instance.getTheaterFromName("Balkans").ObjectDir);
            // Name lookup is case-sensitive.
            Assert.Null(Theaters.Instance.getTheaterFromName("korea"));
            // Restores the list and refreshes, so later tests see the shipped theaters.
            Sandbox.resetFile("theater.lst");
            Theaters.Instance.refresh();
        }
    }
}
