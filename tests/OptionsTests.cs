/*
 * These tests check four things about option storage: option values written through INIFile are
 * read back from disk into WindLDROptionsData; writing a key edits the file in place; two INIFile
 * objects on one path see each other's writes; and the checked read rejects a malformed line. They
 * also check that strings and tagged form texts come from the language resource file. xUnit builds
 * a new instance for every test, so each test gets its own empty temporary folder from the
 * constructor, and Dispose deletes that folder. Dispose also resets both language properties on
 * the shared options object.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Options kept in WINDLDR.ini and strings looked up in the language resource file. The tests
    /// share the WindLDROptionsData singleton, so they live in one class (run one after another)
    /// and put the language back to English.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        private readonly string folder;

        public OptionsTests()
        {
            // The GUID in "N" format (32 hex digits, no dashes) keeps one test's folder apart from
            // every other run's folder.
            folder = Path.Combine(Path.GetTempPath(), "OptionsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            WindLDROptionsData.Instance.SelectedLanguage = "English";
            WindLDROptionsData.Instance.StartupLanguage = "English";
            // The languages are reset before this recursive delete, so a delete that throws cannot
            // leave the shared options on Japanese.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OptionsWrittenToWindLdrIniAreReadBackOnTheNextStart()
        {
            string iniPath = Path.Combine(folder, "WINDLDR.ini");
            // The folder is new, so WINDLDR.ini does not exist yet; these writes go through the
            // object that INICollection caches for the path.
            INIFile iniFile = INICollection.Instance.GetINIFile(iniPath);
            // Written as the options dialog writes them.
            iniFile.WriteValue("WindLDROptions", "SelectedLanguage", "Japanese");
            // true.ToString() stores the text "True", and the read is expected to parse it back as
            // a bool.
            iniFile.WriteValue("WindLDROptions", "AutomaticSave", true.ToString());
            iniFile.WriteValue("WindLDROptions", "AutomaticSaveDuration", "25");
            iniFile.WriteValue("WindLDROptions", "WebEditPortNumber", "8200");
            // The key is ValidateHostName, but the value is expected on
            // LadderPreferences.IsHostNameValidationChecked, with "0" reading back as false.
            iniFile.WriteValue("WindLDROptions", "ValidateHostName", "0");
            iniFile.WriteValue("WindLDROptions", "IMEDisable", true.ToString());
            WindLDROptionsData.FbdPreferences.GridSize = new Size(30, 40);
            WindLDROptionsData.FbdPreferences.WriteIniSettings(iniFile);
            // GridSize goes back to 20x20 after the write, so the final 30x40 assertion can only
            // pass if ReadIniSettings loads the value from the file.
            WindLDROptionsData.FbdPreferences.GridSize = new Size(20, 20);

            // The next start reads the file from disk.
            INICollection.Instance.RemoveINIFile(iniPath);
            WindLDROptionsData options = WindLDROptionsData.Instance;
            // The cached object was removed first, so GetINIFile here builds a new object from the
            // file on disk.
            options.ReadIniSettings(INICollection.Instance.GetINIFile(iniPath));

            Assert.Equal("Japanese", options.SelectedLanguage);
            // StartupLanguage is expected to follow the same SelectedLanguage key.
            Assert.Equal("Japanese", options.StartupLanguage);
            Assert.True(options.AutomaticFileSave);
            Assert.Equal(25, options.AutomaticFileSaveDuration);
            Assert.Equal(8200, options.EditPortNumber);
            Assert.False(WindLDROptionsData.LadderPreferences.IsHostNameValidationChecked);
            Assert.True(WindLDROptionsData.LadderPreferences.IsIMEDisabled);
            Assert.Equal(new Size(30, 40), WindLDROptionsData.FbdPreferences.GridSize);
        }

        [Fact]
        public void WritingAKeyKeepsCommentsAndOtherEntriesAndMatchesNamesWithoutCase()
        {
            string iniPath = Path.Combine(folder, "IPAddress.ini");
            File.WriteAllLines(iniPath, new[]
            {
                "; addresses",
                "[Other Settings]",
                "Entry Number=2",
                "[IP Address Settings 1]",
                "IP Address=\"example.local\"",
            });
            INIFile iniFile = new INIFile(iniPath);
            iniFile.ReadSections();

            // Section and key are given in another case than the file uses; the existing "Entry
            // Number=2" line is expected to be rewritten with its original casing, not added as a
            // new section.
            iniFile.WriteValue("other settings", "ENTRY NUMBER", "3");
            // A key that is not yet present is expected at the end of its own section, before the
            // next section header.
            iniFile.WriteValue("Other Settings", "Current Row", "1");

            Assert.Equal(new[]
            {
                "; addresses",
                "[Other Settings]",
                "Entry Number=3",
                "Current Row=1",
                "[IP Address Settings 1]",
                "IP Address=\"example.local\"",
            }, File.ReadAllLines(iniPath));
            // The quotes are part of the stored value; the read does not strip them.
            Assert.Equal("\"example.local\"", iniFile.ReadValue("IP Address Settings 1", "IP Address", string.Empty));
            // A missing section gives back the default passed to the int overload.
            Assert.Equal(-1, iniFile.ReadValue("Missing", "Entry Number", -1));
        }

        [Fact]
        public void TwoObjectsOnOneFileKeepEachOthersEntries()
        {
            // GlobalFunctions.WindLDRIni and INICollection each hold an object on WINDLDR.ini.
            string iniPath = Path.Combine(folder, "WINDLDR.ini");
            INIFile first = new INIFile(iniPath);
            INIFile second = new INIFile(iniPath);
            first.WriteValue("ErrorLog", "LogFileName", "log1.txt");
            // The second object reads the first object's write without calling ReadSections.
            Assert.Equal("log1.txt", second.ReadValue("ErrorLog", "LogFileName", string.Empty));

            first.WriteValue("ErrorLog", "MaxLogFileSize", "2048KB");
            // Each object writes after the other has written, so the reread below passes only if
            // neither write drops the other's entry.
            second.WriteValue("WindLDROptions", "ThemeColor", "Blue");

            INIFile reread = new INIFile(iniPath);
            reread.ReadSections();
            Assert.Equal("2048KB", reread.ReadValue("ErrorLog", "MaxLogFileSize", string.Empty));
            Assert.Equal("Blue", reread.ReadValue("WindLDROptions", "ThemeColor", string.Empty));
        }

        [Fact]
        public void ReadingWithCheckRejectsALineThatIsNoKey()
        {
            string iniPath = Path.Combine(folder, "autoexec.ini");
            // "garbage" has no '=', so it is not a key=value line.
            File.WriteAllLines(iniPath, new[] { "[COMMON_SETTING]", "loading_direction=download", "garbage" });
            INIFile iniFile = new INIFile(iniPath);

            Assert.Throws<FormatException>(() => iniFile.ReadSectionsWithCheck());
        }

        [Fact]
        public void StringsComeFromTheEnglishFileAndAMissingKeyGivesTheCodesDefault()
        {
            // No Japanese file is shipped, so the English one is used.
            WindLDROptionsData.Instance.SelectedLanguage = "Japanese";
            // Changed is fetched after the switch to Japanese, yet English text is expected.
            XMLResourceManager resources = XMLResourceManager.Changed;

            Assert.Equal("Address", resources.GetMLString("ADDRESS_0"));
            Assert.Equal("Fallback text", resources.GetMLString("NO_SUCH_KEY_IN_RESOURCES", "Fallback text"));
            // Without a default, an unknown key comes back as the key itself.
            Assert.Equal("NO_SUCH_KEY_IN_RESOURCES", resources.GetMLString("NO_SUCH_KEY_IN_RESOURCES"));
        }

        [Fact]
        public void AFormsTaggedTextsAreTranslatedAndUnknownKeysKeepTheDesignerText()
        {
            // Texts are chosen by a "TXT=key;" entry in Tag; the form itself is translated too.
            using (Form form = new Form { Tag = "TXT=ADDRESS_0;", Text = "title" })
            {
                Panel panel = new Panel();
                // The extra "DATA=5;" entry does not stop the TXT key from being found.
                Label known = new Label { Tag = "TXT=ALL_0;DATA=5;", Text = "designer" };
                Label unknown = new Label { Tag = "TXT=NO_SUCH_KEY_IN_RESOURCES;", Text = "Keep me" };
                panel.Controls.Add(known);
                panel.Controls.Add(unknown);
                form.Controls.Add(panel);

                // The labels sit inside a panel, so UpdateStrings must reach nested controls.
                MultiLanguage.Default.UpdateStrings(form);

                Assert.Equal("Address", form.Text);
                Assert.Equal("All", known.Text);
                // Here an unknown key keeps the designer text, whereas GetMLString returns the key
                // itself.
                Assert.Equal("Keep me", unknown.Text);
            }
        }
    }
}
