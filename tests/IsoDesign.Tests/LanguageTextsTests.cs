using System;
using Xunit;

namespace IsoDesign.Tests
{
    public class LanguageTextsTests
    {
        // Split as Translation.TranslationChanged splits a language resource on Windows.
        static string[] Lines(string text) => text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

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
                // MainWindow.8 deletePos: three placeholders project, component, position
                Assert.Contains("P3", string.Format(lines[446], "P1", "P2", "P3"));
            }
            Assert.Equal("449", Lines(Properties.Resources.numbers)[449]);
        }
    }
}
