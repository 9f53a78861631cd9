/*
 * Writes a two-article parts list with ExcelWriter to a temporary .xlsx, reopens it with EPPlus
 * and checks the cells of the "Stückliste" sheet in the position-wise and summed layouts. Row 1
 * holds the project name, row 3 holds headers taken from the English text list, and data starts at
 * row 4.
 */
using System.Collections.Generic;
using System.IO;
using IsoDesign.Data;
using OfficeOpenXml;
using Xunit;

namespace IsoDesign.Tests
{
    public class ExcelWriterTests
    {
        /// <summary>
        /// Both articles share component and position. The first is measured in metres, with a
        /// trailing space in Name that joins addWforVar; the second is counted in pieces and has a
        /// special number and fire class.
        /// </summary>
        private static readonly List<Parts> parts = new List<Parts>
        {
            new Parts { bauteil = "Haus A", anzBauteil = "2", position = "Pos 1", anzPos = "3", Name = "IP 20 ", addWforVar = " WD180", anzahl = 7.2 },
            new Parts { bauteil = "Haus A", anzBauteil = "2", position = "Pos 1", anzPos = "3", Name = "IPQ 10", sonderNummer = "S1", brand = "F120", anzahl = 6, kurzElement = true },
        };

        // The English texts, as the program's language list holds them.
        private static readonly List<string> texts = new List<string>(LanguageTextsTests.Lines(Properties.Resources.en));

        private static ExcelWorksheet WriteAndRead(bool posWise, string file)
        {
            // The workbook is written first and then read back from disk, so the checks see the
            // saved file.
            new ExcelWriter().WritePartsToExcelFile(parts, file, posWise, "Projekt 1", texts);
            return new ExcelPackage(new FileInfo(file)).Workbook.Worksheets["Stückliste"];
        }

        [Fact]
        public void PositionWiseRowsCarryComponentPositionAndRoundedQuantities()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            ExcelWorksheet sheet = WriteAndRead(true, file);
            Assert.Equal("Projekt 1", sheet.Cells[1, 1].Text);
            // Some headers stay German in the English texts, and the test expects them that way.
            Assert.Equal(new object[] { "Component", "Qty Component", "Position", "Qty Position", "Insulation element", "Sondernummer", "Fire protection", "two-part", "Qty", "Einheit" },
                System.Array.ConvertAll(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, c => sheet.Cells[3, c].Value));
            // "IP 20 " plus " WD180" gives two spaces in the name, and the written quantity 7.2
            // reads back as 7.5 in metres. Empty cells read as null, so ?? turns them into "" to
            // compare with the expected array.
            Assert.Equal(new object[] { "Haus A", "2", "Pos 1", "3", "IP 20  WD180", "", "", false, 7.5, "m" },
                System.Array.ConvertAll(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, c => sheet.Cells[4, c].Value ?? ""));
            Assert.Equal(new object[] { "IPQ 10", "S1", "F120", 6.0, "pcs" },
                System.Array.ConvertAll(new[] { 5, 6, 7, 9, 10 }, c => sheet.Cells[5, c].Value));
            // Nothing is written below the two article rows.
            Assert.Null(sheet.Cells[6, 1].Value);
            File.Delete(file);
        }

        [Fact]
        public void SummedListHasOneRowPerArticleWithoutPosition()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            ExcelWorksheet sheet = WriteAndRead(false, file);
            // In the summed layout the article name is column 1, quantity is column 5 and unit is
            // column 6, with no component or position columns.
            Assert.Equal("Insulation element", sheet.Cells[3, 1].Text);
            Assert.Equal("IP 20  WD180", sheet.Cells[4, 1].Text);
            Assert.Equal(7.5, sheet.Cells[4, 5].Value);
            Assert.Equal("pcs", sheet.Cells[5, 6].Text);
            Assert.Null(sheet.Cells[6, 1].Value);
            File.Delete(file);
        }
    }
}
