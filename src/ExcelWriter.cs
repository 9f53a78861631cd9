using System;
using System.Collections.Generic;
using System.IO;
using IsoDesign.Data;
using OfficeOpenXml;

namespace IsoDesign
{
    /// <summary>
    /// Writes the parts list of the export as an .xlsx file: position-wise with component and position, else one row
    /// per article as CreateOrderPartList has already summed them. Headers and unit are the texts the part lists use.
    /// </summary>
    public class ExcelWriter
    {
        public void WritePartsToExcelFile(List<Parts> partList, string file, bool posWise, string projectName, List<string> Sprachliste)
        {
            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Stückliste");
                sheet.Cells[1, 1].Value = projectName;
                sheet.Cells[1, 1].Style.Font.Bold = true;

                List<string> header = new List<string>();
                if (posWise)
                    header.AddRange(new[] { Sprachliste[88], Sprachliste[156] + " " + Sprachliste[88], Sprachliste[100], Sprachliste[156] + " " + Sprachliste[100] });
                header.AddRange(new[] { Sprachliste[317], "Sondernummer", Sprachliste[229], Sprachliste[344], Sprachliste[156], "Einheit" });
                for (int c = 0; c < header.Count; c++)
                    sheet.Cells[3, c + 1].Value = header[c];
                sheet.Row(3).Style.Font.Bold = true;

                int row = 4;
                foreach (Parts part in partList)
                {
                    List<object> values = new List<object>();
                    if (posWise)
                        values.AddRange(new object[] { part.bauteil, part.anzBauteil, part.position, part.anzPos });
                    // The quantity is rounded up to the next half unit, as the order list and the request give it;
                    // short elements are counted in pieces, all others in metres.
                    values.AddRange(new object[] { part.Name + part.addWforVar, part.sonderNummer, part.brand, part.fertigteil,
                        Math.Ceiling(part.anzahl * 2) * 0.5, part.kurzElement ? Sprachliste[377] : "m" });
                    for (int c = 0; c < values.Count; c++)
                        sheet.Cells[row, c + 1].Value = values[c];
                    row++;
                }
                package.SaveAs(new FileInfo(file));
            }
        }
    }
}
