/*
 * Builds a printable A4 parts list for a project in one of several languages. The constructor
 * creates the designer layout, stores the printable width and applies margins. FillData then loads
 * a newline-separated text resource for the project's print language into Sprachliste, sets the
 * captions from it, adds the project name and number, and passes both part lists to SetOrderList.
 * SetOrderList changes the names and units of the given Parts objects in place, then adds one
 * label per cell to the position-wise and summed sub-bands. Exceptions in these steps are caught
 * and ignored, so a failure leaves the report only partly filled.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using IsoDesign.Properties;
using IsoDesign.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
namespace IsoDesign
{
public class OrderReport : XtraReport
    {
        /// <summary>
        /// Printable width, set by the constructor and replaced by AdjustMargins when a positive
        /// value is passed; it sets the width of the header line.
        /// </summary>
        float pw;
        IContainer components;
        DetailBand BandParts;
        TopMarginBand TopMargin;
        BottomMarginBand BottomMargin;
        XRLabel lbPartList;
        XRLabel lbEleBezeichnung;
        XRLabel lbAnzEle;
        XRLabel lbAnz;
        XRLabel lbBauteil;
        SubBand SubBandPosWise;
        SubBand SubBandShort;
        XRLabel lbEleBezeichnung2;
        XRLabel lbAnzEle2;
        XRLabel lbSondernummer;
        PageHeaderBand PageHeader;
        XRLabel lbProjekt;
        XRLabel lbProjektNr;
        XRLine xrLine3;
        /// <summary>
        /// Translation lines, looked up by fixed position (86, 344, 377 and others); empty until
        /// FillData has run.
        /// </summary>
        List<string> Sprachliste = new List<string>();        
        
        /// <summary>
        /// InitializeComponent must come first, because AdjustMargins writes to xrLine3, which it
        /// creates.
        /// </summary>
        public OrderReport(float printableWidth)
        {
            InitializeComponent();
            pw = printableWidth;

            AdjustMargins(this);
        }

        /// <summary>
        /// Anpassung der Seitenränder
        /// </summary>
        /// <param name="or">Referenz auf den Report</param>
        /// <param name="new_pw">Druckbarer Bereich</param>
        public void AdjustMargins(OrderReport or, float new_pw = 0)
        {
            // A new_pw of zero or less keeps the current width.
            if (new_pw > 0)
                pw = new_pw;
            
            // The int cast drops fractions, so a margin of 254.9 becomes 254.
            Margins.Left = (int)Global.options.MarginLeft;
            Margins.Right = (int)Global.options.MarginRight;
            
            xrLine3.WidthF = pw;            
        }

        public void FillData(IsoProject_ project, List<Parts> partList, bool posWise, List<Parts> partListSum, bool sumUp, Data.Language reportLanguage = Data.Language.NotSet)
        {
            try
            {
                // German is the fallback; every listed language replaces it.
                string Sprachdatei = Resources.de;

                reportLanguage = project.PrintLanguage;

                switch (reportLanguage)
                {
                    // With no language set, the numbers resource is used instead of a translation.
                    case Data.Language.NotSet:
                        Sprachdatei = Resources.numbers;
                        break;
                    case Data.Language.German:
                        Sprachdatei = Resources.de;
                        break;
                    case Data.Language.English:
                        Sprachdatei = Resources.en;
                        break;
                    case Data.Language.French:
                        Sprachdatei = Resources.fr;
                        break;
                    case Data.Language.Lithaunian:
                        Sprachdatei = Resources.lt;
                        break;
                    case Data.Language.Danish:
                        Sprachdatei = Resources.dk;
                        break;
                    case Data.Language.Finnisch:
                        Sprachdatei = Resources.fi;
                        break;
                    case Data.Language.Romanian:
                        Sprachdatei = Resources.ro;
                        break;
                    case Data.Language.Estonian:
                        Sprachdatei = Resources.et;
                        break;
                    case Data.Language.Slovakian:
                        Sprachdatei = Resources.sk;
                        break;
                    case Data.Language.Czech:
                        Sprachdatei = Resources.cz;
                        break;
                    case Data.Language.Polish:
                        Sprachdatei = Resources.pl;
                        break;
                    case Data.Language.Russian:
                        Sprachdatei = Resources.rus;
                        break;
                    case Data.Language.Dutch:
                        Sprachdatei = Resources.nl;
                        break;
                    case Data.Language.Hungarian:
                        Sprachdatei = Resources.hun;
                        break;
                    case Data.Language.Spanish:
                        Sprachdatei = Resources.esp;
                        break;
                    default:
                        // Any other enum value throws here, and the catch below leaves the report
                        // unfilled.
                        throw new IndexOutOfRangeException();
                }

                // The text is split only on Environment.NewLine, and empty entries are dropped. A
                // blank line therefore takes no index: "a", blank, "b" yields ["a", "b"], with "b"
                // at index 1.
                foreach (string s in Sprachdatei.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Sprachliste.Add(s);
                }
                Sprachdatei = null;
                
                // Translation must run first, because the next lines append to the translated
                // captions. A caption "X" and project name "Y" give "X: Y".
                SetTranslation(this, Sprachliste);

                XRControl c = FindControl("lbProjekt", true);
                c.Text = c.Text + ": " + project.Name;
                c = FindControl("lbProjektNr", true);
                c.Text = c.Text + ": " + project.ProjektNummer;

                SetOrderList(partList, posWise, partListSum, sumUp);
            }
            catch (Exception)
            {
            }
        }

        private void SetOrderList(List<Parts> partList, bool posWise, List<Parts> partListSum, bool sumUp)
        {
            try
            {
                // Rows start 60 units below the part-list caption, and each row is h = 24 units
                // high.
                float top = lbPartList.TopF + 60;
                int count_part_list = partList.Count;
                int count_part_list_sum = partListSum.Count;
                float h = 24;
                float extraSpacer = 0;

                SubBandPosWise.Visible = posWise;
                SubBandShort.Visible = sumUp;

                // The summed parts get the same unit and name additions as the position-wise ones.
                foreach (Parts p in partList.Concat(partListSum))
                {
                    // These changes go to the caller's Parts objects. Calling FillData again, or
                    // passing the same object in both lists, appends the additions twice.
                    if (p.brand != "")
                        p.Name += " " + p.brand;

                    // A name shorter than four characters makes Substring throw, and the catch
                    // then skips the whole list.
                    string ppp = p.Name.ToString().Substring(0, 4);
                    if (ppp != "IP80" && ppp != "IP12" && p.fertigteil)
                    {
                        p.Name += " " + Sprachliste[344];
                    }

                    p.Name += p.addWforVar;

                    if (p.kurzElement)
                    {
                        // Short elements take their unit from this report's language list.
                        p.einheit = Sprachliste[377];
                    }
                    else
                    {
                        // Parts that are not short elements are always given in metres.
                        p.einheit = "m";
                    }

                    // A special number on any part in either list moves the position-wise columns
                    // 80 units left, to make room for the number after the element name.
                    if (p.sonderNummer != "")
                    {
                        extraSpacer = 80;
                    }
                }

                lbAnz.LeftF -= extraSpacer;
                lbEleBezeichnung.LeftF -= extraSpacer;

                if (posWise)
                {
                    for (int i = 0; i < count_part_list; i++)
                    {
                        // A group header is added whenever bauteil changes from the previous row,
                        // so partList must be ordered by component. Each header adds h to top.
                        // With top0: i=0 puts the header at top0 and the element at top0+24, i=1
                        // puts its element at top0+48, and a new group at i=2 puts its header at
                        // top0+72 and the element at top0+96.
                        if (i == 0 || partList[i].bauteil != partList[i - 1].bauteil)
                        {
                            addLabel(top + i * h, 0, partList[i].bauteil, SubBandPosWise);
                            addLabel(top + i * h, 240 - extraSpacer, partList[i].anzBauteil, SubBandPosWise);
                            top += h;
                        }

                        // The position label shares the element's row, so top does not move here.
                        if (i == 0 || partList[i].position != partList[i - 1].position)
                        {
                            addLabel(top + i * h, 20, partList[i].position, SubBandPosWise);
                            addLabel(top + i * h, 240 - extraSpacer, partList[i].anzPos, SubBandPosWise);
                        }

                        string elementName = partList[i].Name;
                        if (partList[i].sonderNummer != "")
                        {
                            elementName += ", " + partList[i].sonderNummer;
                        }
                        addLabel(top + i * h, 300 - extraSpacer, elementName, SubBandPosWise);

                        // The quantity is rounded up to the next half: 2.3 gives Ceiling(4.6) = 5,
                        // shown as 2.5, and 2.0 stays 2. The number is formatted with the current
                        // culture.
                        addLabel(top + i * h, 570, 0.5 * Math.Ceiling(partList[i].anzahl * 2) + " " + partList[i].einheit, SubBandPosWise);
                    }
                }

                if (sumUp)
                {
                    // The summed list starts again at the first row position in its own band.
                    top = lbPartList.TopF + 60;
                    if (posWise)
                    {
                        // The caption and full-width rule are added only when the position-wise
                        // list appears above the summed list.
                        addLabel(10, 0, Sprachliste[390], SubBandShort);

                        XRLine l = new XRLine();
                        l.LeftF = 0;
                        l.TopF = 0;
                        l.WidthF = 3;
                        l.ForeColor = Color.Black;
                        l.SizeF = new SizeF(620, 1);
                        l.AnchorHorizontal = HorizontalAnchorStyles.Left | HorizontalAnchorStyles.Right;
                        SubBandShort.Controls.Add(l);
                    }
                    // The special-number column header appears only if at least one summed part
                    // has a special number.
                    lbSondernummer.Visible = false;
                    for (int i = 0; i < count_part_list_sum; i++)
                    {
                        addLabel(top + i * h, 0, partListSum[i].Name, SubBandShort);
                        // The same half-unit rounding as the position-wise quantities.
                        addLabel(top + i * h, 300, 0.5 * Math.Ceiling(partListSum[i].anzahl * 2) + " " + partListSum[i].einheit, SubBandShort);
                        if (partListSum[i].sonderNummer != "")
                        {
                            lbSondernummer.Visible = true;
                            addLabel(top + i * h, 450, partListSum[i].sonderNummer, SubBandShort);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a single-line Arial 10 label that grows to fit its text at the given band
        /// coordinates.
        /// </summary>
        private void addLabel(float top, float left, string text, SubBand band)
        {
            XRLabel l = new XRLabel();
            l.Text = text;
            l.Font = new Font("Arial", 10);
            l.AutoWidth = true;
            l.WordWrap = false;
            l.LeftF = left;
            l.TopF = top;
            band.Controls.Add(l);
        }

        /// <summary>
        /// A missing index throws, and the catch leaves every later caption at its designer text.
        /// </summary>
        void SetTranslation(OrderReport report, List<string> Sprachliste)
        {
            try
            {
                report.FindControl("lbProjekt", true).Text = Sprachliste[86];
                report.FindControl("lbProjektNr", true).Text = Sprachliste[87];
                lbPartList.Text = Sprachliste[351];
                lbBauteil.Text = string.Format("{0} / {1}", Sprachliste[88], Sprachliste[100]);
                lbAnz.Text = Sprachliste[156];
                lbEleBezeichnung.Text = Sprachliste[317];
                lbAnzEle.Text = Sprachliste[156];
                lbEleBezeichnung2.Text = Sprachliste[317];
                lbAnzEle2.Text = Sprachliste[156];
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer verwaltete Komponenten
        /// <summary>
        /// Designer layout at 254 dpi in tenths of a millimetre on A4 (2100 × 2970). The 254
        /// margins set here are replaced for left and right by AdjustMargins.
        /// </summary>
        private void InitializeComponent()
        {
            this.BandParts = new DevExpress.XtraReports.UI.DetailBand();
            this.lbPartList = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandPosWise = new DevExpress.XtraReports.UI.SubBand();
            this.lbAnz = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAnzEle = new DevExpress.XtraReports.UI.XRLabel();
            this.lbEleBezeichnung = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBauteil = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandShort = new DevExpress.XtraReports.UI.SubBand();
            this.lbSondernummer = new DevExpress.XtraReports.UI.XRLabel();
            this.lbEleBezeichnung2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAnzEle2 = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.lbProjekt = new DevExpress.XtraReports.UI.XRLabel();
            this.lbProjektNr = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // BandParts
            // 
            this.BandParts.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbPartList});
            this.BandParts.Dpi = 254F;
            this.BandParts.HeightF = 72F;
            this.BandParts.Name = "BandParts";
            this.BandParts.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BandParts.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.SubBandPosWise,
            this.SubBandShort});
            this.BandParts.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbPartList
            // 
            this.lbPartList.BackColor = System.Drawing.Color.LightGray;
            this.lbPartList.Dpi = 254F;
            this.lbPartList.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbPartList.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbPartList.Name = "lbPartList";
            this.lbPartList.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbPartList.SizeF = new System.Drawing.SizeF(1592F, 50.8F);
            this.lbPartList.StylePriority.UseBackColor = false;
            this.lbPartList.StylePriority.UseFont = false;
            this.lbPartList.Text = "lbPartList";
            this.lbPartList.Visible = false;
            // 
            // SubBandPosWise
            // 
            this.SubBandPosWise.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbAnz,
            this.lbAnzEle,
            this.lbEleBezeichnung,
            this.lbBauteil});
            this.SubBandPosWise.Dpi = 254F;
            this.SubBandPosWise.HeightF = 51F;
            this.SubBandPosWise.Name = "SubBandPosWise";
            // 
            // lbAnz
            // 
            this.lbAnz.Dpi = 254F;
            this.lbAnz.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbAnz.LocationFloat = new DevExpress.Utils.PointFloat(558.8F, 0.0001614889F);
            this.lbAnz.Name = "lbAnz";
            this.lbAnz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAnz.SizeF = new System.Drawing.SizeF(203.2F, 50.8F);
            this.lbAnz.StylePriority.UseFont = false;
            this.lbAnz.Text = "lbAnz";
            // 
            // lbAnzEle
            // 
            this.lbAnzEle.Dpi = 254F;
            this.lbAnzEle.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbAnzEle.LocationFloat = new DevExpress.Utils.PointFloat(1397F, 0.0001614889F);
            this.lbAnzEle.Name = "lbAnzEle";
            this.lbAnzEle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAnzEle.SizeF = new System.Drawing.SizeF(195.0002F, 50.79995F);
            this.lbAnzEle.StylePriority.UseFont = false;
            this.lbAnzEle.StylePriority.UseTextAlignment = false;
            this.lbAnzEle.Text = "lbAnzEle";
            this.lbAnzEle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbEleBezeichnung
            // 
            this.lbEleBezeichnung.Dpi = 254F;
            this.lbEleBezeichnung.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbEleBezeichnung.LocationFloat = new DevExpress.Utils.PointFloat(762F, 0F);
            this.lbEleBezeichnung.Name = "lbEleBezeichnung";
            this.lbEleBezeichnung.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbEleBezeichnung.SizeF = new System.Drawing.SizeF(635F, 50.80003F);
            this.lbEleBezeichnung.StylePriority.UseFont = false;
            this.lbEleBezeichnung.Text = "lbEleBezeichnung";
            // 
            // lbBauteil
            // 
            this.lbBauteil.Dpi = 254F;
            this.lbBauteil.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbBauteil.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbBauteil.Name = "lbBauteil";
            this.lbBauteil.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBauteil.SizeF = new System.Drawing.SizeF(558.8F, 50.8F);
            this.lbBauteil.StylePriority.UseFont = false;
            this.lbBauteil.Text = "lbBauteil";
            // 
            // SubBandShort
            // 
            this.SubBandShort.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbSondernummer,
            this.lbEleBezeichnung2,
            this.lbAnzEle2});
            this.SubBandShort.Dpi = 254F;
            this.SubBandShort.HeightF = 169F;
            this.SubBandShort.Name = "SubBandShort";
            // 
            // lbSondernummer
            // 
            this.lbSondernummer.Dpi = 254F;
            this.lbSondernummer.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbSondernummer.LocationFloat = new DevExpress.Utils.PointFloat(1143F, 80F);
            this.lbSondernummer.Name = "lbSondernummer";
            this.lbSondernummer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbSondernummer.SizeF = new System.Drawing.SizeF(449.0002F, 50.79995F);
            this.lbSondernummer.StylePriority.UseFont = false;
            this.lbSondernummer.StylePriority.UseTextAlignment = false;
            this.lbSondernummer.Text = "Sondernummer";
            this.lbSondernummer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbEleBezeichnung2
            // 
            this.lbEleBezeichnung2.Dpi = 254F;
            this.lbEleBezeichnung2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbEleBezeichnung2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80F);
            this.lbEleBezeichnung2.Name = "lbEleBezeichnung2";
            this.lbEleBezeichnung2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbEleBezeichnung2.SizeF = new System.Drawing.SizeF(762F, 50.80003F);
            this.lbEleBezeichnung2.StylePriority.UseFont = false;
            this.lbEleBezeichnung2.Text = "lbEleBezeichnung";
            // 
            // lbAnzEle2
            // 
            this.lbAnzEle2.Dpi = 254F;
            this.lbAnzEle2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbAnzEle2.LocationFloat = new DevExpress.Utils.PointFloat(762F, 80F);
            this.lbAnzEle2.Name = "lbAnzEle2";
            this.lbAnzEle2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAnzEle2.SizeF = new System.Drawing.SizeF(254F, 50.79995F);
            this.lbAnzEle2.StylePriority.UseFont = false;
            this.lbAnzEle2.StylePriority.UseTextAlignment = false;
            this.lbAnzEle2.Text = "lbAnzEle";
            this.lbAnzEle2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 254F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 254F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine3,
            this.lbProjekt,
            this.lbProjektNr});
            this.PageHeader.Dpi = 254F;
            this.PageHeader.HeightF = 108F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLine3
            // 
            this.xrLine3.Dpi = 254F;
            this.xrLine3.LineWidth = 3F;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0.2899824F, 101.6F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(1592F, 5.080002F);
            // 
            // lbProjekt
            // 
            this.lbProjekt.Dpi = 254F;
            this.lbProjekt.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbProjekt.LocationFloat = new DevExpress.Utils.PointFloat(0.2900599F, 0F);
            this.lbProjekt.Name = "lbProjekt";
            this.lbProjekt.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbProjekt.SizeF = new System.Drawing.SizeF(799.9999F, 50.8F);
            this.lbProjekt.StylePriority.UseFont = false;
            this.lbProjekt.Text = "lbProjekt";
            // 
            // lbProjektNr
            // 
            this.lbProjektNr.Dpi = 254F;
            this.lbProjektNr.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbProjektNr.LocationFloat = new DevExpress.Utils.PointFloat(0.2900599F, 50.8F);
            this.lbProjektNr.Name = "lbProjektNr";
            this.lbProjektNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbProjektNr.SizeF = new System.Drawing.SizeF(799.1153F, 50.8F);
            this.lbProjektNr.StylePriority.UseFont = false;
            this.lbProjektNr.Text = "lbProjektNr";
            // 
            // OrderReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.BandParts,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(254, 254, 254, 254);
            this.PageHeight = 2970;
            this.PageWidth = 2100;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ShowPreviewMarginLines = false;
            this.SnapGridSize = 25F;
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
