/*
 * Fills a DevExpress position report for one balcony position. SetValues writes the position's
 * data into named report controls, and SetTranslation writes caption texts taken by index from the
 * Sprachliste string list. Both methods find controls by name with FindControl and wrap their
 * whole body in a try block with an empty catch, so the first exception ends the filling at that
 * point. Lengths and heights are multiplied by the position's unit factors and formatted with
 * masks from GetMaskForLength. Free balconies and line loads get extra labels at runtime through
 * the two addLabel overloads. Just before lbIsoElemente prints, its measured text width decides
 * where lbVZEHeader is placed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using IsoDesign.Data;

namespace IsoDesign
{
    public partial class PositionReport : DevExpress.XtraReports.UI.XtraReport
    {
        #region private methods

        /// <summary>
        /// Fills the value controls of report from position. lbProjekt and the three labels after
        /// it get ": value" appended with +=, so SetTranslation has to run first. If it ran
        /// afterwards, it would replace each of those texts with the caption alone.
        /// </summary>
        private void SetValues(IsoPosition_ position, PositionReport report, List<string> Sprachliste)
        {
            // An exception anywhere below jumps to the empty catch, for example an index beyond
            // the end of Sprachliste, Const or LoggiaEleLists. Controls set before that point keep
            // their new text, and all later ones keep whatever they held before.
            try
            {
                report.ResetFont();
                // Passing true makes FindControl search nested controls as well, which every
                // lookup in this file relies on, because labels and sub-bands sit below the
                // report's top level.
                report.FindControl("BottomMargin", true).HeightF = 112;

                XRControl cont = report.FindControl("lbProjekt", true);
                // The position's grandparent supplies the name for lbProjekt and the number for
                // lbProjektNr; the direct parent supplies the name for lbBauteil.
                cont.Text += ": " + position.GetParent().GetParent().Name;

                XRControl cont2 = report.FindControl("lbProjektNr", true);
                cont2.Text += ": " + position.GetParent().GetParent().ProjektNummer;

                XRControl cont3 = report.FindControl("lbBauteil", true);
                cont3.Text += ": " + position.GetParent().Name;

                XRControl cont4 = report.FindControl("lbPosition", true);
                cont4.Text += ": " + position.Name;

                #region Set right Balconytyp
                // All five system sub-bands are hidden first, so exactly one of them is visible
                // once the switch below succeeds, whichever ones were visible before.
                report.FindControl("subBandSysLever", true).Visible = false;
                report.FindControl("subBandSysLoggia", true).Visible = false;
                report.FindControl("subBandSysInnerEdge", true).Visible = false;
                report.FindControl("subBandSysOuterEdge", true).Visible = false;
                report.FindControl("subBandSysFree", true).Visible = false;

                // Each balcony type shows its own sub-band and sets lbBalkonSystem. Any other
                // value throws ArgumentOutOfRangeException, which the catch swallows, so no value
                // after this point is written.
                switch (position.BalkonTyp)
                {
                    case BalconyType.Basic:
                        report.FindControl("subBandSysLever", true).Visible = true;
                        // Basic reads its system name from index 386, while Loggia, InsideCorner,
                        // OutsideCorner and Free use the consecutive indexes 17 to 20.
                        report.FindControl("lbBalkonSystem", true).Text = Sprachliste[386];
                        break;
                    case BalconyType.Loggia:
                        report.FindControl("subBandSysLoggia", true).Visible = true;
                        report.FindControl("lbBalkonSystem", true).Text = Sprachliste[17];
                        break;
                    case BalconyType.InsideCorner:
                        report.FindControl("subBandSysInnerEdge", true).Visible = true;
                        report.FindControl("lbBalkonSystem", true).Text = Sprachliste[18];
                        break;
                    case BalconyType.OutsideCorner:
                        report.FindControl("subBandSysOuterEdge", true).Visible = true;
                        report.FindControl("lbBalkonSystem", true).Text = Sprachliste[19];
                        break;
                    case BalconyType.Free:
                        report.FindControl("subBandSysFree", true).Visible = true;
                        report.FindControl("lbBalkonSystem", true).Text = Sprachliste[20];
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                #endregion

                #region Set right values
                // Geometrie / Daemmstaerke
                double convLength = position.laengenEinheitWert;
                // Stored lengths and heights are multiplied by these factors and followed by these
                // unit strings. GetUnitStringForLength pairs factor 1 with m, 100 with cm and 1000
                // with mm.
                string upLength = position.laengenEinheit;
                double convHeigth = position.hoehenEinheitWert;
                string uhHeigth = position.hoehenEinheit;

                // The mask depends only on the factor. With factor 100, a stored 1.25 becomes 125
                // and prints with the whole-number mask as "125"; with factor 1 it prints as
                // "1.25".
                string maskL = GetMaskForLength(convLength);
                string maskH = GetMaskForLength(convHeigth);

                report.FindControl("ValDaemmstaerke", true).Text = String.Format("{0} {1} mm", position.DaemmungTyp,position.dIso * 1000);

                // The plain damping type is shown unless the type is ISOMAXX or ISOPRO. Those two
                // also show dIso times 1000 with mm, so a dIso of 0.08 prints as "ISOPRO 80 mm".
                ValDaemmstaerke.Text = String.Format("{0}", position.DaemmungTyp);
                if (position.DaemmungTyp == DampingType.ISOMAXX || position.DaemmungTyp == DampingType.ISOPRO)
                {
                    ValDaemmstaerke.Text = String.Format("{0} {1} mm", position.DaemmungTyp, position.dIso * 1000);
                }

                // Geometrie / Brandschutz
                report.FindControl("ValBrandschutz", true).Text = position.Brandschutz ? Sprachliste[320] : Sprachliste[321];

                // Geometrie / 2 teilig
                report.FindControl("Val2teilig", true).Text = position.Fertigteil ? Sprachliste[320] : Sprachliste[321];

                // Beton Balkon
                int indexBetonBK = position.BetonBalkon + 1;
                // The balcony strength class is read one entry further into
                // Const.Festigkeitsklasse than the stored index, so a BetonBalkon of 2 shows entry
                // 3. The slab below uses BetonDecke unchanged.
                report.FindControl("ValBetonBalkon", true).Text = Const.Festigkeitsklasse[indexBetonBK];

                // Beton Decke
                int indexBetonDc = position.BetonDecke;
                report.FindControl("ValBetonDecke", true).Text = Const.Festigkeitsklasse[indexBetonDc];

                // Beton CV Balkon
                report.FindControl("ValCvBalkon", true).Text = string.Format("{0} {1}", Const.Betondeckung[position.BetondeckungIndex], "mm");

                // Beton CV Ecke
                report.FindControl("ValCvEcke", true).Text = string.Format("{0} {1}", Const.Betondeckung[position.BetondeckungEcke], "mm");
                
                // The corner cover value and its caption stay visible only for InsideCorner and
                // OutsideCorner; every other balcony type hides both.
                if (position.BalkonTyp != BalconyType.InsideCorner && position.BalkonTyp != BalconyType.OutsideCorner)
                {
                    report.FindControl("ValCvEcke", true).Visible = false;
                    report.FindControl("lbCvEckbereich", true).Visible = false;
                }

                // Beton CV frei
                List<List<IsoElementInfo>> eleLists = new List<List<IsoElementInfo>>();
                // eleLists is filled once here and read twice: for the per-element cover list of
                // free balconies just below, and for the connection lengths further down.
                Calc.FillEleLists(eleLists, position);
                if (position.BalkonTyp == BalconyType.Free)
                {
                    // For free balconies, ValCvBalkon is rebuilt with one line per element whose
                    // randTyp is eingespannt, such as "Pos. 3:  " plus its cover in mm. Lines are
                    // joined with Environment.NewLine, and the text becomes empty if no element
                    // matches.
                    string hints = "";
                    foreach (List<IsoElementInfo> listTraeger in eleLists)
                    {
                        foreach (IsoElementInfo ele in listTraeger)
                        {   
                            if(ele.randTyp == EdgeType.eingespannt)
                            {
                                if(hints != "")
                                {
                                    hints += Environment.NewLine;
                                }
                                hints += "Pos. " + ele.posNr.ToString() + ":  " + string.Format("{0} {1}", Const.Betondeckung[ele.cv], "mm");
                            }
                        }
                    }
                    report.FindControl("ValCvBalkon", true).Text = hints;
                }

                // Geometrie
                report.FindControl("ValX1Laenge", true).Text = String.Format("{0:" + maskL + "} {1}", position.LaengeX1 * convLength, upLength);
                report.FindControl("ValX2Laenge", true).Text = String.Format("{0:" + maskL + "} {1}", position.LaengeX2 * convLength, upLength);
                report.FindControl("ValX3Laenge", true).Text = String.Format("{0:" + maskL + "} {1}", position.LaengeX3 * convLength, upLength);
                report.FindControl("ValX4Laenge", true).Text = String.Format("{0:" + maskL + "} {1}", position.LaengeX4 * convLength, upLength);

                report.FindControl("ValY1Laenge", true).Text = String.Format("{0:" + maskL + "} {1}", position.LaengeY1 * convLength, upLength);
                report.FindControl("ValY2Laenge", true).Text = String.Format("{0:" + maskL + "} {1}", position.LaengeY2 * convLength, upLength);
                report.FindControl("ValY3Laenge", true).Text = String.Format("{0:" + maskL + "} {1}", position.LaengeY3 * convLength, upLength);
                report.FindControl("ValY4Laenge", true).Text = String.Format("{0:" + maskL + "} {1}", position.LaengeY4 * convLength, upLength);
                    
                report.FindControl("ValX3Kragarm", true).Text = String.Format("{0:" + maskL + "} {1}", position.KragarmX3 * convLength, upLength);
                report.FindControl("ValX4Kragarm", true).Text = String.Format("{0:" + maskL + "} {1}", position.KragarmX4 * convLength, upLength);

                report.FindControl("ValY2Kragarm", true).Text = String.Format("{0:" + maskL + "} {1}", position.KragarmY2 * convLength, upLength);
                report.FindControl("ValY3Kragarm", true).Text = String.Format("{0:" + maskL + "} {1}", position.KragarmY3 * convLength, upLength);
                report.FindControl("ValY4Kragarm", true).Text = String.Format("{0:" + maskL + "} {1}", position.KragarmY4 * convLength, upLength);

                // The free lengths use the height factor, height mask and height unit rather than
                // the length ones.
                report.FindControl("ValFreieLl", true).Text = String.Format("{0:" + maskH + "} {1}", position.FreieLl * convHeigth,uhHeigth);
                report.FindControl("ValFreieLr", true).Text = String.Format("{0:" + maskH + "} {1}", position.FreieLr * convHeigth, uhHeigth);

                // Anschluss und Anbindung
                report.FindControl("ValAnschlussart", true).Text = Sprachliste[(int)position.AnschlussTyp + 29];

                // Each free edge node adds a row to subBandSysFree, starting at top 44 and moving
                // down 20 per node. The ID goes at left 2 and "(X / Y)" at left 50, so the third
                // node's row sits at top 84.
                if (position.BalkonTyp == BalconyType.Free)
                {
                    float top = 44;
                    float steps = 20;
                    foreach (var node in position.FreeEdgeNodes)
                    {
                        this.addLabel(top, 2, node.ID.ToString(), subBandSysFree);
                        this.addLabel(top, 50, "("+ node.X.ToString()+ " / "+ node.Y.ToString() + ")", subBandSysFree);


                        top += steps;
                    }
                }

                // Sums one connection length per element list and joins the sums with " / ". A
                // list whose sum is 0 is skipped with no separator, so sums of 1.2 and 0 with
                // factor 1 give just "1.20" plus the unit.
                string anbindungLength = string.Empty;
                foreach (List<IsoElementInfo> listTraeger in eleLists)
                {
                    double lengthAnbindung = 0;
                    foreach (IsoElementInfo ele in listTraeger)
                    {
                        // Reference comparison singles out the first element of LoggiaEleLists[2]
                        // and of the second-to-last list. These count with their short-element
                        // length for their querkraftTragstufe instead of ele.length.
                        // LoggiaEleLists needs at least three lists, otherwise the indexing
                        // throws.
                        if (ReferenceEquals(ele, position.LoggiaEleLists[2][0]))
                        {
                            lengthAnbindung += ele.isoTyp.Get_lengthKurzEle(ele.querkraftTragstufe) / 1000; // mm -> m
                        }
                        else if (ReferenceEquals(ele, position.LoggiaEleLists[position.LoggiaEleLists.Count - 2][0]))
                        {
                            lengthAnbindung += ele.isoTyp.Get_lengthKurzEle(ele.querkraftTragstufe) / 1000; // mm -> m
                        }
                        else if (ele.randTyp == EdgeType.gelenkig || ele.randTyp == EdgeType.eingespannt)
                        {
                            // Any other element counts with its own length only when its randTyp
                            // is gelenkig or eingespannt; other edge types add nothing.
                            lengthAnbindung += ele.length;
                        }
                    }

                    if (lengthAnbindung > 0)
                    {
                        if (anbindungLength != string.Empty)
                        {
                            anbindungLength += " / ";
                        }

                        // The sum is scaled by the length factor before masking, so a 0.95 sum
                        // with factor 100 appears as "95" followed by upLength.
                        anbindungLength += String.Format("{0:" + maskL + "}", lengthAnbindung * convLength) + String.Format(" {0}", upLength);
                    }
                }
                
                report.FindControl("ValAnbindungslaenge", true).Text = anbindungLength;

                report.FindControl("ValHBalkon", true).Text = String.Format("{0:" + maskH + "} {1}", position.hBalkon * convHeigth, uhHeigth);
                report.FindControl("ValhDecke", true).Text = String.Format("{0:" + maskH + "} {1}", position.hDecke * convHeigth, uhHeigth);

                // Both branches set Visible explicitly. The slab height row is hidden for
                // WandUnten and WandOben and shown for every other connection type.
                if(position.AnschlussTyp == MemberType.WandUnten || position.AnschlussTyp == MemberType.WandOben)
                {
                    lbhDecke.Visible = false;
                    ValhDecke.Visible = false;
                }
                else
                {
                    lbhDecke.Visible = true;
                    ValhDecke.Visible = true;
                }

                report.FindControl("ValVersatz", true).Text = String.Format("{0:" + maskH + "} {1}", position.versatz * convHeigth, uhHeigth);
                report.FindControl("ValhWand", true).Text = String.Format("{0:" + maskH + "} {1}", position.hWand * convHeigth, uhHeigth);

                // The offset row is shown only when versatz is exactly nonzero, so a value of 0
                // hides both the value and its caption.
                bool isVersatz = !(position.versatz == 0);
                report.FindControl("ValVersatz", true).Visible = isVersatz;
                report.FindControl("lbVersatz", true).Visible = isVersatz;

                // Lasten / Flaechenlasten
                // Balkon: Berücksichtiguang der Eigenlast an Stelle der Plattendicke.
                double eigenlast = position.hBalkon * 25;
                // Self weight defaults to hBalkon times 25, so an hBalkon of 0.2 prints as "5.00
                // kN/m²". When areaLoadType is 1, the stored gBalkon is printed instead.
                if (position.areaLoadType == 1)
                    eigenlast = position.gBalkon;
                report.FindControl("ValEigengewicht", true).Text = string.Format("{0:#0.00;} {1}", eigenlast, "kN/m²");
                report.FindControl("ValAusbaulast", true).Text = string.Format("{0:#0.00;} {1}", position.gDelta, "kN/m²");
                report.FindControl("ValNutzlast", true).Text = string.Format("{0:#0.00;} {1}", position.qBalkon, "kN/m²");

                report.FindControl("ValGelaender", true).Text = string.Format("{0:#0.00;} {1}", position.gBruestung, "kN/m");
                report.FindControl("ValRandmoment", true).Text = string.Format("{0:#0.00;} {1}", position.qHolm, "kNm/m");

                #region LineLoads
                // Each line load adds a row to PanelLoads at top 22 plus 20 per load: start point
                // at left 140, end point at 220, gk at 300 and qk at 380. Without line loads,
                // PanelLoads is disposed instead of filled.
                if (position.LineLoadList.Count > 0)
                {
                    float top = 22;
                    float steps = 20;

                    foreach (LineLoad item in position.LineLoadList)
                    {
                        string text = string.Format("({0} / {1})", item.xa, item.ya);
                        this.addLabel(top, 140, text, PanelLoads);

                        text = string.Format("({0} / {1})", item.xe, item.ye);
                        this.addLabel(top, 220, text, PanelLoads);

                        text = string.Format("{0:#0.00;}", item.gk);
                        this.addLabel(top, 300, text, PanelLoads);

                        text = string.Format("{0:#0.00;}", item.qk);
                        this.addLabel(top, 380, text, PanelLoads);

                        top += steps;
                    }
                }
                else
                {
                    this.PanelLoads.Dispose();
                }
                #endregion

                report.FindControl("ValGammaG", true).Text = string.Format("= {0:#0.00;} ", position.GammaG);

                // When the project's Code allows a changeable GammaDG, the second and third gamma
                // rows show GammaDG; otherwise they repeat GammaG.
                if (IsoProject_.GammaDGisChangable((int)position.GetParent().GetParent().Code))
                {
                    report.FindControl("ValGammaG2", true).Text = string.Format("= {0:#0.00;} ", position.GammaDG);
                    report.FindControl("ValGammaG3", true).Text = string.Format("= {0:#0.00;} ", position.GammaDG);
                }
                else
                {
                    report.FindControl("ValGammaG2", true).Text = string.Format("= {0:#0.00;} ", position.GammaG);
                    report.FindControl("ValGammaG3", true).Text = string.Format("= {0:#0.00;} ", position.GammaG);
                }                

                report.FindControl("ValGammaQ", true).Text = string.Format("= {0:#0.00;} ", position.GammaQ);
                report.FindControl("ValGammaQ2", true).Text = string.Format("= {0:#0.00;} ", position.GammaQ);
                report.FindControl("ValPsi2", true).Text = string.Format("= {0:#0.00;} ", position.Psi2);

                // Lasten Federwerte
                report.ValSenkfeder.Text = position.Feder_tz.ToString() + " kN/m /m";
                // The spring values use plain ToString with no mask, so they show as many decimals
                // as the stored double needs.
                report.ValDrehfeder.Text = position.Feder_m.ToString() + " kNm/rad /m";
                #endregion
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Uses exact comparisons on the factor: 1 gives two decimals, 100 and 1000 give whole
        /// numbers. Any other factor, such as 10, gives an empty mask, and "{0:}" then prints the
        /// number with default formatting.
        /// </summary>
        private string GetMaskForLength(double convLength)
        {
            string mask = "";

            if (convLength == 1)
            {
                mask = "#0.00";
            }
            else if (convLength == 100)
            {
                mask = "###0";
            }
            else if (convLength == 1000)
            {
                mask = "####0";
            }

            return mask;
        }
        /// <summary>
        /// Maps the same three exact factors to m, cm and mm, and returns an empty string for any
        /// other factor.
        /// </summary>
        private string GetUnitStringForLength(double convLength)
        {
            string unit = "";

            if (convLength == 1)
            {
                unit = "m";
            }
            else if (convLength == 100)
            {
                unit = "cm";
            }
            else if (convLength == 1000)
            {
                unit = "mm";
            }

            return unit;
        }
        /// <summary>
        /// Adds an auto-width, non-wrapping label to band at the given offsets, which are in the
        /// report's units. Both overloads leave the label's height and font at their defaults.
        /// </summary>
        private void addLabel(float top, float left, string text, DevExpress.XtraReports.UI.SubBand band)
        {
            var xrLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel.Text = text;
            xrLabel.AutoWidth = true;
            xrLabel.WordWrap = false;
            xrLabel.LeftF = left;
            xrLabel.TopF = top;
            band.Controls.Add(xrLabel);
        }
        /// <summary>
        /// Same as the sub-band overload, except that the label goes into an XRPanel and its text
        /// is aligned top-center.
        /// </summary>
        private void addLabel(float top, float left, string text, DevExpress.XtraReports.UI.XRPanel panel)
        {
            var xrLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel.Text = text;
            xrLabel.AutoWidth = true;
            xrLabel.WordWrap = false;
            xrLabel.LeftF = left;
            xrLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            xrLabel.TopF = top;
            panel.Controls.Add(xrLabel);
        }

        #endregion

        #region Translation

        /// <summary>
        /// Writes the captions for report from Sprachliste by fixed index. A missing index throws
        /// into the empty catch, so every caption after that point keeps its previous text.
        /// </summary>
        private void SetTranslation(IsoPosition_ position, PositionReport report, List<string> Sprachliste)
        {
            try
            {
                #region Sprache / Translation

                report.FindControl("lbProjekt", true).Text = Sprachliste[86];       // Projekt
                report.FindControl("lbProjektNr", true).Text = Sprachliste[87];     // Projektnummer
                report.FindControl("lbBauteil", true).Text = Sprachliste[88];        // Bauteil
                report.FindControl("lbPosition", true).Text = Sprachliste[100];      // Position

                report.FindControl("lbRechtshinweis", true).WordWrap = true;
                report.FindControl("lbRechtshinweis", true).CanGrow = false;
                // With word wrap on, CanGrow off and the width set to pw, the legal notice wraps
                // within that width and the label keeps its current height.
                report.FindControl("lbRechtshinweis", true).WidthF = pw;
                // Four entries joined by blank lines: 241, 242 and 243, then 380 appended on the
                // next statement.
                var Rechtshinweis = Sprachliste[241] + Environment.NewLine + Environment.NewLine
                                    + Sprachliste[242] + Environment.NewLine + Environment.NewLine
                                    + Sprachliste[243];
                Rechtshinweis += Environment.NewLine + Environment.NewLine + Sprachliste[380];
                report.FindControl("lbRechtshinweis", true).Text = Rechtshinweis;

                report.FindControl("SubBandNorm", true).CanShrink = true;

                // The numeric value of BalkonTyp plus 16 picks the system name, so the order of
                // BalconyType values decides which entry appears after the heading.
                report.FindControl("lbBalkonsystem", true).Text = Sprachliste[14] + ": " + Sprachliste[(int)position.BalkonTyp + 16]; // Balkonsystem 

                report.FindControl("lbNorm", true).Text = Sprachliste[217];              // Grundlage der Bemessung
                report.FindControl("lbAllgemein", true).Text = Sprachliste[234];         // Allgemeine Angaben
                report.FindControl("lbDaemmstaerke", true).Text = Sprachliste[317];    // Daemmstaerke
                report.FindControl("lbBetonfestigkeit", true).Text = Sprachliste[235];   // Betonfestigkeit

                // Beton Balkon
                report.FindControl("lbBetonBalkon", true).Text = Sprachliste[61]; // Festigkeitsklasse Beton

                // Beton Decke
                report.FindControl("lbBetonBalkon", true).Text = Sprachliste[61]; // Festigkeitsklasse Beton
                report.FindControl("lbBetonDecke", true).Text = Sprachliste[62]; // Festigkeitsklasse Decke

                // Betondeckung
                report.FindControl("lbBetondeckung", true).Text = Sprachliste[63];        // Betondeckung

                report.FindControl("lbCvEckbereich", true).Text = Sprachliste[237];      // Betondeckung Eckbereich
                report.FindControl("lbBrandschutz", true).Text = Sprachliste[229];       // Brandschutz
                report.FindControl("lb2teilig", true).Text = Sprachliste[230];           // 2-teilige Ausführung               
                report.FindControl("lbGeometrieLever", true).Text = Sprachliste[236];    // Geometrie
                report.FindControl("lbGeometrieLoggia", true).Text = Sprachliste[236];   // Geometrie
                report.FindControl("lbGeometrieInner", true).Text = Sprachliste[236];    // Geometrie
                report.FindControl("lbGeometrieOuter", true).Text = Sprachliste[236];    // Geometrie
                report.FindControl("lbGeometrieFree", true).Text = Sprachliste[236];     // Geometrie               
                report.FindControl("lbX1Laenge", true).Text = Sprachliste[23];           // X1-Länge
                report.FindControl("lbX2Laenge", true).Text = Sprachliste[23];           // X2-Länge
                report.FindControl("lbX3Laenge", true).Text = Sprachliste[23];           // X3-Länge
                report.FindControl("lbX4Laenge", true).Text = Sprachliste[23];           // X4-Länge
                report.FindControl("lbY1Laenge", true).Text = Sprachliste[24];           // Y1-Länge
                report.FindControl("lbY2Laenge", true).Text = Sprachliste[24];           // Y2-Länge
                report.FindControl("lbY3Laenge", true).Text = Sprachliste[24];           // Y3-Länge
                report.FindControl("lbY4Laenge", true).Text = Sprachliste[24];           // Y4-Länge
                report.FindControl("lbX3Kragarm", true).Text = Sprachliste[25];          // X3-Kragarm
                report.FindControl("lbX4Kragarm", true).Text = Sprachliste[25];          // X4-Kragarm
                report.FindControl("lbY2Kragarm", true).Text = Sprachliste[26];          // Y2-Kragarm
                report.FindControl("lbY3Kragarm", true).Text = Sprachliste[26];          // Y3-Kragarm
                report.FindControl("lbY4Kragarm", true).Text = Sprachliste[26];          // Y4-Kragarm
                report.FindControl("lbKO", true).Text = Sprachliste[379];                // Ø Konstruktionshöhe
                report.FindControl("lbFreieLl", true).Text = Sprachliste[231];           // Freie Länge links
                report.FindControl("lbFreieLr", true).Text = Sprachliste[232];           // Freie Länge rechts

                report.FindControl("lbAnschlussart", true).Text = Sprachliste[28];       // Anschlussart Balkon-Decke
                report.FindControl("lbAnbindungslaenge", true).Text = Sprachliste[325];      // Anbindungslaenge
                report.FindControl("lbHBalkon", true).Text = Sprachliste[238];           // h Balkon im Grundriss
                report.FindControl("lbhDecke", true).Text = Sprachliste[239];            // h Decke im Grundriss
                report.FindControl("lbVersatz", true).Text = Sprachliste[22];            // Versatz 
                report.FindControl("lbhWand", true).Text = Sprachliste[240];             // h Wand im Grundriss  

                report.FindControl("lbBelastung", true).Text = Sprachliste[44];          // Belastung
                report.FindControl("lbFlaechenlasten", true).Text = Sprachliste[45];     // Flächenlasten
                report.FindControl("lbEigengewicht", true).Text = Sprachliste[46];       // Eigengewicht
                report.FindControl("lbAusbaulast", true).Text = Sprachliste[47];         // Ausbaulast
                report.FindControl("lbNutzlast", true).Text = Sprachliste[48];           // Nutzlast
                report.FindControl("lbRandlasten", true).Text = Sprachliste[52];         // Randlasten
                report.FindControl("lbGelaender", true).Text = Sprachliste[49];          // Gelaenderlast
                report.FindControl("lbRandmoment", true).Text = Sprachliste[50];         // Momentenbelastung
                report.FindControl("lbZusatzlasten", true).Text = Sprachliste[187];      //Zusatzlasten

                report.FindControl("lbBeiwerte", true).Text = Sprachliste[183];          // Beiwerte

                report.lbFedern.Text = Sprachliste[383];            // Federfaktoren
                report.lbSenkfeder.Text = Sprachliste[221];         // Senkfeder hier: DFF 
                report.lbDrehfeder.Text = Sprachliste[222];         // Drehfeder hier: DFM

                report.FindControl("lbErgebnisse", true).Text = Sprachliste[64];         // Ergebnisse "Pos. "

                report.FindControl("lbIsoElemente", true).Text = Sprachliste[253];        // ISO - Elemente

                // The header gets its text in parentheses but is hidden unless the damping type is
                // ISOPRO80 or ISOPRO120. This method never sets it visible again.
                report.FindControl("lbVZEHeader", true).Text = "(" + Sprachliste[422] + ")";

                if (position.DaemmungTyp != DampingType.ISOPRO80 && position.DaemmungTyp != DampingType.ISOPRO120)
                {
                    lbVZEHeader.Visible = false;
                }

                // The uz, vz and m rows each take three consecutive entries, running from 244 up
                // to 252.
                report.FindControl("lb_uz_g", true).Text = Sprachliste[244];
                report.FindControl("lb_uz_q", true).Text = Sprachliste[245];
                report.FindControl("lb_uz_GZG", true).Text = Sprachliste[246];

                report.FindControl("lb_vz_g", true).Text = Sprachliste[247];
                report.FindControl("lb_vz_q", true).Text = Sprachliste[248];
                report.FindControl("lb_vz_GZT", true).Text = Sprachliste[249];

                report.FindControl("lb_m_g", true).Text = Sprachliste[250];
                report.FindControl("lb_m_q", true).Text = Sprachliste[251];
                report.FindControl("lb_m_GZT", true).Text = Sprachliste[252];

                report.FindControl("lbHinweise", true).Text = Sprachliste[233];          // Hinweise

                #endregion

            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Measures label.Text in the label's font and returns the width in report units. For
        /// HundredthsOfAnInch the limit is passed in inches and the result is multiplied by 100.
        /// TenthsOfAMillimeter uses millimetres and a factor of 10, and Pixels needs no conversion.
        /// Any other ReportUnit returns 0.
        /// </summary>
        private float GetTextWidth(DevExpress.XtraReports.UI.XRLabel label)
        {
            var sfBase = StringFormat.GenericTypographic.Clone() as StringFormat;
            sfBase.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            var str = label.Text;
            SizeF size = SizeF.Empty;
            float result = 0.0f;

            switch (this.ReportUnit)
            {
                case DevExpress.XtraReports.UI.ReportUnit.HundredthsOfAnInch:
                    size = DevExpress.XtraPrinting.BrickGraphics.MeasureString(str, label.Font, label.Width / 100, sfBase, GraphicsUnit.Inch);
                    result = size.Width * 100;
                    break;
                case DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter:
                    size = DevExpress.XtraPrinting.BrickGraphics.MeasureString(str, label.Font, label.Width / 10, sfBase, GraphicsUnit.Millimeter);
                    result = size.Width * 10;
                    break;
                case DevExpress.XtraReports.UI.ReportUnit.Pixels:
                    size = DevExpress.XtraPrinting.BrickGraphics.MeasureString(str, label.Font, label.Width, sfBase, GraphicsUnit.Pixel);
                    result = size.Width;
                    break;
            }
            return result;
        }

        private void lbIsoElemente_BeforePrint(object sender, PrintEventArgs e)
        {
            // Places lbVZEHeader 50 units to the right of the measured caption width, on the
            // caption's Y. This way it follows the translated caption whatever its length, and it
            // lands at x 50 when GetTextWidth returns 0.
            this.lbVZEHeader.LocationF = new PointF((float)(this.GetTextWidth(this.lbIsoElemente) + 50.0), this.lbIsoElemente.LocationF.Y);
        }

        /// <summary>
        /// Designer components are released only when disposing is true and components exists;
        /// after that, the base report disposes itself in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
