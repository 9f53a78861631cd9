/*
 * Lays out and fills a DevExpress XtraReport for one position. The report holds many
 * designer-created bands, sub-bands, labels and picture boxes. The constructor builds them and
 * stretches the full-width ones to a given printable width. FillData picks a text resource from
 * the print language of the position's grandparent and splits it into a line list. It then calls
 * SetTranslation, SetValues, SetImages and SetEleResults in that order and finally sets the report
 * font. Any exception thrown during filling is swallowed, so a failure leaves the report only
 * partly filled.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using IsoDesign.Data;

namespace IsoDesign
{
    public partial class PositionReport : XtraReport
    {
        /// <summary>
        /// Printable width in report units that AdjustMargins applies to the full-width controls.
        /// Set by the constructor and replaced only by a positive new_pw.
        /// </summary>
        private float pw;
        private PrivateFontCollection privateFonts;
        /// <summary>
        /// Lines of the selected language resource, one entry per non-empty line. Rebuilt on each
        /// FillData call and handed to SetTranslation and SetValues.
        /// </summary>
        private List<string> Sprachliste;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Report layout elements from here down. Only those named in AdjustMargins get their width
        /// changed at run time; all others keep their designed width.
        /// </summary>
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private GroupHeaderBand GroupHeaderPosition;
        private SubBand SubBandNorm;
        private XRLabel lbNorm;
        private SubBand subBandSystem;
        private XRPictureBox SystemGrafik;
        private XRLabel lbBalkonSystem;
        private SubBand SubBandAllgemein;
        private XRLabel lbAllgemein;
        private XRLabel ValBetonBalkon;
        private XRLabel ValBetonDecke;
        private XRLabel lbBetonBalkon;
        private XRLabel lbBetonDecke;
        private XRLabel ValBrandschutz;
        private XRLabel lbBrandschutz;
        private XRLabel ValCvBalkon;
        private XRLabel lbBetondeckung;
        private XRLabel lbBetonfestigkeit;
        private XRLabel lb2teilig;
        private XRLabel ValCvEcke;
        private XRLabel lbCvEckbereich;
        private XRLabel lbDaemmstaerke;
        private XRLabel ValDaemmstaerke;
        private SubBand subBandSysLever;
        private XRLabel ValY1Laenge;
        private XRLabel ValX1Laenge;
        private XRLabel lbY1Laenge;
        private XRLabel lbX1Laenge;
        private SubBand subBandSysLoggia;
        private XRLabel ValY2Laenge;
        private XRLabel ValX2Laenge;
        private XRLabel lbY2Laenge;
        private XRLabel lbX2Laenge;
        private XRLabel ValY2Kragarm;
        private XRLabel lbY2Kragarm;
        private SubBand subBandSysInnerEdge;
        private XRLabel lbX3Kragarm;
        private XRLabel lbY3Laenge;
        private XRLabel lbX3Laenge;
        private XRLabel ValX3Laenge;
        private XRLabel ValY3Laenge;
        private XRLabel ValX3Kragarm;
        private XRLabel ValY3Kragarm;
        private XRLabel lbY3Kragarm;
        private SubBand subBandSysOuterEdge;
        private XRLabel ValX4Kragarm;
        private XRLabel ValY4Laenge;
        private XRLabel ValX4Laenge;
        private XRLabel lbX4Laenge;
        private XRLabel lbY4Laenge;
        private XRLabel lbX4Kragarm;
        private XRLabel lbY4Kragarm;
        private XRLabel ValY4Kragarm;
        private SubBand subBandSysFree;
        private SubBand SubBandUeberstand;
        private XRLabel ValFreieLl;
        private XRLabel lbFreieLl;
        private XRLabel ValFreieLr;
        private XRLabel lbFreieLr;
        private SubBand SubBandGeometrie;
        private XRLabel ValhWand;
        private XRLabel lbhWand;
        private XRLabel ValVersatz;
        private XRLabel lbVersatz;
        private XRLabel ValAnschlussart;
        private XRLabel lbAnschlussart;
        private XRLabel ValhDecke;
        private XRLabel lbhDecke;
        private XRLabel lbHBalkon;
        private XRLabel ValHBalkon;
        private XRLabel ValAnbindungslaenge;
        private XRLabel lbAnbindungslaenge;
        private SubBand SubBandBelastung;
        private XRLabel ValEigengewicht;
        private XRLabel lbEigengewicht;
        private XRLabel lbBelastung;
        private XRLabel ValAusbaulast;
        private XRLabel lbAusbaulast;
        private XRLabel ValNutzlast;
        private XRLabel lbNutzlast;
        private XRLabel ValGelaender;
        private XRLabel lbGelaender;
        private XRLabel ValRandmoment;
        private XRLabel lbRandmoment;
        private XRLabel lbFlaechenlasten;
        private XRLabel lbRandlasten;
        private XRLabel xrLabel4;
        private XRLabel xrLabel6;
        private XRLabel xrLabel10;
        private XRLabel xrLabel5;
        private XRLabel xrLabel15;
        private XRLabel xrLabel2;
        private XRLabel ValGammaG;
        private XRLabel ValGammaQ;
        private XRLabel ValGammaG2;
        private XRLabel ValGammaQ2;
        private XRLabel ValGammaG3;
        private XRLabel xrLabel20;
        private XRLabel xrLabel19;
        private XRLabel xrLabel18;
        private XRLabel xrLabel17;
        private SubBand SubBandBeiwerte;
        private XRLabel lbBeiwerte;
        private XRLabel ValPsi2;
        private XRLabel xrLabel12;
        private XRLabel xrLabel11;
        private SubBand SubBandElemente;
        private XRLabel lbErgebnisse;
        private SubBand SubBand_uzG;
        private XRLabel lb_uz_g;
        private XRPictureBox uz_g_Grafik;
        private SubBand SubBand_uzQ;
        private XRLabel lb_uz_q;
        private XRPictureBox uz_q_Grafik;
        private SubBand SubBand_uzGZG;
        private XRLabel lb_uz_GZG;
        private XRPictureBox uz_GZG_Grafik;
        private SubBand SubBand_vz_g;
        private XRLabel lb_vz_g;
        private XRPictureBox vz_g_Grafik;
        private SubBand SubBand_vz_q;
        private XRLabel lb_vz_q;
        private XRPictureBox vz_q_Grafik;
        private SubBand SubBand_vz_gzt;
        private XRLabel lb_vz_gzt;
        private XRPictureBox vz_gzt_Grafik;
        private SubBand SubBand_m_g;
        private XRPictureBox m_g_Grafik;
        private XRLabel lb_m_g;
        private SubBand SubBand_m_q;
        private XRPictureBox m_q_Grafik;
        private XRLabel lb_m_q;
        private SubBand SubBand_m_gzg;
        private XRPictureBox m_gzg_Grafik;
        private XRLabel lb_m_gzt;
        private SubBand SubBandHinweise;
        private XRLabel lbHinweise;
        private XRLabel Val2teilig;
        private PageHeaderBand PageHeader;
        private XRLabel lbProjekt;
        private XRLabel lbBauteil;
        private XRLabel lbPosition;
        private XRLabel lbProjektNr;
        private XRLine xrLine3;
        private XRLabel lbRechtshinweis;
        private XRLabel lbGeometrieLever;
        private XRLabel lbGeometrieLoggia;
        private XRLabel lbGeometrieInner;
        private XRLabel lbGeometrieOuter;
        private XRLabel lbGeometrieFree;
        private XRLabel lbKO;
        private XRPanel PanelLoads;
        private XRLabel xrLabel8;
        private XRLabel xrLabel7;
        private XRLabel xrLabel3;
        private XRLabel xrLabel1;
        private XRLabel lbZusatzlasten;
        private SubBand SubBandFedern;
        private XRLabel lbFedern;
        private XRLabel ValSenkfeder;
        private XRLabel lbSenkfeder;
        private XRLabel lbDrehfeder;
        private XRLabel ValDrehfeder;
        private SubBand SubBand1;
        private XRLine xrLine1;
        private XRPanel xrPanel1;
        private XRLabel lbIsoElemente;
        private XRLabel lbVZEHeader;

        /// <summary>
        /// InitializeComponent must run first, because AdjustMargins dereferences the controls it
        /// creates. The width must be stored before AdjustMargins, which is called with new_pw left
        /// at 0 and so keeps pw as given.
        /// </summary>
        public PositionReport(float printableWidth)
        {
            InitializeComponent();
            pw = printableWidth;
            AdjustMargins(this);
        }

        /// <summary>
        /// Re-reads the left and right margins from Global.options on every call, so changed
        /// options take effect when it is called again. It then sets WidthF of the listed
        /// sub-bands, picture boxes and headings to pw. Example: AdjustMargins(this, 700f) sets pw
        /// to 700 and every listed control to 700. AdjustMargins(this) or a new_pw of -5 keeps the
        /// current pw and simply reapplies it.
        /// </summary>
        public void AdjustMargins(PositionReport pr, float new_pw = 0f)
        {
            // Zero, the default, or a negative value leaves the current width in place.
            if (new_pw > 0f) pw = new_pw;

            Margins.Left = Global.options.MarginLeft;
            Margins.Right = Global.options.MarginRight;

            // Sub-bands are stretched to the printable width so their content can span from margin
            // to margin.
            SubBandAllgemein.WidthF = pw;
            SubBandBeiwerte.WidthF = pw;
            SubBandBelastung.WidthF = pw;
            SubBandElemente.WidthF = pw;
            SubBandFedern.WidthF = pw;
            SubBandGeometrie.WidthF = pw;
            SubBandHinweise.WidthF = pw;
            SubBandNorm.WidthF = pw;
            subBandSysFree.WidthF = pw;
            subBandSysInnerEdge.WidthF = pw;
            subBandSysLever.WidthF = pw;
            subBandSysLoggia.WidthF = pw;
            subBandSysOuterEdge.WidthF = pw;
            subBandSystem.WidthF = pw;
            // The line, the system graphic and the three combination graphics span the full width.
            // The other result graphics keep their designed size.
            xrLine3.WidthF = pw;
            SystemGrafik.WidthF = pw;
            m_gzg_Grafik.WidthF = pw;
            vz_gzt_Grafik.WidthF = pw;
            uz_GZG_Grafik.WidthF = pw;

            // Section headings are stretched to the same width so they line up with the bands
            // above.
            lbNorm.WidthF = pw;
            lbBalkonSystem.WidthF = pw;
            lbAllgemein.WidthF = pw;
            lbGeometrieLever.WidthF = pw;
            lbGeometrieLoggia.WidthF = pw;
            lbGeometrieInner.WidthF = pw;
            lbGeometrieOuter.WidthF = pw;
            lbGeometrieFree.WidthF = pw;
            lbBelastung.WidthF = pw;
            lbFedern.WidthF = pw;
            lbBeiwerte.WidthF = pw;
            lbErgebnisse.WidthF = pw;
            lbHinweise.WidthF = pw;
            lbRechtshinweis.WidthF = pw;
            lb_m_gzt.WidthF = pw;
            lb_vz_gzt.WidthF = pw;
            lb_uz_GZG.WidthF = pw;
        }

        /// <summary>
        /// Fills the whole report from one position. Translation and values are set from the same
        /// line list, then images and element results, then the font.
        /// </summary>
        public void FillData(IsoPosition_ position, Language reportLanguage = Language.NotSet)
        {
            // Every exception below is caught and ignored. The caller gets no signal, and the
            // report keeps whatever the completed steps already filled in.
            try
            {
                // A fresh list on each call, so a repeated call does not append to text from an
                // earlier language.
                Sprachliste = new List<string>();
                // Starting value only; every listed case assigns its own resource.
                string txtDatei = Properties.Resources.de;

                // The language used is the PrintLanguage read from the position's parent's parent,
                // and it overwrites the incoming reportLanguage.
                reportLanguage = position.GetParent().GetParent().PrintLanguage;
                switch (reportLanguage)
                {
                    // NotSet selects the numbers resource rather than a spoken language.
                    case Language.NotSet: txtDatei = Properties.Resources.numbers; break;
                    case Language.German: txtDatei = Properties.Resources.de; break;
                    case Language.English: txtDatei = Properties.Resources.en; break;
                    case Language.French: txtDatei = Properties.Resources.fr; break;
                    case Language.Lithaunian: txtDatei = Properties.Resources.lt; break;
                    case Language.Danish: txtDatei = Properties.Resources.dk; break;
                    case Language.Finnisch: txtDatei = Properties.Resources.fi; break;
                    case Language.Romanian: txtDatei = Properties.Resources.ro; break;
                    case Language.Estonian: txtDatei = Properties.Resources.et; break;
                    case Language.Slovakian: txtDatei = Properties.Resources.sk; break;
                    case Language.Czech: txtDatei = Properties.Resources.cz; break;
                    case Language.Polish: txtDatei = Properties.Resources.pl; break;
                    case Language.Russian: txtDatei = Properties.Resources.rus; break;
                    case Language.Dutch: txtDatei = Properties.Resources.nl; break;
                    case Language.Hungarian: txtDatei = Properties.Resources.hun; break;
                    case Language.Spanish: txtDatei = Properties.Resources.esp; break;


                    // An enum value not listed here throws, which the catch below absorbs. In that
                    // case nothing is translated or filled and the font stays unchanged.
                    default: throw new IndexOutOfRangeException();
                }
                
                
                // Splits on Environment.NewLine with empty entries removed, so blank lines are
                // dropped and list indices count only non-empty lines. Example with a "\r\n"
                // newline: "a\r\n\r\nb" gives two entries, "a" and "b". Lines separated by a bare
                // "\n" would stay together in one entry.
                foreach (string _line in txtDatei.Split(new string[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries)) //Create list of languages
                {
                    Sprachliste.Add(_line);
                }
                // Drops the reference to the resource text once its lines are copied into the
                // list.
                txtDatei = null;

                // The two text steps receive the same list, so its line order must match what both
                // expect.
                SetTranslation(position, this, Sprachliste);
                SetValues(position, this, Sprachliste);
                SetImages(position);
                SetEleResults(position);

                // Set only after all four fill steps succeed. If any of them throws, the report
                // font is left as designed.
                Font = new Font("Arial", 9.5f);
            }
            catch (Exception)
            {
            }
        }






    }
}
