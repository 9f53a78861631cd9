/*
 * Builds the element results table and the picture graphics of a position report. SetEleResults
 * reads grouped element data from Calc.FillEleLists and writes a header row, then one or more rows
 * for each printable element. It collects these rows in a list and puts that list into a single
 * XRTable added to SubBandElemente. SetImages draws a system view and three mesh views with a
 * Zeichnen instance, reusing one WPF Canvas, and hands each drawing to SetImage. SetImage turns
 * the drawing into a GDI+ image through GetBitmap and sizes the picture box to the report width
 * pw. Each method catches every exception and discards it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;
using DevExpress.XtraPrinting;
using Line = System.Windows.Shapes.Line;
using MathNet.Numerics.Integration;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Color = System.Drawing.Color;
using Size = System.Windows.Size;
using TextAlignment = DevExpress.XtraPrinting.TextAlignment;

namespace IsoDesign
{
    public partial class PositionReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Fills the results table for one position, one row per printable element, with extra rows
        /// for a special number and for a minimum shear value; nothing reaches the report until the
        /// final Controls.Add.
        /// </summary>
        void SetEleResults(IsoPosition_ position)
        {
            // Any exception thrown before the last statement is discarded by the empty catch, so
            // the table is then never added to SubBandElemente.
            try
            {
                // FillEleLists fills tList with a list of element lists; the nested loops below
                // print the groups in that order with no separator row between them.
                List<List<IsoElementInfo>> tList = new List<List<IsoElementInfo>>();
                Calc.FillEleLists(tList, position);
              
                // The table is as wide as the report width pw and sits 50 units below the top of
                // its band.
                XRTable lvTable = new XRTable { WidthF = pw, AnchorHorizontal = HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right, TopF = 50, LeftF = 0, Name = "ResultTable" };
                lvTable.BeginInit();
                XRTableRow tableRow = new XRTableRow();
                // Rows are gathered here in display order, header first, and are moved into
                // lvTable only after the column widths have been set on each of them.
                List<XRTableRow> tableRowList = new List<XRTableRow>();
                tableRowList.Add(tableRow);
                // Every row, data or extra, gets exactly this many cells, so the width loop can
                // index cells 0 to 9 on any row without a bounds check.
                int cellcount = 10;
                for (int i = 0; i < cellcount; i++)
                {
                    tableRow.Cells.Add(new XRTableCell { TextAlignment = TextAlignment.MiddleCenter });
                }

                // Columns are position number, name, length, moment resistance, moment design
                // value, moment utilisation, shear resistance, shear design value, shear
                // utilisation and deflection; the newline puts each unit under its symbol.
                tableRow.Cells[0].Text = "Pos.";
                tableRow.Cells[1].TextAlignment = TextAlignment.MiddleLeft;
                tableRow.Cells[1].Text = Sprachliste[384];
                tableRow.Cells[2].Text = String.Format(" L {0}[m]", Environment.NewLine);
                tableRow.Cells[3].Text = String.Format("mRd{0}[kNm/m]", Environment.NewLine);
                tableRow.Cells[4].Text = String.Format("mEd{0}[kNm/m]", Environment.NewLine);
                tableRow.Cells[5].Text = String.Format("η(m){0}[%]", Environment.NewLine);
                tableRow.Cells[6].Text = String.Format("vRd{0}[kN/m]", Environment.NewLine);
                tableRow.Cells[7].Text = String.Format("vEd{0}[kN/m]", Environment.NewLine);
                tableRow.Cells[8].Text = String.Format("η(v){0}[%]", Environment.NewLine);
                tableRow.Cells[9].Text = String.Format("w{0}[mm]", Environment.NewLine);

                foreach (List<IsoElementInfo> tList2 in tList)
                {
                    foreach (IsoElementInfo eleInfo in tList2)
                    {
                        // Elements whose edge type is bruestung or freierRand get no row at all.
                        bool print = true;
                        if (eleInfo.randTyp == EdgeType.bruestung || eleInfo.randTyp == EdgeType.freierRand)
                        {
                            print = false;
                        }

                        if (print)
                        {
                            // Only an exact empty string skips this; a null sonderNr also differs
                            // from "" and adds the row. The row shows only the position number and
                            // the special number, placed above the element's own row.
                            if (eleInfo.sonderNr != "")
                            {
                                XRTableRow tableRowEleSonder = new XRTableRow();
                                tableRowList.Add(tableRowEleSonder);

                                for (int i = 0; i < cellcount; i++)
                                    tableRowEleSonder.Cells.Add(new XRTableCell { TextAlignment = TextAlignment.MiddleCenter });

                                tableRowEleSonder.Cells[1].Text = "Sondernummer: " + eleInfo.sonderNr;
                                tableRowEleSonder.Cells[0].Text=eleInfo.posNr.ToString();

                            }

                            XRTableRow tableRowEle = new XRTableRow();
                            tableRowList.Add(tableRowEle);

                            // The main row for the element; the cells left blank here stay empty
                            // when a value is zero or does not apply.
                            for (int i = 0; i < cellcount; i++)
                                tableRowEle.Cells.Add(new XRTableCell { TextAlignment = TextAlignment.MiddleCenter });

                            tableRowEle.Cells[0].Text = eleInfo.posNr.ToString();
                            // selected is used as a 1-based index into tragstufenList, so a value
                            // of 0 throws and ends the whole table through the catch.
                            if (eleInfo.tragstufenList[eleInfo.selected-1].isVZE)
                            {
                                // Cell 0 of elements whose selected stage has isVZE set gets the
                                // same yellow as lbVZEHeader.
                                tableRowEle.Cells[0].BackColor = Color.FromArgb(220, 220, 55);
                            }

                            // The header label is only ever switched to visible here, never
                            // hidden, and its colour is set again for each printed element.
                            if (position.VZE)
                            {
                                lbVZEHeader.Visible = true;
                            }

                            lbVZEHeader.BackColor = Color.FromArgb(220, 220, 55);
                            tableRowEle.Cells[1].Text = eleInfo.bezeichnung;

                            // The code of the position's grandparent, cast to int, is passed with
                            // the moment and shear stages to pick the fire protection class text.
                            int lastertrag = (int)position.GetParent().GetParent().Code;
                            int momTS = eleInfo.momentenTragstufe;
                            int qTS = eleInfo.querkraftTragstufe;

                            if (position.Brandschutz)
                            {
                                tableRowEle.Cells[1].Text += " " + eleInfo.isoTyp.Get_BrandschutzKlasse(position.Brandschutz, lastertrag, momTS, qTS); ;
                            }

                            // The suffix is added only for precast positions whose element type is
                            // in parts and whose insulation type is ISOPRO or ISOMAXX.
                            if (position.Fertigteil)
                            {
                                if (eleInfo.isoTyp.isInParts())
                                    if (position.DaemmungTyp == DampingType.ISOPRO ||
                                        position.DaemmungTyp == DampingType.ISOMAXX)
                                    {
                                        tableRowEle.Cells[1].Text += " " + Sprachliste[344];
                                    }
                            }

                            if (eleInfo.isoTyp is IP120_Var)
                            {
                                // For example hWand 0.18 gives 180 after rounding, so the name
                                // ends with " WD180".
                                tableRowEle.Cells[1].Text += " WD" + Math.Round(position.hWand*1000,0);
                            }

                            // "0.0#" keeps one or two decimals: 1.25 prints "1.25", 1.2 prints
                            // "1.2" and 1 prints "1.0".
                            tableRowEle.Cells[2].Text = eleInfo.drawLength.ToString("0.0#");

                            // Both factors stay 1 unless the element is a short element on a
                            // hinged edge, so the shear values below are otherwise printed
                            // unscaled.
                            double faktorEd = 1;
                            double faktorL = 1;
                            if (eleInfo.isKurzEle && eleInfo.randTyp == EdgeType.gelenkig)
                            {
                                // For a short hinged element the length column shows the length
                                // from Get_lengthKurzEle divided by 1000 instead of drawLength.
                                double tlength = eleInfo.isoTyp.Get_lengthKurzEle(eleInfo.querkraftTragstufe) / 1000;
                                tableRowEle.Cells[2].Text = tlength.ToString();
                                Bemessung calc = new Bemessung();
                                faktorEd = calc.GetScaleLoad(eleInfo, eleInfo.querkraftTragstufe, position)/0.4;
                                // The load factor is the scaled load from GetScaleLoad divided by
                                // 0.4, and faktorL is 0.4 over the length times 1000; a length of
                                // 250 gives 0.4 / 250 * 1000 = 1.6.
                                faktorL = 0.4 / eleInfo.isoTyp.Get_lengthKurzEle(eleInfo.querkraftTragstufe) * 1000;
                            }




                            // The check on mRd_GZT_max keeps the ratio from being a division by
                            // zero; a zero resistance leaves columns 3 to 5 blank.
                            if (eleInfo.mRd_GZT_max != 0)
                            {
                                tableRowEle.Cells[3].Text = Math.Round(eleInfo.mRd_GZT_max, 1).ToString("0.0");
                                tableRowEle.Cells[4].Text = Math.Round(eleInfo.mEd_GZT_max, 1).ToString("0.0");
                                // The ratio is rounded to two decimals before scaling, so
                                // utilisation has whole-percent steps: mEd 12.34 and mRd 20.0 give
                                // 0.617, then 0.62, then "62".
                                tableRowEle.Cells[5].Text = (Math.Round(eleInfo.mEd_GZT_max / eleInfo.mRd_GZT_max, 2) * 100).ToString("0");
                            }

                            if (eleInfo.vRd_GZT_max != 0)
                            {
                                tableRowEle.Cells[6].Text = Math.Round(eleInfo.vRd_GZT_max, 1).ToString("0.0");
                                tableRowEle.Cells[7].Text = Math.Round(eleInfo.vEd_GZT_max, 1).ToString("0.0");
                                tableRowEle.Cells[8].Text = (Math.Round(eleInfo.vEd_GZT_max / eleInfo.vRd_GZT_max, 2) * 100).ToString("0");

                                // For short hinged elements the three shear columns are written
                                // again: resistance with the length after a slash, the design
                                // value times both factors, and the utilisation taken from that
                                // scaled value and multiplied by the length.
                                if (eleInfo.isKurzEle && eleInfo.randTyp == EdgeType.gelenkig)
                                {
                                    double tlength = eleInfo.isoTyp.Get_lengthKurzEle(eleInfo.querkraftTragstufe) / 1000;
                                    tableRowEle.Cells[6].Text = Math.Round(eleInfo.vRd_GZT_max, 1) + "/" + Math.Round(tlength, 1).ToString("0.0"); 
                                    tableRowEle.Cells[7].Text = Math.Round(eleInfo.vEd_GZT_max * faktorEd * faktorL, 1).ToString("0.0");
                                    tableRowEle.Cells[8].Text = (Math.Round(eleInfo.vEd_GZT_max * faktorEd * faktorL / eleInfo.vRd_GZT_max * tlength, 2) * 100).ToString("0");
                                }
                            }

                            // A nonzero minimum shear resistance adds a second row under the
                            // element row, filling only columns 6 to 8 the same way as the maximum
                            // values above.
                            if (eleInfo.vRd_GZT_min != 0)
                            {
                                var tableRowEle2 = new XRTableRow();
                                tableRowList.Add(tableRowEle2);

                                for (var i = 0; i < cellcount; i++)
                                    tableRowEle2.Cells.Add(new XRTableCell
                                        { TextAlignment = TextAlignment.MiddleCenter });

                                tableRowEle2.Cells[6].Text = Math.Round(eleInfo.vRd_GZT_min, 1).ToString("0.0");
                                tableRowEle2.Cells[7].Text = Math.Round(eleInfo.vEd_GZT_min, 1).ToString("0.0");
                                tableRowEle2.Cells[8].Text = (Math.Round(eleInfo.vEd_GZT_min / eleInfo.vRd_GZT_min, 2) * 100).ToString("0");
                            }

                            // The deflection column is filled only for clamped edges (eingespannt)
                            // on positions whose BalkonTyp is not Free; every other row leaves
                            // column 9 empty.
                            if (eleInfo.randTyp == EdgeType.eingespannt)
                            {
                                if (position.BalkonTyp != BalconyType.Free)
                                {
                                    double tanAlpha_ = 0;

                                    // The balcony height picks a table column clamped to 0..9:
                                    // hBalkon 0.20 gives (0.20 - 0.160) * 100 = 4.0, so index 4,
                                    // while 0.30 gives 14, clamped to 9. The cast truncates, so
                                    // 2.5 becomes 2.
                                    int iIndex = (int) Math.Max(0, Math.Min(Math.Round((position.hBalkon - 0.160) * 100, 1), 9));
                                    // A nonzero manual height replaces the computed index with
                                    // hIsoIndexMan, which is not clamped here.
                                    if (position.hIsoManuell != 0)
                                    {
                                        iIndex = position.hIsoIndexMan;
                                    }

                                    if (position.hIsoManuell != 0)
                                    {
                                        iIndex = position.hIsoIndexMan;
                                    }

                                    // t is the smaller of BetonDecke and BetonBalkon + 1;
                                    // BetonDecke 2 with BetonBalkon 0 gives 1 and selects the C25
                                    // tables below.
                                    int t = Math.Min(position.BetonDecke, position.BetonBalkon + 1);


                                    // Ermittlung von tanAlpha- Wert
                                    if (eleInfo.isoTyp is IsoPro_IP)
                                    {
                                        // Each block maps t to the type's C20, C25 or C30 table,
                                        // indexed by cv, moment stage and height index. Any other
                                        // t throws, and the outer catch then drops the whole
                                        // table.
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoPro_IP.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoPro_IP.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoPro_IP.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }

                                    }

                                    // The type checks are separate ifs, not else-ifs, so if
                                    // several matched, the last matching block would decide
                                    // tanAlpha_.
                                    if (eleInfo.isoTyp is IsoPro_PL_IPN)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoPro_PL_IPN.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoPro_PL_IPN.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoPro_PL_IPN.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    if (eleInfo.isoTyp is IsoPro_CH_IP)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoPro_CH_IP.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoPro_CH_IP.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoPro_CH_IP.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    if (eleInfo.isoTyp is IsoPro_A_IP)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoPro_A_IP.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoPro_A_IP.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoPro_A_IP.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    // Varianten 

                                    if (eleInfo.isoTyp is IsoPro_IP_Var_III_HV || eleInfo.isoTyp is IsoPro_IP_Var_III_UV || eleInfo.isoTyp is IsoPro_IP_Var_II_WO || eleInfo.isoTyp is IsoPro_IP_Var_I_WU)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoPro_IP_Var.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoPro_IP_Var.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoPro_IP_Var.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    // This type reads the IsoPro_PL_IPN tables.
                                    if (eleInfo.isoTyp is IsoPro_PL_IP_Var)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoPro_PL_IPN.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoPro_PL_IPN.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoPro_PL_IPN.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    if (eleInfo.isoTyp is IsoPro_A_IP_Var_III_HV || eleInfo.isoTyp is IsoPro_A_IP_Var_III_UV || eleInfo.isoTyp is IsoPro_A_IP_Var_II_WO|| eleInfo.isoTyp is IsoPro_A_IP_Var_I_WU)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                // For these variant types the middle index is fixed
                                                // at 0 instead of the element's moment stage.
                                                tanAlpha_ = IsoPro_A_IP_Var.tanAlpha_C20[eleInfo.cv, 0, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoPro_A_IP_Var.tanAlpha_C25[eleInfo.cv, 0, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoPro_A_IP_Var.tanAlpha_C30[eleInfo.cv, 0, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    if (eleInfo.isoTyp is IsoPro_CH_IP_Var_III_HV || eleInfo.isoTyp is IsoPro_CH_IP_Var_III_UV || eleInfo.isoTyp is IsoPro_CH_IP_Var_II_WO || eleInfo.isoTyp is IsoPro_CH_IP_Var_I_WU)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoPro_CH_IP_Var.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoPro_CH_IP_Var.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoPro_CH_IP_Var.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    if (eleInfo.isoTyp is IsoMaxx_IM)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoMaxx_IM.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoMaxx_IM.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoMaxx_IM.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    // Varianten 

                                    if (eleInfo.isoTyp is IsoMaxx_IM_Var_III_HV || eleInfo.isoTyp is IsoMaxx_IM_Var_III_UV || eleInfo.isoTyp is IsoMaxx_IM_Var_II_WO || eleInfo.isoTyp is IsoMaxx_IM_Var_I_WU)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                tanAlpha_ = IsoMaxx_IM_Var.tanAlpha_C20[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 1:
                                                tanAlpha_ = IsoMaxx_IM_Var.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IsoMaxx_IM_Var.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }



                                    // For IP120 and IP120_Var, t = 0 reads no table, so tanAlpha_
                                    // stays 0 and the deflection comes out as zero.
                                    if (eleInfo.isoTyp is IP120)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                tanAlpha_ = IP120.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IP120.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }

                                    if (eleInfo.isoTyp is IP120_Var)
                                    {
                                        switch (t)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                tanAlpha_ = IP120_Var.tanAlpha_C25[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            case 2:
                                                tanAlpha_ = IP120_Var.tanAlpha_C30[eleInfo.cv, eleInfo.momentenTragstufe, iIndex];
                                                break;
                                            default:
                                                throw new ArgumentOutOfRangeException();
                                        }
                                    }


                                    // w is tanAlpha_ * mEd_GZG_max / mRd_GZT_max * lk * 10; for
                                    // example 0.5 * 10 / 20 * 2.0 * 10 gives "5.0". mRd_GZT_max is
                                    // not checked for zero here.
                                    tableRowEle.Cells[9].Text = String.Format("{0:#0.0;}", tanAlpha_ * eleInfo.mEd_GZG_max / eleInfo.mRd_GZT_max * eleInfo.lk * 10);
                                }
                            }

                        }
                    }
                }

                        // Fixed widths are applied to every collected row, the header and extra
                        // rows included; together they add up to 1690.
                        foreach (var row in tableRowList)
                        {
                            row.Cells[0].WidthF = 80;
                            row.Cells[1].WidthF = 720;
                            // This also left-aligns column 1 of the extra rows, which were created
                            // centred.
                            row.Cells[1].TextAlignment = TextAlignment.MiddleLeft;
                            row.Cells[2].WidthF = 100;
                            row.Cells[3].WidthF = 130;
                            row.Cells[4].WidthF = 130;
                            row.Cells[5].WidthF = 90;
                            row.Cells[6].WidthF = 130;
                            row.Cells[7].WidthF = 130;
                            row.Cells[8].WidthF = 90;
                            row.Cells[9].WidthF = 90;
                        }

                        lvTable.Borders = DevExpress.XtraPrinting.BorderSide.Top |
                          DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom |
                          DevExpress.XtraPrinting.BorderSide.Left;
                        // The rows go into the table in the order they were collected, so each
                        // special-number row stays above its element and each minimum-shear row
                        // below it.
                        foreach (var row in tableRowList)
                        {
                            lvTable.Rows.Add(row);
                        }

                        // EndInit closes the BeginInit at the start, after all rows and borders
                        // are set.
                        lvTable.EndInit();


                        // The finished table is the only control this method adds to
                        // SubBandElemente.
                        SubBandElemente.Controls.Add(lvTable);
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Renders a WPF Canvas to a GDI+ Image at the canvas's Width and Height, returning null if
        /// any step throws.
        /// </summary>
        private Image GetBitmap(Canvas surface)
        {
            try
            {
                // The layout transform is removed for rendering so a scaled or rotated canvas
                // still renders at its plain size, and it is put back afterwards.
                var transform = surface.LayoutTransform;
                // reset current transform (in case it is scaled or rotated)
                surface.LayoutTransform = null;

                // Get the size of canvas
                var size = new Size(surface.Width, surface.Height);

                // Measure and arrange the surface
                // VERY IMPORTANT

                surface.Measure(size);
                // Measure and Arrange run layout on a canvas that may not be in any visual tree;
                // without them the children may have no arranged size and render blank.
                surface.Arrange(new Rect(size));

                // An empty delegate run synchronously at SystemIdle priority on the main window's
                // dispatcher lets work already queued at higher priority run first, such as
                // pending layout and rendering.
                Global.mw.Dispatcher.Invoke(DispatcherPriority.SystemIdle, new Action(delegate { }));

                // Create a render bitmap and push the surface to it
                var renderBitmap =
                    new RenderTargetBitmap(
                        (int)size.Width,
                        (int)size.Height,
                        96,
                        96,
                        PixelFormats.Pbgra32);
                // At 96 dpi one device-independent unit is one pixel, so the bitmap is the canvas
                // size, with fractional widths and heights cut off by the int casts.
                renderBitmap.Render(surface);

                Image image = null;
                using (var stream = new MemoryStream())
                {
                    // The WPF bitmap is encoded as PNG into memory so that System.Drawing can
                    // decode it.
                    var encoder = new PngBitmapEncoder { Frames = { BitmapFrame.Create(renderBitmap) } };
                    encoder.Save(stream);
                    using (Image streamImage = Image.FromStream(stream, true))
                    {
                        // The image loaded from the stream is copied into a new Bitmap, because a
                        // GDI+ image read from a stream needs that stream kept open, and this one
                        // is disposed when the using block ends.
                        image = new Bitmap(streamImage);
                    }
                }

                // Restore previously saved layout
                surface.LayoutTransform = transform;

                return image;
            }
            catch (Exception exc)
            {
                return null;
            }
        }

        /// <summary>
        /// Puts a rendered canvas into a picture box, fitted to the report width pw and at most
        /// 2000 units tall, keeping the aspect ratio.
        /// </summary>
        private void SetImage(XRPictureBox pictureBox, Canvas canvas)
        {
            try
            {
                float maxHeight = 2000;

                // If GetBitmap returns null, the first use of im throws and the catch ends the
                // method with Sizing and WidthF already set and no image assigned.
                Image im = GetBitmap(canvas);

                pictureBox.Sizing = ImageSizeMode.ZoomImage;
                pictureBox.WidthF = pw;
                // Height follows the aspect ratio at width pw, capped at maxHeight, and width is
                // then derived back from that height. With pw 800 and a 1000 × 3000 image the
                // height becomes min(2400, 2000) = 2000 and the width 1000 * 2000 / 3000 ≈ 666.7;
                // an image under the cap keeps width pw.
                pictureBox.HeightF = Math.Min(im.Height * pictureBox.WidthF / im.Width, maxHeight);
                pictureBox.WidthF = im.Width * pictureBox.HeightF / im.Height;
                pictureBox.ImageAlignment = ImageAlignment.MiddleCenter;
                pictureBox.Image = im;
                im = null;
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Draws the four report graphics for a position, each on the same canvas, and puts them
        /// into SystemGrafik, uz_GZG_Grafik, vz_gzt_Grafik and m_gzg_Grafik in turn.
        /// </summary>
        private void SetImages(IsoPosition_ position)
        {
            try
            {
                // The drawing helper is given the main window before any drawing call is made.
                Zeichnen zf = new Zeichnen();
                zf.MainWindow = Global.mw;

                Canvas ca = new Canvas { Name = "ReportCanvas" };
                ca.Width = pw;

                // The canvas width is pw and its height comes from SetHeightForSystemPrint for
                // that width, so the system drawing fits the report width.
                ca.Height = zf.SetHeightForSystemPrint(position, ca.Width);
                zf.zeichnenSystemPrint(ca, position);
                SetImage(SystemGrafik, ca);

                // The three mesh graphics share one height computed for width pw, and the canvas
                // is resized to it before the scale and offsets are worked out.
                var ground_height = zf.SetHeightForMeshPrint(position, pw);
                ca.Height = ground_height;

                // Scale and offsets must be set on zf before DrawMesh and the result drawings;
                // GetY0ForMeshPrint reads the canvas height, so ca.Height has to be updated first.
                zf.meterToPix_ = zf.GetMassstabForMeshPrint(position, ground_height, Convert.ToInt32(ca.Width));
                zf.offsetLeft = zf.GetX0ForMeshPrint(position);
                zf.offsetTop = zf.GetY0ForMeshPrint(position, Convert.ToInt32(ca.Height));

                // The system sub-band is given 100 units more than the height SetImage just set on
                // SystemGrafik.
                subBandSystem.HeightF = SystemGrafik.HeightF + 100;

                // SetImage sets each of these heights again from its own image, so these values
                // last only until that call.
                uz_GZG_Grafik.HeightF = (float)ground_height;
                vz_gzt_Grafik.HeightF = (float)ground_height;
                m_gzg_Grafik.HeightF = (float)ground_height;

                // Each pass clears the canvas with CleanCanvas and Children.Clear, then redraws
                // the mesh, so no shapes are carried over from the previous graphic.
                zf.CleanCanvas(ca);
                ca.Children.Clear();
                zf.DrawMesh(ca, position);
                // The three passes differ only in the final drawing call and its arguments; this
                // pass draws deformations and feeds uz_GZG_Grafik.
                zf.DrawVerformungen(ca, 0, -1000, 20, position);
                SetImage(uz_GZG_Grafik, ca);

                zf.CleanCanvas(ca);
                ca.Children.Clear();
                zf.DrawMesh(ca, position);
                // This pass draws section forces with the first argument 0 and a positive second
                // argument, and feeds vz_gzt_Grafik.
                zf.DrawSchnittgroessen(ca, 0, +1000, 10, position);
                SetImage(vz_gzt_Grafik, ca);

                zf.CleanCanvas(ca);
                ca.Children.Clear();
                zf.DrawMesh(ca, position);
                // This pass draws section forces with the first argument 2, and its image goes to
                // m_gzg_Grafik.
                zf.DrawSchnittgroessen(ca, 2, -1000, 10, position);
                SetImage(m_gzg_Grafik, ca);

                // Only this local reference is cleared; the pictures keep the GDI+ copies made in
                // GetBitmap, not the canvas.
                ca = null;
            }
            catch (Exception exc)
            {
            }
        }
    }
}
