using System;
using Xunit;

namespace IsoDesign.Tests
{
    public class LanguageTextsTests
    {
        // Split as Translation.TranslationChanged splits a language resource on Windows.
        internal static string[] Lines(string text) => text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void GermanAndEnglishHoldEveryIndexAndTheirPlaceholders()
        {
            foreach (string text in new[] { Properties.Resources.de, Properties.Resources.en })
            {
                string[] lines = Lines(text);
                // 437 is the highest fixed index (Translation: versionItem_05); 438-449 hold the LangNrDE texts.
                Assert.True(lines.Length >= 450, lines.Length.ToString());
                // IsoPosition_ "hBalkon_": string.Format(Sprachliste[108], minimum, unit)
                Assert.Contains("16 cm", string.Format(lines[108], 16.0, "cm"));
                // MainWindow.ProjectTree deletePos: three placeholders project, component, position
                Assert.Contains("P3", string.Format(lines[446], "P1", "P2", "P3"));
            }
            Assert.Equal("449", Lines(Properties.Resources.numbers)[449]);
        }

        [Fact]
        public void EveryLanguageOfTheMenusHasTextsForEveryIndex()
        {
            // Translation reads these for the other menu languages; an empty list breaks the start at Sprachliste[1].
            var r = new[] { Properties.Resources.fr, Properties.Resources.lt, Properties.Resources.dk, Properties.Resources.fi,
                Properties.Resources.ro, Properties.Resources.et, Properties.Resources.sk, Properties.Resources.cz,
                Properties.Resources.pl, Properties.Resources.rus, Properties.Resources.nl, Properties.Resources.hun, Properties.Resources.esp };
            foreach (string text in r)
                Assert.True(text != null && Lines(text).Length >= 450);
        }
    }
}
