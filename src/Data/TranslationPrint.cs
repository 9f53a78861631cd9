/*
 * Translates the fixed labels of a print report into the print language stored above the current
 * position in the current project. When the handler runs, it maps that language to a resource
 * text. It splits the text into lines and stores them in the main window's list. It then writes
 * list entries, chosen by fixed index, into named report controls. Any failure along the way is
 * caught and written to the console, so the handler never throws to its caller.
 */
using IsoDesign.Data;
using IsoDesign.Views;
using System;

namespace IsoDesign.Data
{
    /// <summary>
    /// Carries the window and report the handler works on; both properties must be assigned before
    /// TranslationChanged runs, or the first use of either throws and ends in the catch.
    /// </summary>
    class TranslationPrint
    {
        public MainWindow MainWindow { get; set; }
        public XtraReport1 report { get; set; }

        /// <summary>
        /// Has the EventHandler signature, so it can be attached directly to an event; sender and e
        /// are not read.
        /// </summary>
        public void TranslationChanged(Object sender, EventArgs e)
        {
            try
            {
                // A null anywhere along this chain (no current project, part or position) throws
                // and lands in the catch before anything is changed.
                IsoPosition_ aktuellePos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                // The print language is read from the position's grandparent, two GetParent steps
                // up, not from the position itself.
                Language sprache = aktuellePos.GetParent().GetParent().PrintLanguage;

                string sprache1 = Properties.Resources.de;

                switch (sprache)
                {
                    case Language.NotSet:
                        // NotSet still yields a list to index into, taken from the numbers
                        // resource, so the report labels are filled rather than left unchanged.
                        sprache1 = Properties.Resources.numbers;
                        break;

                    case Language.German:
                        sprache1 = Properties.Resources.de;
                        break;

                    case Language.English:
                        sprache1 = Properties.Resources.en;
                        break;

                    case Language.Lithaunian:
                        sprache1 = Properties.Resources.lt;
                        break;

                    case Language.Danish:
                        sprache1 = Properties.Resources.dk;
                        break;

                    case Language.Finnisch:
                        sprache1 = Properties.Resources.fi;
                        break;

                    case Language.Romanian:
                        sprache1 = Properties.Resources.ro;
                        break;

                    case Language.Estonian:
                        sprache1 = Properties.Resources.et;
                        break;

                    case Language.Slovakian:
                        sprache1 = Properties.Resources.sk;
                        break;

                    case Language.Czech:
                        sprache1 = Properties.Resources.cz;
                        break;

                    case Language.Polish:
                        sprache1 = Properties.Resources.pl;
                        break;

                    case Language.Russian:
                        sprache1 = Properties.Resources.rus;
                        break;

                    case Language.Dutch:
                        sprache1 = Properties.Resources.nl;
                        break;

                    case Language.Hungarian:
                        sprache1 = Properties.Resources.hun;
                        break;

                    case Language.Spanish:
                        sprache1 = Properties.Resources.esp;
                        break;

                    case Language.French:
                        sprache1 = Properties.Resources.fr;
                        break;

                    // A language without a resource here ends in the catch below, before the list
                    // is cleared, so it keeps the current language.
                    default:
                        throw new IndexOutOfRangeException();
                }

                // The list lives on MainWindow, so the replaced entries remain there after this
                // call returns, not only in the report.
                MainWindow.Sprachliste.Clear();

                // Entries must be separated by Environment.NewLine, and empty lines are dropped,
                // so an index counts only non-empty lines: text "a", blank line, "b" gives two
                // entries with "b" at index 1.
                foreach (string a in sprache1.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    MainWindow.Sprachliste.Add(a);
                }
                sprache1 = null;

                // übersetze Report

                report.FindControl("lbIsodesign", true).Text = "ISODESIGN " + MainWindow.Sprachliste[160];
                // Every index below is a fixed position in the line list, so all language
                // resources must keep the same line order; an index past the end throws, leaving
                // the labels set before it translated and the rest unchanged.
                report.FindControl("lbProjekt", true).Text = MainWindow.Sprachliste[86];
                report.FindControl("lbProjektNr", true).Text = MainWindow.Sprachliste[87];
                report.FindControl("lbBauteil", true).Text = MainWindow.Sprachliste[88];
                report.FindControl("lbPosition", true).Text = MainWindow.Sprachliste[100];

                report.FindControl("lbPlaner", true).Text = MainWindow.Sprachliste[93];
                // The planner label is widened to a fixed 500 report units.
                report.FindControl("lbPlaner", true).Width = 500;
                report.FindControl("lbSachbearbeiter", true).Text = MainWindow.Sprachliste[227];
                // Word wrap, growth and a fixed width of 1592 let the long legal text break into
                // several lines and grow downward instead of being cut off.
                report.FindControl("lbRechtshinweis", true).WordWrap = true;
                report.FindControl("lbRechtshinweis", true).CanGrow = true;
                report.FindControl("lbRechtshinweis", true).Width = 1592;

                // Joins three entries as separate paragraphs, each pair divided by one empty line.
                string rechtshinweis = MainWindow.Sprachliste[241] + Environment.NewLine + Environment.NewLine +
                    MainWindow.Sprachliste[242] + Environment.NewLine + Environment.NewLine + MainWindow.Sprachliste[243];

                report.FindControl("lbRechtshinweis", true).Text = rechtshinweis;

                // The band holding these controls must be allowed to grow as well, or the taller
                // notice label would not fit inside it.
                report.FindControl("SubBandNorm", true).CanGrow = true;

                // The system name is found by offset from the balcony type's numeric value: a type
                // whose value is 2 reads entry 18, shown after entry 14 and a colon.
                report.FindControl("lbBalkonsystem", true).Text = MainWindow.Sprachliste[14] + ": " +
                    MainWindow.Sprachliste[((int)aktuellePos.BalkonTyp) + 16];

                report.FindControl("lbNorm", true).Text = MainWindow.Sprachliste[217];
                report.FindControl("lbAllgemein", true).Text = MainWindow.Sprachliste[234];
                report.FindControl("lbDaemmstaerke", true).Text = MainWindow.Sprachliste[317];
                report.FindControl("lbBetonfestigkeit", true).Text = MainWindow.Sprachliste[235];
                report.FindControl("lbBetonBalkon", true).Text = MainWindow.Sprachliste[61];
                report.FindControl("lbBetonDecke", true).Text = MainWindow.Sprachliste[62];
                // These two assignments repeat the ones just above with the same entries.
                report.FindControl("lbBetonBalkon", true).Text = MainWindow.Sprachliste[61];
                report.FindControl("lbBetonDecke", true).Text = MainWindow.Sprachliste[62];
                report.FindControl("lbBetondeckung", true).Text = MainWindow.Sprachliste[63];
                report.FindControl("lbCvEckbereich", true).Text = MainWindow.Sprachliste[237];
                report.FindControl("lbBrandschutz", true).Text = MainWindow.Sprachliste[229];
                report.FindControl("lb2teilig", true).Text = MainWindow.Sprachliste[230];
                

                report.FindControl("lbGeometrie", true).Text = MainWindow.Sprachliste[236];
                // The four X length labels share entry 23, and the four Y length labels below
                // share entry 24.
                report.FindControl("lbX1Laenge", true).Text = MainWindow.Sprachliste[23];
                report.FindControl("lbX2Laenge", true).Text = MainWindow.Sprachliste[23];
                report.FindControl("lbX3Laenge", true).Text = MainWindow.Sprachliste[23];
                report.FindControl("lbX4Laenge", true).Text = MainWindow.Sprachliste[23];

                report.FindControl("lbY1Laenge", true).Text = MainWindow.Sprachliste[24];
                report.FindControl("lbY2Laenge", true).Text = MainWindow.Sprachliste[24];
                report.FindControl("lbY3Laenge", true).Text = MainWindow.Sprachliste[24];
                report.FindControl("lbY4Laenge", true).Text = MainWindow.Sprachliste[24];

                // Only the X3 and X4 cantilever labels exist here, sharing entry 25; the Y
                // cantilever labels below share entry 26.
                report.FindControl("lbX3Kragarm", true).Text = MainWindow.Sprachliste[25];
                report.FindControl("lbX4Kragarm", true).Text = MainWindow.Sprachliste[25];

                report.FindControl("lbY2Kragarm", true).Text = MainWindow.Sprachliste[26];
                report.FindControl("lbY3Kragarm", true).Text = MainWindow.Sprachliste[26];
                report.FindControl("lbY4Kragarm", true).Text = MainWindow.Sprachliste[26];

                // Left and right entries are adjacent, 231 and 232.
                report.FindControl("lbFreieLl", true).Text = MainWindow.Sprachliste[231];
                report.FindControl("lbFreieLr", true).Text = MainWindow.Sprachliste[232];


                // Connection-type heading; the four labels after it fill the height and offset
                // captions.
                report.FindControl("lbAnschlussart", true).Text = MainWindow.Sprachliste[28];

                report.FindControl("lbHBalkon", true).Text = MainWindow.Sprachliste[238];
                report.FindControl("lbhDecke", true).Text = MainWindow.Sprachliste[239];
                report.FindControl("lbVersatz", true).Text = MainWindow.Sprachliste[22];
                report.FindControl("lbhWand", true).Text = MainWindow.Sprachliste[240];


                // The load section uses a heading, then area loads from 45 to 48, edge loads 52,
                // 49 and 50, and then additional loads and coefficients.
                report.FindControl("lbBelastung", true).Text = MainWindow.Sprachliste[44];
                report.FindControl("lbFlaechenlasten", true).Text = MainWindow.Sprachliste[45];
                report.FindControl("lbEigengewicht", true).Text = MainWindow.Sprachliste[46];
                report.FindControl("lbAusbaulast", true).Text = MainWindow.Sprachliste[47];
                report.FindControl("lbNutzlast", true).Text = MainWindow.Sprachliste[48];
                
                report.FindControl("lbRandlasten", true).Text = MainWindow.Sprachliste[52];
                report.FindControl("lbGelaender", true).Text = MainWindow.Sprachliste[49];
                report.FindControl("lbRandmoment", true).Text = MainWindow.Sprachliste[50];
                
                report.FindControl("lbZusatzlasten", true).Text = MainWindow.Sprachliste[187];
                report.FindControl("lbBeiwerte", true).Text = MainWindow.Sprachliste[183];
                

                // Results heading and mesh caption; the nine result labels below follow in strict
                // order.
                report.FindControl("lbErgebnisse", true).Text = MainWindow.Sprachliste[64];
                report.FindControl("lbMesh", true).Text = MainWindow.Sprachliste[253];

                // The nine result labels take consecutive entries 244 through 252, three per
                // quantity, in the order g, q and then the combined value.
                report.FindControl("lb_uz_g", true).Text = MainWindow.Sprachliste[244];
                report.FindControl("lb_uz_q", true).Text = MainWindow.Sprachliste[245];
                report.FindControl("lb_uz_GZG", true).Text = MainWindow.Sprachliste[246];
                report.FindControl("lb_vz_g", true).Text = MainWindow.Sprachliste[247];
                report.FindControl("lb_vz_q", true).Text = MainWindow.Sprachliste[248];
                report.FindControl("lb_vz_GZT", true).Text = MainWindow.Sprachliste[249];
                report.FindControl("lb_m_g", true).Text = MainWindow.Sprachliste[250];
                report.FindControl("lb_m_q", true).Text = MainWindow.Sprachliste[251];
                report.FindControl("lb_m_GZT", true).Text = MainWindow.Sprachliste[252];
                // The notes heading is the last label written, so it stays untranslated if any
                // earlier step throws.
                report.FindControl("lbHinweise", true).Text = MainWindow.Sprachliste[233];
            }
            catch (Exception ex)
            {
                // The error is only written to the console. The handler returns normally, so
                // callers get no sign that the report may be partly translated.
                Console.WriteLine("The process failed: {0}", ex.ToString());
            }       
        }
    }   
}
