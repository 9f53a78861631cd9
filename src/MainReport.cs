/*
 * Builds the A4 frame of a printed project report. The header holds the imageLogoPlaner picture,
 * the company name, the contact person and the project comment. The footer holds a version text,
 * today's date and the page number. The constructor applies the margins stored in Global.options,
 * hides most printing-system commands and subscribes to margin changes. FillData then loads a
 * language list and fills values, captions and the logo. When a margin is dragged in the preview,
 * the handler stores the new margin, re-lays out the controls, resizes the PositionReport and
 * OrderReport subreports in Detail and regenerates the pages.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace IsoDesign
{
    /// <summary>
    /// With Dpi 254 and ReportUnit TenthsOfAMillimeter, every size, location and margin in this
    /// class is in tenths of a millimetre, so the designer default of 254 is 25.4 mm.
    /// </summary>
    public class MainReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Container released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// Public so that callers can add subreports. The margin handler walks its Controls and
        /// treats each entry as an XRSubreport.
        /// </summary>
        public DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel ValVersionsnummer;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// Starts with the designer's embedded image. SetLogo replaces it, or clears it when no
        /// source image is set.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox imageLogoPlaner;
        private DevExpress.XtraReports.UI.XRLabel lbIsodesign;
        private DevExpress.XtraReports.UI.XRLabel ValFreitext1;
        private DevExpress.XtraReports.UI.XRLabel lbSachbearbeiter;
        private DevExpress.XtraReports.UI.XRLabel ValSachbearbeiter;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel ValPlaner;
        private DevExpress.XtraReports.UI.XRLabel lbPlaner;
        /// <summary>
        /// Text rotated 90 degrees and anchored right. AdjustMargins keeps it flush with the right
        /// edge of the printable area.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRPictureBox imageLogoPelteNex;
        /// <summary>
        /// Caption placed directly left of xrPageInfo1. Its text comes from the language list in
        /// SetTranslation.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lbPage;
        private DevExpress.XtraReports.UI.XRLabel ValDate;

        /// <summary>
        /// The margin event handler is attached after the try block, so it is registered even when
        /// the command or margin setup throws.
        /// </summary>
        public MainReport()
        {

            InitializeComponent();
            try
            {
                // Every export command is hidden except ExportMht, which is set visible. The
                // numeric casts hide further commands by their raw enum values.
                DevExpress.XtraPrinting.PrintTool.MakeCommandResponsive(this.PrintingSystem);
                this.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ExportXlsx, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ExportXls, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ExportTxt, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ExportRtf, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ExportPdf, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ExportMht, DevExpress.XtraPrinting.CommandVisibility.All);
                this.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ExportHtm, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)8, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)59, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)26, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)23, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)60, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)61, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)9, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)43, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)40, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)44, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)47, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)42, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)45, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)46, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)49, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)32, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)29, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)38, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)33, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)36, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)31, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)34, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)35, DevExpress.XtraPrinting.CommandVisibility.None);
                this.PrintingSystem.SetCommandVisibility((DevExpress.XtraPrinting.PrintingSystemCommand)39, DevExpress.XtraPrinting.CommandVisibility.None);
                // Both the report margins and the printing system's top page margin are taken from
                // Global.options, so user settings saved by the margin handler carry over to the
                // next report.
                this.Margins = new System.Drawing.Printing.Margins() { Left = Global.options.MarginLeft, Right = Global.options.MarginRight, Top = Global.options.MarginTop, Bottom = Global.options.MarginBottom };
                this.PrintingSystem.PageMargins.Top = Global.options.MarginTop;
                // AdjustMargins has to run after Margins is assigned, because it derives the
                // printable width from them.
                AdjustMargins();
            }
            catch (Exception ex) { }

            // Registrieren des Eventhandlers
            this.PrintingSystem.AfterMarginsChange += new DevExpress.XtraPrinting.MarginsChangeEventHandler(this.PrintingSystem_AfterMarginsChange);
        }
        /// <summary>
        /// Runs after a margin is changed in the preview. It updates a single side, persists that
        /// side, then propagates the new width to subreports and rebuilds the pages.
        /// </summary>
        private void PrintingSystem_AfterMarginsChange(Object sender, DevExpress.XtraPrinting.MarginsChangeEventArgs e)
        {
            // Multiplying by 2.54 maps hundredths of an inch onto tenths of a millimetre, and the
            // int cast truncates. For example, 100 becomes 254 and 39.4 becomes 100.
            int iValue = (int)(e.Value * 2.54);

            switch (e.Side)
            {
                case DevExpress.XtraPrinting.MarginSide.Left:
                    // Margins is rebuilt with only the changed side replaced. The matching
                    // Global.options field is updated too, so fw below and later reports use the
                    // new value.
                    this.Margins = new System.Drawing.Printing.Margins(iValue, this.Margins.Right, this.Margins.Top, this.Margins.Bottom);
                    Global.options.MarginLeft = iValue;
                    break;

                case DevExpress.XtraPrinting.MarginSide.Right:
                    this.Margins = new System.Drawing.Printing.Margins(this.Margins.Left, iValue, this.Margins.Top, this.Margins.Bottom);
                    Global.options.MarginRight = iValue;
                    break;

                case DevExpress.XtraPrinting.MarginSide.Top:
                    this.Margins = new System.Drawing.Printing.Margins(this.Margins.Left, this.Margins.Right, iValue, this.Margins.Bottom);
                    Global.options.MarginTop = iValue;
                    break;
                case DevExpress.XtraPrinting.MarginSide.Bottom:
                    this.Margins = new System.Drawing.Printing.Margins(this.Margins.Left, this.Margins.Right, this.Margins.Top, iValue);
                    Global.options.MarginBottom = iValue;
                    break;
                // Any other side changes nothing. The layout is still readjusted and the document
                // regenerated.
                default:
                    break;
            }
            AdjustMargins();
            // The printable width is read from Global.options rather than this.Margins. The two
            // stay equal only while every margin change goes through this handler.
            float fw = PageWidth - Global.options.MarginLeft - Global.options.MarginRight;

            // The foreach element type casts each Detail control to XRSubreport, so Detail must
            // hold only subreports.
            foreach (DevExpress.XtraReports.UI.XRSubreport srep in Detail.Controls)
            {

                // Each subreport whose source is a PositionReport or an OrderReport receives the
                // new printable width. Other sources are left unchanged.
                if (srep.ReportSource is PositionReport)
                {
                    PositionReport pr = (PositionReport)srep.ReportSource;
                    pr.AdjustMargins(pr, fw);
                }
                if (srep.ReportSource is OrderReport)
                {
                    OrderReport or = (OrderReport)srep.ReportSource;
                    or.AdjustMargins(or, fw);
                }
            }
            // Regenerates the pages so that the preview shows the new margins and the subreport
            // layouts.
            CreateDocument();

        }
        /// <summary>
        /// Re-anchors the right-side controls to the printable width f. With the default 2100 - 254
        /// - 254 = 1592, xrLabel1 lands at 1592 - 60.96 = 1531.04 and the logo at 1531.04 - 185.42
        /// = 1345.62. xrPageInfo1 lands at 1592 - 94.31 = 1497.69 and lbPage at 1302.5. These
        /// positions match the designer layout. Both lines are stretched to the full width.
        /// </summary>
        public void AdjustMargins()
        {
            float f = PageWidth - Margins.Left - Margins.Right;
            imageLogoPelteNex.LeftF = f - imageLogoPelteNex.WidthF - xrLabel1.WidthF;

            xrLabel1.LeftF = f - xrLabel1.WidthF;
            xrLine1.WidthF = f;
            xrLine2.WidthF = f;
            lbPage.LeftF = f - lbPage.WidthF - xrPageInfo1.WidthF;
            xrPageInfo1.LeftF = f - xrPageInfo1.WidthF;


        }
        /// <summary>
        /// The language actually used is project.PrintLanguage, which overwrites the argument. The
        /// outer catch swallows an unknown language or a null project, and nothing is filled in
        /// that case.
        /// </summary>
        public void FillData(IsoProject_ project, Data.Language reportLanguage = Data.Language.NotSet)
        {
            try
            {

                List<string> Sprachliste = new List<string>();

                string sSprachliste = Properties.Resources.de;

                reportLanguage = project.PrintLanguage;

                switch (reportLanguage)
                {
                    case Data.Language.NotSet:
                        // NotSet selects the numbers resource instead of a language.
                        sSprachliste = Properties.Resources.numbers;
                        break;
                    case Data.Language.German:
                        sSprachliste = Properties.Resources.de;
                        break;
                    case Data.Language.English:
                        sSprachliste = Properties.Resources.en;
                        break;
                    case Data.Language.French:
                        sSprachliste = Properties.Resources.fr;
                        break;
                    case Data.Language.Lithaunian:
                        sSprachliste = Properties.Resources.lt;
                        break;
                    case Data.Language.Danish:
                        sSprachliste = Properties.Resources.dk;
                        break;
                    case Data.Language.Finnisch:
                        sSprachliste = Properties.Resources.fi;
                        break;
                    case Data.Language.Romanian:
                        sSprachliste = Properties.Resources.ro;
                        break;
                    case Data.Language.Estonian:
                        sSprachliste = Properties.Resources.et;
                        break;
                    case Data.Language.Slovakian:
                        sSprachliste = Properties.Resources.sk;
                        break;
                    case Data.Language.Czech:
                        sSprachliste = Properties.Resources.cz;
                        break;
                    case Data.Language.Polish:
                        sSprachliste = Properties.Resources.pl;
                        break;
                    case Data.Language.Russian:
                        sSprachliste = Properties.Resources.rus;
                        break;
                    case Data.Language.Dutch:
                        sSprachliste = Properties.Resources.nl;
                        break;
                    case Data.Language.Hungarian:
                        sSprachliste = Properties.Resources.hun;
                        break;
                    case Data.Language.Spanish:
                        sSprachliste = Properties.Resources.esp;
                        break;
                    default:
                        // Thrown for an enum value without a resource. It is caught below, so the
                        // report keeps its designer texts.
                        throw new IndexOutOfRangeException();

                }


                // Each line of the resource becomes one list entry. Empty lines are dropped, so a
                // blank line in a resource shifts every later index used by SetTranslation. Lines
                // separated by anything other than Environment.NewLine would not be split.
                foreach (string s in sSprachliste.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Sprachliste.Add(s);
                }
                sSprachliste = null;



                // Each of these three steps catches its own exceptions, so a failure in one does
                // not stop the others.
                SetValues(project, this, Sprachliste);
                SetTranslation(project, this, Sprachliste);
                SetLogo(this);
            }

            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// If the source image is not a BitmapImage, the cast throws and is swallowed, leaving the
        /// designer image in place. A null result from GetBitmap clears the image.
        /// </summary>
        private void SetLogo(MainReport mainReport)
        {
            try
            {
                DevExpress.XtraReports.UI.XRPictureBox imageLogoPlaner = mainReport.imageLogoPlaner;
                // Without a source image the picture box is emptied, so no logo is printed.
                if (Global.mw.LogoPlaner.Source == null)
                {
                    imageLogoPlaner.Image = null;
                    return;
                }
                System.Drawing.Image objBitmapPlaner = null;
                BitmapImage bti = null;
                bti = (BitmapImage)Global.mw.LogoPlaner.Source;


                objBitmapPlaner = GetBitmap(bti);
                // Squeeze replaces the designer's StretchImage for the user-supplied image.
                imageLogoPlaner.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
                imageLogoPlaner.Image = objBitmapPlaner;
                objBitmapPlaner = null;

            }

            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// FindControl searches nested bands. A name that is not found returns null, and the
        /// resulting exception skips every later assignment in this block.
        /// </summary>
        private void SetValues(IsoProject_ projekt, MainReport report, List<string> Sprachliste)
        {
            try
            {
                report.FindControl("ValPlaner", true).Text = Global.options.CompanyName;
                report.FindControl("ValSachbearbeiter", true).Text = Global.options.Ansprechpartner;
                report.FindControl("ValFreitext1", true).Text = projekt.Comment;
                report.FindControl("ValVersionsnummer", true).Text = string.Format("H-BAU ISODESIGN {0}", Global.mw.version);
                // In a custom format string, "/" is replaced by the current culture's date
                // separator.
                report.FindControl("ValDate", true).Text = DateTime.Today.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// The fixed indices refer to positions in the language list. A list with 378 entries or
        /// fewer throws on index 378. In that case the captions set before the failing line keep
        /// their new text and the rest keep their old text.
        /// </summary>
        private void SetTranslation(IsoProject_ projekt, MainReport report, List<string> Sprachliste)
        {
            try
            {

                report.FindControl("lbIsodesign", true).Text = "ISODESIGN " + Sprachliste[160].ToString();
                report.FindControl("lbPlaner", true).Text = Sprachliste[93].ToString();
                report.FindControl("lbSachbearbeiter", true).Text = Sprachliste[227].ToString();
                report.FindControl("lbPage", true).Text = Sprachliste[378].ToString();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Converts a WPF BitmapImage to a GDI+ Image by encoding it as PNG into memory and
        /// decoding it there. Any failure returns null.
        /// </summary>
        private System.Drawing.Image GetBitmap(BitmapImage bti)
        {
            try
            {
                System.Drawing.Image bitmap = null;
                using (System.IO.MemoryStream outStream = new System.IO.MemoryStream())
                {
                    BitmapEncoder enc = new PngBitmapEncoder();
                    enc.Frames.Add(BitmapFrame.Create(bti));
                    enc.Save(outStream);
                    // The stream-backed image is copied into a new Bitmap. GDI+ images loaded from
                    // a stream need that stream to stay open, and this copy does not, so the
                    // stream can be disposed here.
                    using (System.Drawing.Image streamImage = System.Drawing.Image.FromStream(outStream, true))
                    {
                        bitmap = new System.Drawing.Bitmap(streamImage);
                    }
                }

                return bitmap;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Disposes the designer container before the base report resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout in tenths of a millimetre on an A4 page of 2100 by 2970 with 254
        /// margins. The positions set here are the baseline that AdjustMargins later shifts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.lbPage = new DevExpress.XtraReports.UI.XRLabel();
            this.ValDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ValVersionsnummer = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.imageLogoPlaner = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lbIsodesign = new DevExpress.XtraReports.UI.XRLabel();
            this.ValFreitext1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbSachbearbeiter = new DevExpress.XtraReports.UI.XRLabel();
            this.ValSachbearbeiter = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.ValPlaner = new DevExpress.XtraReports.UI.XRLabel();
            this.lbPlaner = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.imageLogoPelteNex = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 254F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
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
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.lbPage,
                this.ValDate,
                this.xrLine2,
                this.xrPageInfo1,
                this.ValVersionsnummer});
            this.PageFooter.Dpi = 254F;
            this.PageFooter.HeightF = 51F;
            this.PageFooter.Name = "PageFooter";
            // 
            // lbPage
            // 
            this.lbPage.Dpi = 254F;
            this.lbPage.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbPage.LocationFloat = new DevExpress.Utils.PointFloat(1302.505F, 4.999943F);
            this.lbPage.Name = "lbPage";
            this.lbPage.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbPage.SizeF = new System.Drawing.SizeF(195.1875F, 45.79998F);
            this.lbPage.StylePriority.UseFont = false;
            this.lbPage.StylePriority.UseTextAlignment = false;
            this.lbPage.Text = "lbPage";
            this.lbPage.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ValDate
            // 
            this.ValDate.Dpi = 254F;
            this.ValDate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValDate.LocationFloat = new DevExpress.Utils.PointFloat(707.6666F, 5.000067F);
            this.ValDate.Name = "ValDate";
            this.ValDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValDate.SizeF = new System.Drawing.SizeF(195.1874F, 45.79998F);
            this.ValDate.StylePriority.UseFont = false;
            this.ValDate.Text = "ValDate";
            // 
            // xrLine2
            // 
            this.xrLine2.Dpi = 254F;
            this.xrLine2.LineWidth = 3F;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(1592F, 5F);
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Dpi = 254F;
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(1497.692F, 4.999943F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(94.30774F, 44.77563F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ValVersionsnummer
            // 
            this.ValVersionsnummer.Dpi = 254F;
            this.ValVersionsnummer.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValVersionsnummer.LocationFloat = new DevExpress.Utils.PointFloat(8.074442E-05F, 5.000018F);
            this.ValVersionsnummer.Name = "ValVersionsnummer";
            this.ValVersionsnummer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValVersionsnummer.SizeF = new System.Drawing.SizeF(707.6667F, 44.77563F);
            this.ValVersionsnummer.StylePriority.UseFont = false;
            this.ValVersionsnummer.Text = "Versionsnummer";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.imageLogoPlaner,
                this.lbIsodesign,
                this.ValFreitext1,
                this.lbSachbearbeiter,
                this.ValSachbearbeiter,
                this.xrLine1,
                this.ValPlaner,
                this.lbPlaner,
                this.xrLabel1,
                this.imageLogoPelteNex});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 290F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // imageLogoPlaner
            // 
            this.imageLogoPlaner.Dpi = 254F;
            this.imageLogoPlaner.Image = ((System.Drawing.Image)(resources.GetObject("imageLogoPlaner.Image")));
            this.imageLogoPlaner.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            this.imageLogoPlaner.Name = "imageLogoPlaner";
            this.imageLogoPlaner.SizeF = new System.Drawing.SizeF(200F, 200F);
            this.imageLogoPlaner.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // lbIsodesign
            // 
            this.lbIsodesign.Dpi = 254F;
            this.lbIsodesign.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbIsodesign.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbIsodesign.Name = "lbIsodesign";
            this.lbIsodesign.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbIsodesign.SizeF = new System.Drawing.SizeF(1592F, 50.80001F);
            this.lbIsodesign.StylePriority.UseFont = false;
            this.lbIsodesign.Text = "lbIsodesign";
            // 
            // ValFreitext1
            // 
            this.ValFreitext1.Dpi = 254F;
            this.ValFreitext1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValFreitext1.LocationFloat = new DevExpress.Utils.PointFloat(200F, 161.6F);
            this.ValFreitext1.Name = "ValFreitext1";
            this.ValFreitext1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValFreitext1.SizeF = new System.Drawing.SizeF(1103.188F, 98.39999F);
            this.ValFreitext1.StylePriority.UseFont = false;
            this.ValFreitext1.Text = "ValFreitext1";
            // 
            // lbSachbearbeiter
            // 
            this.lbSachbearbeiter.Dpi = 254F;
            this.lbSachbearbeiter.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbSachbearbeiter.LocationFloat = new DevExpress.Utils.PointFloat(200F, 110.8F);
            this.lbSachbearbeiter.Name = "lbSachbearbeiter";
            this.lbSachbearbeiter.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbSachbearbeiter.SizeF = new System.Drawing.SizeF(400F, 50.80003F);
            this.lbSachbearbeiter.StylePriority.UseFont = false;
            this.lbSachbearbeiter.Text = "lbSachbearbeiter";
            // 
            // ValSachbearbeiter
            // 
            this.ValSachbearbeiter.Dpi = 254F;
            this.ValSachbearbeiter.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValSachbearbeiter.LocationFloat = new DevExpress.Utils.PointFloat(600F, 110.8F);
            this.ValSachbearbeiter.Name = "ValSachbearbeiter";
            this.ValSachbearbeiter.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValSachbearbeiter.SizeF = new System.Drawing.SizeF(600F, 50.80003F);
            this.ValSachbearbeiter.StylePriority.UseFont = false;
            this.ValSachbearbeiter.Text = "ValSachbearbeiter";
            // 
            // xrLine1
            // 
            this.xrLine1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.xrLine1.Dpi = 254F;
            this.xrLine1.LineWidth = 3F;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 284.3649F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(1592F, 5F);
            // 
            // ValPlaner
            // 
            this.ValPlaner.Dpi = 254F;
            this.ValPlaner.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValPlaner.LocationFloat = new DevExpress.Utils.PointFloat(600F, 59.99999F);
            this.ValPlaner.Name = "ValPlaner";
            this.ValPlaner.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValPlaner.SizeF = new System.Drawing.SizeF(600F, 50.80001F);
            this.ValPlaner.StylePriority.UseFont = false;
            this.ValPlaner.Text = "ValPlaner";
            // 
            // lbPlaner
            // 
            this.lbPlaner.Dpi = 254F;
            this.lbPlaner.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbPlaner.LocationFloat = new DevExpress.Utils.PointFloat(200F, 60F);
            this.lbPlaner.Name = "lbPlaner";
            this.lbPlaner.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbPlaner.SizeF = new System.Drawing.SizeF(400F, 50.80001F);
            this.lbPlaner.StylePriority.UseFont = false;
            this.lbPlaner.Text = "lbPlaner";
            // 
            // xrLabel1
            // 
            this.xrLabel1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Right;
            this.xrLabel1.Angle = 90F;
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(1531F, 57.56412F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(60.96008F, 226.8008F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "H-BAU  TECHNIK";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel1.TextTrimming = System.Drawing.StringTrimming.None;
            this.xrLabel1.WordWrap = false;
            // 
            // imageLogoPelteNex
            // 
            this.imageLogoPelteNex.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Right;
            this.imageLogoPelteNex.Dpi = 254F;
            this.imageLogoPelteNex.Image = ((System.Drawing.Image)(resources.GetObject("imageLogoPelteNex.Image")));
            this.imageLogoPelteNex.LocationFloat = new DevExpress.Utils.PointFloat(1345.58F, 57.56409F);
            this.imageLogoPelteNex.Name = "imageLogoPelteNex";
            this.imageLogoPelteNex.SizeF = new System.Drawing.SizeF(185.42F, 203.2F);
            this.imageLogoPelteNex.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // MainReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                this.Detail,
                this.TopMargin,
                this.BottomMargin,
                this.PageFooter,
                this.ReportHeader});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(254, 254, 254, 254);
            this.PageHeight = 2970;
            this.PageWidth = 2100;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 25F;
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }


}
