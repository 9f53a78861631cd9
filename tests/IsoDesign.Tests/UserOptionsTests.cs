/*
 * Saves UserOptions to a temporary XML file with SaveSettingsFile and loads it back with
 * LoadSettingsFile, checking that each setting survives. A second test checks that a malformed or
 * missing file makes LoadSettingsFile return false and leaves the passed-in object in place. Each
 * test deletes its file in finally.
 */
using System;
using System.IO;
using IsoDesign;
using IsoDesign.Data;
using Xunit;

namespace IsoDesign.Tests
{
    public class UserOptionsTests
    {
        [Fact]
        public void SettingsFileKeepsTheSettingsBetweenRuns()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                // NotSet and an empty e-mail are set on purpose, to show they come back distinct
                // from unset values.
                var saved = new UserOptions
                {
                    ProgramLanguage = Language.English,
                    PrintLanguage = Language.NotSet,
                    LanguageSet = true,
                    VZEdefault = true,
                    MarginLeft = 300,
                    CompanyName = "Planer GmbH",
                    CompanyEmail = ""
                };
                // The recent files must come back in this order.
                saved.RecentFiles.Add(@"C:\p\a.isoprj");
                saved.RecentFiles.Add(@"C:\p\b.isoprj");
                Assert.True(UserOptions.SaveSettingsFile(saved, path));

                var read = new UserOptions();
                // The options are passed by ref, so a successful load can hand back a new
                // instance.
                Assert.True(UserOptions.LoadSettingsFile(ref read, path));

                Assert.Equal(Language.English, read.ProgramLanguage);
                Assert.Equal(Language.NotSet, read.PrintLanguage);
                Assert.True(read.LanguageSet);
                Assert.True(read.VZEdefault);
                Assert.Equal(300, read.MarginLeft);
                // MarginRight was never set, so this is the default carried through save and load.
                Assert.Equal(254, read.MarginRight);
                Assert.Equal(new[] { @"C:\p\a.isoprj", @"C:\p\b.isoprj" }, read.RecentFiles);
                Assert.Equal("Planer GmbH", read.CompanyName);
                // The registration tells an unentered city or e-mail (null) from an empty one; the request
                // leaves out the never entered person and phone ("").
                Assert.Equal("", read.CompanyEmail);
                Assert.Null(read.CompanyCity);
                Assert.Equal(new[] { "", "" }, new[] { read.Ansprechpartner, read.CompanyPhone });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UnreadableSettingsFileIsReportedAndLeavesTheOptions()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                // The root element is never closed and "ja" is not a boolean, so reading this file
                // fails.
                File.WriteAllText(path, "<UserOptions><LanguageSet>ja</LanguageSet>");
                var options = new UserOptions { LanguageSet = true };
                // Keeps the original reference, so the check at the end can prove that no failing
                // load replaced it.
                var before = options;

                Assert.False(UserOptions.LoadSettingsFile(ref options, path));
                Assert.False(UserOptions.LoadSettingsFile(ref options, path + ".missing"));
                // Assert.Same checks identity: neither the malformed file nor the missing one
                // swapped the object.
                Assert.Same(before, options);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
