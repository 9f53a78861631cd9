using System;

namespace IsoDesign
{
    partial class XtraReport1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraReport1));
            this.DetailSystem = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.lbIsodesign = new DevExpress.XtraReports.UI.XRLabel();
            this.lbFreitext2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValFreitext2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbFreitext1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValFreitext1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbSachbearbeiter = new DevExpress.XtraReports.UI.XRLabel();
            this.ValSachbearbeiter = new DevExpress.XtraReports.UI.XRLabel();
            this.lbProjektNr = new DevExpress.XtraReports.UI.XRLabel();
            this.ValProjektNr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.ValPlaner = new DevExpress.XtraReports.UI.XRLabel();
            this.ValPosition = new DevExpress.XtraReports.UI.XRLabel();
            this.ValBauteil = new DevExpress.XtraReports.UI.XRLabel();
            this.ValProjekt = new DevExpress.XtraReports.UI.XRLabel();
            this.lbPlaner = new DevExpress.XtraReports.UI.XRLabel();
            this.lbPosition = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBauteil = new DevExpress.XtraReports.UI.XRLabel();
            this.lbProjekt = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.imageLogoPelteNex = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.SubBandNorm = new DevExpress.XtraReports.UI.SubBand();
            this.lbRechtshinweis = new DevExpress.XtraReports.UI.XRLabel();
            this.lbNorm = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSystem = new DevExpress.XtraReports.UI.SubBand();
            this.lbBalkonSystem = new DevExpress.XtraReports.UI.XRLabel();
            this.SystemGrafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBandAllgemein = new DevExpress.XtraReports.UI.SubBand();
            this.Val2teilig = new DevExpress.XtraReports.UI.XRLabel();
            this.ValDaemmstaerke = new DevExpress.XtraReports.UI.XRLabel();
            this.lbDaemmstaerke = new DevExpress.XtraReports.UI.XRLabel();
            this.lbCvEckbereich = new DevExpress.XtraReports.UI.XRLabel();
            this.ValCvEcke = new DevExpress.XtraReports.UI.XRLabel();
            this.lb2teilig = new DevExpress.XtraReports.UI.XRLabel();
            this.lbGeometrie = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBetonfestigkeit = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBetondeckung = new DevExpress.XtraReports.UI.XRLabel();
            this.ValCvBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBrandschutz = new DevExpress.XtraReports.UI.XRLabel();
            this.ValBrandschutz = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBetonDecke = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBetonBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.ValBetonDecke = new DevExpress.XtraReports.UI.XRLabel();
            this.ValBetonBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAllgemein = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysLever = new DevExpress.XtraReports.UI.SubBand();
            this.lbX1Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY1Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX1Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY1Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysLoggia = new DevExpress.XtraReports.UI.SubBand();
            this.lbY2Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY2Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX2Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY2Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX2Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY2Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysInnerEdge = new DevExpress.XtraReports.UI.SubBand();
            this.lbY3Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY3Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX3Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY3Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX3Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX3Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY3Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX3Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysOuterEdge = new DevExpress.XtraReports.UI.SubBand();
            this.ValY4Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY4Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX4Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY4Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX4Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX4Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY4Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX4Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysFree = new DevExpress.XtraReports.UI.SubBand();
            this.SubBandUeberstand = new DevExpress.XtraReports.UI.SubBand();
            this.lbFreieLr = new DevExpress.XtraReports.UI.XRLabel();
            this.ValFreieLr = new DevExpress.XtraReports.UI.XRLabel();
            this.lbFreieLl = new DevExpress.XtraReports.UI.XRLabel();
            this.ValFreieLl = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandGeometrie = new DevExpress.XtraReports.UI.SubBand();
            this.lbAnbindungslaenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValAnbindungslaenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbhWand = new DevExpress.XtraReports.UI.XRLabel();
            this.ValhWand = new DevExpress.XtraReports.UI.XRLabel();
            this.ValVersatz = new DevExpress.XtraReports.UI.XRLabel();
            this.ValHBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.lbVersatz = new DevExpress.XtraReports.UI.XRLabel();
            this.lbHBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.lbhDecke = new DevExpress.XtraReports.UI.XRLabel();
            this.ValhDecke = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAnschlussart = new DevExpress.XtraReports.UI.XRLabel();
            this.ValAnschlussart = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand2 = new DevExpress.XtraReports.UI.SubBand();
            this.SubBandBelastung = new DevExpress.XtraReports.UI.SubBand();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaG3 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaQ2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaG2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaQ = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaG = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbZusatzlasten = new DevExpress.XtraReports.UI.XRLabel();
            this.lbRandlasten = new DevExpress.XtraReports.UI.XRLabel();
            this.lbFlaechenlasten = new DevExpress.XtraReports.UI.XRLabel();
            this.lbRandmoment = new DevExpress.XtraReports.UI.XRLabel();
            this.ValRandmoment = new DevExpress.XtraReports.UI.XRLabel();
            this.lbGelaender = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGelaender = new DevExpress.XtraReports.UI.XRLabel();
            this.lbNutzlast = new DevExpress.XtraReports.UI.XRLabel();
            this.ValNutzlast = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAusbaulast = new DevExpress.XtraReports.UI.XRLabel();
            this.ValAusbaulast = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBelastung = new DevExpress.XtraReports.UI.XRLabel();
            this.lbEigengewicht = new DevExpress.XtraReports.UI.XRLabel();
            this.ValEigengewicht = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandBeiwerte = new DevExpress.XtraReports.UI.SubBand();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValPsi2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBeiwerte = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandElemente = new DevExpress.XtraReports.UI.SubBand();
            this.lbMesh = new DevExpress.XtraReports.UI.XRLabel();
            this.lbErgebnisse = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_uzG = new DevExpress.XtraReports.UI.SubBand();
            this.uz_g_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_uz_g = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_uzQ = new DevExpress.XtraReports.UI.SubBand();
            this.uz_q_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_uz_q = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_uzGZG = new DevExpress.XtraReports.UI.SubBand();
            this.uz_GZG_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_uz_GZG = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_vz_g = new DevExpress.XtraReports.UI.SubBand();
            this.vz_g_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_vz_g = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_vz_q = new DevExpress.XtraReports.UI.SubBand();
            this.vz_q_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_vz_q = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_vz_gzt = new DevExpress.XtraReports.UI.SubBand();
            this.vz_gzt_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_vz_gzt = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_m_g = new DevExpress.XtraReports.UI.SubBand();
            this.lb_m_g = new DevExpress.XtraReports.UI.XRLabel();
            this.m_g_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBand1 = new DevExpress.XtraReports.UI.SubBand();
            this.lb_m_q = new DevExpress.XtraReports.UI.XRLabel();
            this.m_q_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBand3 = new DevExpress.XtraReports.UI.SubBand();
            this.lb_m_gzg = new DevExpress.XtraReports.UI.XRLabel();
            this.m_gzg_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBandHinweise = new DevExpress.XtraReports.UI.SubBand();
            this.lbHinweise = new DevExpress.XtraReports.UI.XRLabel();
            this.lbHinweis = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.ValVersionsnummer = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // DetailSystem
            // 
            resources.ApplyResources(this.DetailSystem, "DetailSystem");
            this.DetailSystem.Name = "DetailSystem";
            this.DetailSystem.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbIsodesign,
            this.lbFreitext2,
            this.ValFreitext2,
            this.lbFreitext1,
            this.ValFreitext1,
            this.lbSachbearbeiter,
            this.ValSachbearbeiter,
            this.lbProjektNr,
            this.ValProjektNr,
            this.xrLine1,
            this.ValPlaner,
            this.ValPosition,
            this.ValBauteil,
            this.ValProjekt,
            this.lbPlaner,
            this.lbPosition,
            this.lbBauteil,
            this.lbProjekt,
            this.xrLabel1,
            this.imageLogoPelteNex});
            resources.ApplyResources(this.TopMargin, "TopMargin");
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // lbIsodesign
            // 
            resources.ApplyResources(this.lbIsodesign, "lbIsodesign");
            this.lbIsodesign.Name = "lbIsodesign";
            this.lbIsodesign.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbIsodesign.StylePriority.UseFont = false;
            // 
            // lbFreitext2
            // 
            resources.ApplyResources(this.lbFreitext2, "lbFreitext2");
            this.lbFreitext2.Name = "lbFreitext2";
            this.lbFreitext2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFreitext2.StylePriority.UseFont = false;
            // 
            // ValFreitext2
            // 
            resources.ApplyResources(this.ValFreitext2, "ValFreitext2");
            this.ValFreitext2.Name = "ValFreitext2";
            this.ValFreitext2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValFreitext2.StylePriority.UseFont = false;
            // 
            // lbFreitext1
            // 
            resources.ApplyResources(this.lbFreitext1, "lbFreitext1");
            this.lbFreitext1.Name = "lbFreitext1";
            this.lbFreitext1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFreitext1.StylePriority.UseFont = false;
            // 
            // ValFreitext1
            // 
            resources.ApplyResources(this.ValFreitext1, "ValFreitext1");
            this.ValFreitext1.Name = "ValFreitext1";
            this.ValFreitext1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValFreitext1.StylePriority.UseFont = false;
            // 
            // lbSachbearbeiter
            // 
            resources.ApplyResources(this.lbSachbearbeiter, "lbSachbearbeiter");
            this.lbSachbearbeiter.Name = "lbSachbearbeiter";
            this.lbSachbearbeiter.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbSachbearbeiter.StylePriority.UseFont = false;
            // 
            // ValSachbearbeiter
            // 
            resources.ApplyResources(this.ValSachbearbeiter, "ValSachbearbeiter");
            this.ValSachbearbeiter.Name = "ValSachbearbeiter";
            this.ValSachbearbeiter.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValSachbearbeiter.StylePriority.UseFont = false;
            // 
            // lbProjektNr
            // 
            resources.ApplyResources(this.lbProjektNr, "lbProjektNr");
            this.lbProjektNr.Name = "lbProjektNr";
            this.lbProjektNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbProjektNr.StylePriority.UseFont = false;
            // 
            // ValProjektNr
            // 
            resources.ApplyResources(this.ValProjektNr, "ValProjektNr");
            this.ValProjektNr.Name = "ValProjektNr";
            this.ValProjektNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValProjektNr.StylePriority.UseFont = false;
            // 
            // xrLine1
            // 
            resources.ApplyResources(this.xrLine1, "xrLine1");
            this.xrLine1.LineWidth = 3;
            this.xrLine1.Name = "xrLine1";
            // 
            // ValPlaner
            // 
            resources.ApplyResources(this.ValPlaner, "ValPlaner");
            this.ValPlaner.Name = "ValPlaner";
            this.ValPlaner.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValPlaner.StylePriority.UseFont = false;
            // 
            // ValPosition
            // 
            resources.ApplyResources(this.ValPosition, "ValPosition");
            this.ValPosition.Name = "ValPosition";
            this.ValPosition.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValPosition.StylePriority.UseFont = false;
            // 
            // ValBauteil
            // 
            resources.ApplyResources(this.ValBauteil, "ValBauteil");
            this.ValBauteil.Name = "ValBauteil";
            this.ValBauteil.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValBauteil.StylePriority.UseFont = false;
            // 
            // ValProjekt
            // 
            resources.ApplyResources(this.ValProjekt, "ValProjekt");
            this.ValProjekt.Name = "ValProjekt";
            this.ValProjekt.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValProjekt.StylePriority.UseFont = false;
            // 
            // lbPlaner
            // 
            resources.ApplyResources(this.lbPlaner, "lbPlaner");
            this.lbPlaner.Name = "lbPlaner";
            this.lbPlaner.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbPlaner.StylePriority.UseFont = false;
            // 
            // lbPosition
            // 
            resources.ApplyResources(this.lbPosition, "lbPosition");
            this.lbPosition.Name = "lbPosition";
            this.lbPosition.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbPosition.StylePriority.UseFont = false;
            // 
            // lbBauteil
            // 
            resources.ApplyResources(this.lbBauteil, "lbBauteil");
            this.lbBauteil.Name = "lbBauteil";
            this.lbBauteil.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBauteil.StylePriority.UseFont = false;
            // 
            // lbProjekt
            // 
            resources.ApplyResources(this.lbProjekt, "lbProjekt");
            this.lbProjekt.Name = "lbProjekt";
            this.lbProjekt.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbProjekt.StylePriority.UseFont = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Angle = 90F;
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.TextTrimming = System.Drawing.StringTrimming.None;
            this.xrLabel1.WordWrap = false;
            // 
            // imageLogoPelteNex
            // 
            resources.ApplyResources(this.imageLogoPelteNex, "imageLogoPelteNex");
            this.imageLogoPelteNex.Image = ((System.Drawing.Image)(resources.GetObject("imageLogoPelteNex.Image")));
            this.imageLogoPelteNex.Name = "imageLogoPelteNex";
            this.imageLogoPelteNex.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // BottomMargin
            // 
            resources.ApplyResources(this.BottomMargin, "BottomMargin");
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // GroupHeader1
            // 
            resources.ApplyResources(this.GroupHeader1, "GroupHeader1");
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.StylePriority.UseFont = false;
            this.GroupHeader1.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.SubBandNorm,
            this.subBandSystem,
            this.SubBandAllgemein,
            this.subBandSysLever,
            this.subBandSysLoggia,
            this.subBandSysInnerEdge,
            this.subBandSysOuterEdge,
            this.subBandSysFree,
            this.SubBandUeberstand,
            this.SubBandGeometrie,
            this.SubBand2,
            this.SubBandBelastung,
            this.SubBandBeiwerte,
            this.SubBandElemente,
            this.SubBand_uzG,
            this.SubBand_uzQ,
            this.SubBand_uzGZG,
            this.SubBand_vz_g,
            this.SubBand_vz_q,
            this.SubBand_vz_gzt,
            this.SubBand_m_g,
            this.SubBand1,
            this.SubBand3,
            this.SubBandHinweise});
            // 
            // SubBandNorm
            // 
            this.SubBandNorm.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbRechtshinweis,
            this.lbNorm});
            resources.ApplyResources(this.SubBandNorm, "SubBandNorm");
            this.SubBandNorm.Name = "SubBandNorm";
            // 
            // lbRechtshinweis
            // 
            this.lbRechtshinweis.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            this.lbRechtshinweis.CanGrow = false;
            resources.ApplyResources(this.lbRechtshinweis, "lbRechtshinweis");
            this.lbRechtshinweis.Multiline = true;
            this.lbRechtshinweis.Name = "lbRechtshinweis";
            this.lbRechtshinweis.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbRechtshinweis.StylePriority.UseFont = false;
            // 
            // lbNorm
            // 
            resources.ApplyResources(this.lbNorm, "lbNorm");
            this.lbNorm.Name = "lbNorm";
            this.lbNorm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbNorm.StylePriority.UseBackColor = false;
            this.lbNorm.StylePriority.UseFont = false;
            // 
            // subBandSystem
            // 
            this.subBandSystem.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbBalkonSystem,
            this.SystemGrafik});
            resources.ApplyResources(this.subBandSystem, "subBandSystem");
            this.subBandSystem.KeepTogether = true;
            this.subBandSystem.Name = "subBandSystem";
            // 
            // lbBalkonSystem
            // 
            resources.ApplyResources(this.lbBalkonSystem, "lbBalkonSystem");
            this.lbBalkonSystem.Name = "lbBalkonSystem";
            this.lbBalkonSystem.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBalkonSystem.StylePriority.UseBackColor = false;
            this.lbBalkonSystem.StylePriority.UseFont = false;
            // 
            // SystemGrafik
            // 
            resources.ApplyResources(this.SystemGrafik, "SystemGrafik");
            this.SystemGrafik.Name = "SystemGrafik";
            this.SystemGrafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.SystemGrafik_BeforePrint);
            // 
            // SubBandAllgemein
            // 
            this.SubBandAllgemein.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Val2teilig,
            this.ValDaemmstaerke,
            this.lbDaemmstaerke,
            this.lbCvEckbereich,
            this.ValCvEcke,
            this.lb2teilig,
            this.lbGeometrie,
            this.lbBetonfestigkeit,
            this.lbBetondeckung,
            this.ValCvBalkon,
            this.lbBrandschutz,
            this.ValBrandschutz,
            this.lbBetonDecke,
            this.lbBetonBalkon,
            this.ValBetonDecke,
            this.ValBetonBalkon,
            this.lbAllgemein});
            resources.ApplyResources(this.SubBandAllgemein, "SubBandAllgemein");
            this.SubBandAllgemein.KeepTogether = true;
            this.SubBandAllgemein.Name = "SubBandAllgemein";
            // 
            // Val2teilig
            // 
            resources.ApplyResources(this.Val2teilig, "Val2teilig");
            this.Val2teilig.Name = "Val2teilig";
            this.Val2teilig.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.Val2teilig.StylePriority.UseFont = false;
            this.Val2teilig.StylePriority.UseTextAlignment = false;
            // 
            // ValDaemmstaerke
            // 
            resources.ApplyResources(this.ValDaemmstaerke, "ValDaemmstaerke");
            this.ValDaemmstaerke.Name = "ValDaemmstaerke";
            this.ValDaemmstaerke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValDaemmstaerke.StylePriority.UseFont = false;
            this.ValDaemmstaerke.StylePriority.UseTextAlignment = false;
            // 
            // lbDaemmstaerke
            // 
            resources.ApplyResources(this.lbDaemmstaerke, "lbDaemmstaerke");
            this.lbDaemmstaerke.Name = "lbDaemmstaerke";
            this.lbDaemmstaerke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbDaemmstaerke.StylePriority.UseFont = false;
            // 
            // lbCvEckbereich
            // 
            resources.ApplyResources(this.lbCvEckbereich, "lbCvEckbereich");
            this.lbCvEckbereich.Name = "lbCvEckbereich";
            this.lbCvEckbereich.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbCvEckbereich.StylePriority.UseFont = false;
            // 
            // ValCvEcke
            // 
            resources.ApplyResources(this.ValCvEcke, "ValCvEcke");
            this.ValCvEcke.Name = "ValCvEcke";
            this.ValCvEcke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValCvEcke.StylePriority.UseFont = false;
            this.ValCvEcke.StylePriority.UseTextAlignment = false;
            // 
            // lb2teilig
            // 
            resources.ApplyResources(this.lb2teilig, "lb2teilig");
            this.lb2teilig.Name = "lb2teilig";
            this.lb2teilig.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb2teilig.StylePriority.UseFont = false;
            // 
            // lbGeometrie
            // 
            resources.ApplyResources(this.lbGeometrie, "lbGeometrie");
            this.lbGeometrie.Name = "lbGeometrie";
            this.lbGeometrie.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbGeometrie.StylePriority.UseBackColor = false;
            this.lbGeometrie.StylePriority.UseFont = false;
            // 
            // lbBetonfestigkeit
            // 
            resources.ApplyResources(this.lbBetonfestigkeit, "lbBetonfestigkeit");
            this.lbBetonfestigkeit.Name = "lbBetonfestigkeit";
            this.lbBetonfestigkeit.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBetonfestigkeit.StylePriority.UseFont = false;
            // 
            // lbBetondeckung
            // 
            resources.ApplyResources(this.lbBetondeckung, "lbBetondeckung");
            this.lbBetondeckung.Name = "lbBetondeckung";
            this.lbBetondeckung.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBetondeckung.StylePriority.UseFont = false;
            // 
            // ValCvBalkon
            // 
            resources.ApplyResources(this.ValCvBalkon, "ValCvBalkon");
            this.ValCvBalkon.Name = "ValCvBalkon";
            this.ValCvBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValCvBalkon.StylePriority.UseFont = false;
            this.ValCvBalkon.StylePriority.UseTextAlignment = false;
            // 
            // lbBrandschutz
            // 
            resources.ApplyResources(this.lbBrandschutz, "lbBrandschutz");
            this.lbBrandschutz.Name = "lbBrandschutz";
            this.lbBrandschutz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBrandschutz.StylePriority.UseFont = false;
            // 
            // ValBrandschutz
            // 
            resources.ApplyResources(this.ValBrandschutz, "ValBrandschutz");
            this.ValBrandschutz.Name = "ValBrandschutz";
            this.ValBrandschutz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValBrandschutz.StylePriority.UseFont = false;
            this.ValBrandschutz.StylePriority.UseTextAlignment = false;
            // 
            // lbBetonDecke
            // 
            resources.ApplyResources(this.lbBetonDecke, "lbBetonDecke");
            this.lbBetonDecke.Name = "lbBetonDecke";
            this.lbBetonDecke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBetonDecke.StylePriority.UseFont = false;
            // 
            // lbBetonBalkon
            // 
            resources.ApplyResources(this.lbBetonBalkon, "lbBetonBalkon");
            this.lbBetonBalkon.Name = "lbBetonBalkon";
            this.lbBetonBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBetonBalkon.StylePriority.UseFont = false;
            // 
            // ValBetonDecke
            // 
            resources.ApplyResources(this.ValBetonDecke, "ValBetonDecke");
            this.ValBetonDecke.Name = "ValBetonDecke";
            this.ValBetonDecke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValBetonDecke.StylePriority.UseFont = false;
            this.ValBetonDecke.StylePriority.UseTextAlignment = false;
            // 
            // ValBetonBalkon
            // 
            resources.ApplyResources(this.ValBetonBalkon, "ValBetonBalkon");
            this.ValBetonBalkon.Name = "ValBetonBalkon";
            this.ValBetonBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValBetonBalkon.StylePriority.UseFont = false;
            this.ValBetonBalkon.StylePriority.UseTextAlignment = false;
            // 
            // lbAllgemein
            // 
            resources.ApplyResources(this.lbAllgemein, "lbAllgemein");
            this.lbAllgemein.Name = "lbAllgemein";
            this.lbAllgemein.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAllgemein.StylePriority.UseBackColor = false;
            this.lbAllgemein.StylePriority.UseFont = false;
            // 
            // subBandSysLever
            // 
            this.subBandSysLever.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbX1Laenge,
            this.lbY1Laenge,
            this.ValX1Laenge,
            this.ValY1Laenge});
            resources.ApplyResources(this.subBandSysLever, "subBandSysLever");
            this.subBandSysLever.KeepTogether = true;
            this.subBandSysLever.Name = "subBandSysLever";
            // 
            // lbX1Laenge
            // 
            resources.ApplyResources(this.lbX1Laenge, "lbX1Laenge");
            this.lbX1Laenge.Name = "lbX1Laenge";
            this.lbX1Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX1Laenge.StylePriority.UseFont = false;
            // 
            // lbY1Laenge
            // 
            resources.ApplyResources(this.lbY1Laenge, "lbY1Laenge");
            this.lbY1Laenge.Name = "lbY1Laenge";
            this.lbY1Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY1Laenge.StylePriority.UseFont = false;
            // 
            // ValX1Laenge
            // 
            resources.ApplyResources(this.ValX1Laenge, "ValX1Laenge");
            this.ValX1Laenge.Name = "ValX1Laenge";
            this.ValX1Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX1Laenge.StylePriority.UseFont = false;
            this.ValX1Laenge.StylePriority.UseTextAlignment = false;
            // 
            // ValY1Laenge
            // 
            resources.ApplyResources(this.ValY1Laenge, "ValY1Laenge");
            this.ValY1Laenge.Name = "ValY1Laenge";
            this.ValY1Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY1Laenge.StylePriority.UseFont = false;
            this.ValY1Laenge.StylePriority.UseTextAlignment = false;
            // 
            // subBandSysLoggia
            // 
            this.subBandSysLoggia.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbY2Kragarm,
            this.ValY2Kragarm,
            this.lbX2Laenge,
            this.lbY2Laenge,
            this.ValX2Laenge,
            this.ValY2Laenge});
            resources.ApplyResources(this.subBandSysLoggia, "subBandSysLoggia");
            this.subBandSysLoggia.KeepTogether = true;
            this.subBandSysLoggia.Name = "subBandSysLoggia";
            // 
            // lbY2Kragarm
            // 
            resources.ApplyResources(this.lbY2Kragarm, "lbY2Kragarm");
            this.lbY2Kragarm.Name = "lbY2Kragarm";
            this.lbY2Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY2Kragarm.StylePriority.UseFont = false;
            // 
            // ValY2Kragarm
            // 
            resources.ApplyResources(this.ValY2Kragarm, "ValY2Kragarm");
            this.ValY2Kragarm.Name = "ValY2Kragarm";
            this.ValY2Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY2Kragarm.StylePriority.UseFont = false;
            this.ValY2Kragarm.StylePriority.UseTextAlignment = false;
            // 
            // lbX2Laenge
            // 
            resources.ApplyResources(this.lbX2Laenge, "lbX2Laenge");
            this.lbX2Laenge.Name = "lbX2Laenge";
            this.lbX2Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX2Laenge.StylePriority.UseFont = false;
            // 
            // lbY2Laenge
            // 
            resources.ApplyResources(this.lbY2Laenge, "lbY2Laenge");
            this.lbY2Laenge.Name = "lbY2Laenge";
            this.lbY2Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY2Laenge.StylePriority.UseFont = false;
            // 
            // ValX2Laenge
            // 
            resources.ApplyResources(this.ValX2Laenge, "ValX2Laenge");
            this.ValX2Laenge.Name = "ValX2Laenge";
            this.ValX2Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX2Laenge.StylePriority.UseFont = false;
            this.ValX2Laenge.StylePriority.UseTextAlignment = false;
            // 
            // ValY2Laenge
            // 
            resources.ApplyResources(this.ValY2Laenge, "ValY2Laenge");
            this.ValY2Laenge.Name = "ValY2Laenge";
            this.ValY2Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY2Laenge.StylePriority.UseFont = false;
            this.ValY2Laenge.StylePriority.UseTextAlignment = false;
            // 
            // subBandSysInnerEdge
            // 
            this.subBandSysInnerEdge.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbY3Kragarm,
            this.ValY3Kragarm,
            this.ValX3Kragarm,
            this.ValY3Laenge,
            this.ValX3Laenge,
            this.lbX3Laenge,
            this.lbY3Laenge,
            this.lbX3Kragarm});
            resources.ApplyResources(this.subBandSysInnerEdge, "subBandSysInnerEdge");
            this.subBandSysInnerEdge.KeepTogether = true;
            this.subBandSysInnerEdge.Name = "subBandSysInnerEdge";
            // 
            // lbY3Kragarm
            // 
            resources.ApplyResources(this.lbY3Kragarm, "lbY3Kragarm");
            this.lbY3Kragarm.Name = "lbY3Kragarm";
            this.lbY3Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY3Kragarm.StylePriority.UseFont = false;
            // 
            // ValY3Kragarm
            // 
            resources.ApplyResources(this.ValY3Kragarm, "ValY3Kragarm");
            this.ValY3Kragarm.Name = "ValY3Kragarm";
            this.ValY3Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY3Kragarm.StylePriority.UseFont = false;
            this.ValY3Kragarm.StylePriority.UseTextAlignment = false;
            // 
            // ValX3Kragarm
            // 
            resources.ApplyResources(this.ValX3Kragarm, "ValX3Kragarm");
            this.ValX3Kragarm.Name = "ValX3Kragarm";
            this.ValX3Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX3Kragarm.StylePriority.UseFont = false;
            this.ValX3Kragarm.StylePriority.UseTextAlignment = false;
            // 
            // ValY3Laenge
            // 
            resources.ApplyResources(this.ValY3Laenge, "ValY3Laenge");
            this.ValY3Laenge.Name = "ValY3Laenge";
            this.ValY3Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY3Laenge.StylePriority.UseFont = false;
            this.ValY3Laenge.StylePriority.UseTextAlignment = false;
            // 
            // ValX3Laenge
            // 
            resources.ApplyResources(this.ValX3Laenge, "ValX3Laenge");
            this.ValX3Laenge.Name = "ValX3Laenge";
            this.ValX3Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX3Laenge.StylePriority.UseFont = false;
            this.ValX3Laenge.StylePriority.UseTextAlignment = false;
            // 
            // lbX3Laenge
            // 
            resources.ApplyResources(this.lbX3Laenge, "lbX3Laenge");
            this.lbX3Laenge.Name = "lbX3Laenge";
            this.lbX3Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX3Laenge.StylePriority.UseFont = false;
            // 
            // lbY3Laenge
            // 
            resources.ApplyResources(this.lbY3Laenge, "lbY3Laenge");
            this.lbY3Laenge.Name = "lbY3Laenge";
            this.lbY3Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY3Laenge.StylePriority.UseFont = false;
            // 
            // lbX3Kragarm
            // 
            resources.ApplyResources(this.lbX3Kragarm, "lbX3Kragarm");
            this.lbX3Kragarm.Name = "lbX3Kragarm";
            this.lbX3Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX3Kragarm.StylePriority.UseFont = false;
            // 
            // subBandSysOuterEdge
            // 
            this.subBandSysOuterEdge.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ValY4Kragarm,
            this.lbY4Kragarm,
            this.lbX4Kragarm,
            this.lbY4Laenge,
            this.lbX4Laenge,
            this.ValX4Laenge,
            this.ValY4Laenge,
            this.ValX4Kragarm});
            resources.ApplyResources(this.subBandSysOuterEdge, "subBandSysOuterEdge");
            this.subBandSysOuterEdge.KeepTogether = true;
            this.subBandSysOuterEdge.Name = "subBandSysOuterEdge";
            // 
            // ValY4Kragarm
            // 
            resources.ApplyResources(this.ValY4Kragarm, "ValY4Kragarm");
            this.ValY4Kragarm.Name = "ValY4Kragarm";
            this.ValY4Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY4Kragarm.StylePriority.UseFont = false;
            this.ValY4Kragarm.StylePriority.UseTextAlignment = false;
            // 
            // lbY4Kragarm
            // 
            resources.ApplyResources(this.lbY4Kragarm, "lbY4Kragarm");
            this.lbY4Kragarm.Name = "lbY4Kragarm";
            this.lbY4Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY4Kragarm.StylePriority.UseFont = false;
            // 
            // lbX4Kragarm
            // 
            resources.ApplyResources(this.lbX4Kragarm, "lbX4Kragarm");
            this.lbX4Kragarm.Name = "lbX4Kragarm";
            this.lbX4Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX4Kragarm.StylePriority.UseFont = false;
            // 
            // lbY4Laenge
            // 
            resources.ApplyResources(this.lbY4Laenge, "lbY4Laenge");
            this.lbY4Laenge.Name = "lbY4Laenge";
            this.lbY4Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY4Laenge.StylePriority.UseFont = false;
            // 
            // lbX4Laenge
            // 
            resources.ApplyResources(this.lbX4Laenge, "lbX4Laenge");
            this.lbX4Laenge.Name = "lbX4Laenge";
            this.lbX4Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX4Laenge.StylePriority.UseFont = false;
            // 
            // ValX4Laenge
            // 
            resources.ApplyResources(this.ValX4Laenge, "ValX4Laenge");
            this.ValX4Laenge.Name = "ValX4Laenge";
            this.ValX4Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX4Laenge.StylePriority.UseFont = false;
            this.ValX4Laenge.StylePriority.UseTextAlignment = false;
            // 
            // ValY4Laenge
            // 
            resources.ApplyResources(this.ValY4Laenge, "ValY4Laenge");
            this.ValY4Laenge.Name = "ValY4Laenge";
            this.ValY4Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY4Laenge.StylePriority.UseFont = false;
            this.ValY4Laenge.StylePriority.UseTextAlignment = false;
            // 
            // ValX4Kragarm
            // 
            resources.ApplyResources(this.ValX4Kragarm, "ValX4Kragarm");
            this.ValX4Kragarm.Name = "ValX4Kragarm";
            this.ValX4Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX4Kragarm.StylePriority.UseFont = false;
            this.ValX4Kragarm.StylePriority.UseTextAlignment = false;
            // 
            // subBandSysFree
            // 
            resources.ApplyResources(this.subBandSysFree, "subBandSysFree");
            this.subBandSysFree.KeepTogether = true;
            this.subBandSysFree.Name = "subBandSysFree";
            // 
            // SubBandUeberstand
            // 
            this.SubBandUeberstand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbFreieLr,
            this.ValFreieLr,
            this.lbFreieLl,
            this.ValFreieLl});
            resources.ApplyResources(this.SubBandUeberstand, "SubBandUeberstand");
            this.SubBandUeberstand.Name = "SubBandUeberstand";
            // 
            // lbFreieLr
            // 
            resources.ApplyResources(this.lbFreieLr, "lbFreieLr");
            this.lbFreieLr.Name = "lbFreieLr";
            this.lbFreieLr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFreieLr.StylePriority.UseFont = false;
            // 
            // ValFreieLr
            // 
            resources.ApplyResources(this.ValFreieLr, "ValFreieLr");
            this.ValFreieLr.Name = "ValFreieLr";
            this.ValFreieLr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValFreieLr.StylePriority.UseFont = false;
            this.ValFreieLr.StylePriority.UseTextAlignment = false;
            // 
            // lbFreieLl
            // 
            resources.ApplyResources(this.lbFreieLl, "lbFreieLl");
            this.lbFreieLl.Name = "lbFreieLl";
            this.lbFreieLl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFreieLl.StylePriority.UseFont = false;
            // 
            // ValFreieLl
            // 
            resources.ApplyResources(this.ValFreieLl, "ValFreieLl");
            this.ValFreieLl.Name = "ValFreieLl";
            this.ValFreieLl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValFreieLl.StylePriority.UseFont = false;
            this.ValFreieLl.StylePriority.UseTextAlignment = false;
            // 
            // SubBandGeometrie
            // 
            this.SubBandGeometrie.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbAnbindungslaenge,
            this.ValAnbindungslaenge,
            this.lbhWand,
            this.ValhWand,
            this.ValVersatz,
            this.ValHBalkon,
            this.lbVersatz,
            this.lbHBalkon,
            this.lbhDecke,
            this.ValhDecke,
            this.lbAnschlussart,
            this.ValAnschlussart});
            resources.ApplyResources(this.SubBandGeometrie, "SubBandGeometrie");
            this.SubBandGeometrie.Name = "SubBandGeometrie";
            // 
            // lbAnbindungslaenge
            // 
            resources.ApplyResources(this.lbAnbindungslaenge, "lbAnbindungslaenge");
            this.lbAnbindungslaenge.Name = "lbAnbindungslaenge";
            this.lbAnbindungslaenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAnbindungslaenge.StylePriority.UseFont = false;
            // 
            // ValAnbindungslaenge
            // 
            resources.ApplyResources(this.ValAnbindungslaenge, "ValAnbindungslaenge");
            this.ValAnbindungslaenge.Name = "ValAnbindungslaenge";
            this.ValAnbindungslaenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValAnbindungslaenge.StylePriority.UseFont = false;
            this.ValAnbindungslaenge.StylePriority.UseTextAlignment = false;
            // 
            // lbhWand
            // 
            this.lbhWand.CanGrow = false;
            resources.ApplyResources(this.lbhWand, "lbhWand");
            this.lbhWand.Name = "lbhWand";
            this.lbhWand.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbhWand.StylePriority.UseFont = false;
            // 
            // ValhWand
            // 
            this.ValhWand.CanGrow = false;
            resources.ApplyResources(this.ValhWand, "ValhWand");
            this.ValhWand.Name = "ValhWand";
            this.ValhWand.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValhWand.StylePriority.UseFont = false;
            this.ValhWand.StylePriority.UseTextAlignment = false;
            // 
            // ValVersatz
            // 
            this.ValVersatz.CanGrow = false;
            resources.ApplyResources(this.ValVersatz, "ValVersatz");
            this.ValVersatz.Name = "ValVersatz";
            this.ValVersatz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValVersatz.StylePriority.UseFont = false;
            this.ValVersatz.StylePriority.UseTextAlignment = false;
            // 
            // ValHBalkon
            // 
            this.ValHBalkon.CanGrow = false;
            resources.ApplyResources(this.ValHBalkon, "ValHBalkon");
            this.ValHBalkon.Name = "ValHBalkon";
            this.ValHBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValHBalkon.StylePriority.UseFont = false;
            this.ValHBalkon.StylePriority.UseTextAlignment = false;
            // 
            // lbVersatz
            // 
            this.lbVersatz.CanGrow = false;
            resources.ApplyResources(this.lbVersatz, "lbVersatz");
            this.lbVersatz.Name = "lbVersatz";
            this.lbVersatz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbVersatz.StylePriority.UseFont = false;
            // 
            // lbHBalkon
            // 
            this.lbHBalkon.CanGrow = false;
            resources.ApplyResources(this.lbHBalkon, "lbHBalkon");
            this.lbHBalkon.Name = "lbHBalkon";
            this.lbHBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbHBalkon.StylePriority.UseFont = false;
            // 
            // lbhDecke
            // 
            resources.ApplyResources(this.lbhDecke, "lbhDecke");
            this.lbhDecke.Name = "lbhDecke";
            this.lbhDecke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbhDecke.StylePriority.UseFont = false;
            // 
            // ValhDecke
            // 
            resources.ApplyResources(this.ValhDecke, "ValhDecke");
            this.ValhDecke.Name = "ValhDecke";
            this.ValhDecke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValhDecke.StylePriority.UseFont = false;
            this.ValhDecke.StylePriority.UseTextAlignment = false;
            // 
            // lbAnschlussart
            // 
            resources.ApplyResources(this.lbAnschlussart, "lbAnschlussart");
            this.lbAnschlussart.Name = "lbAnschlussart";
            this.lbAnschlussart.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAnschlussart.StylePriority.UseFont = false;
            // 
            // ValAnschlussart
            // 
            resources.ApplyResources(this.ValAnschlussart, "ValAnschlussart");
            this.ValAnschlussart.Name = "ValAnschlussart";
            this.ValAnschlussart.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValAnschlussart.StylePriority.UseFont = false;
            this.ValAnschlussart.StylePriority.UseTextAlignment = false;
            // 
            // SubBand2
            // 
            resources.ApplyResources(this.SubBand2, "SubBand2");
            this.SubBand2.Name = "SubBand2";
            // 
            // SubBandBelastung
            // 
            this.SubBandBelastung.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel17,
            this.xrLabel18,
            this.xrLabel19,
            this.xrLabel20,
            this.ValGammaG3,
            this.ValGammaQ2,
            this.ValGammaG2,
            this.ValGammaQ,
            this.ValGammaG,
            this.xrLabel2,
            this.xrLabel15,
            this.xrLabel5,
            this.xrLabel10,
            this.xrLabel6,
            this.xrLabel4,
            this.lbZusatzlasten,
            this.lbRandlasten,
            this.lbFlaechenlasten,
            this.lbRandmoment,
            this.ValRandmoment,
            this.lbGelaender,
            this.ValGelaender,
            this.lbNutzlast,
            this.ValNutzlast,
            this.lbAusbaulast,
            this.ValAusbaulast,
            this.lbBelastung,
            this.lbEigengewicht,
            this.ValEigengewicht});
            resources.ApplyResources(this.SubBandBelastung, "SubBandBelastung");
            this.SubBandBelastung.KeepTogether = true;
            this.SubBandBelastung.Name = "SubBandBelastung";
            // 
            // xrLabel17
            // 
            resources.ApplyResources(this.xrLabel17, "xrLabel17");
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel17.StylePriority.UseFont = false;
            // 
            // xrLabel18
            // 
            resources.ApplyResources(this.xrLabel18, "xrLabel18");
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel18.StylePriority.UseFont = false;
            // 
            // xrLabel19
            // 
            resources.ApplyResources(this.xrLabel19, "xrLabel19");
            this.xrLabel19.Name = "xrLabel19";
            this.xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel19.StylePriority.UseFont = false;
            // 
            // xrLabel20
            // 
            resources.ApplyResources(this.xrLabel20, "xrLabel20");
            this.xrLabel20.Name = "xrLabel20";
            this.xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel20.StylePriority.UseFont = false;
            // 
            // ValGammaG3
            // 
            resources.ApplyResources(this.ValGammaG3, "ValGammaG3");
            this.ValGammaG3.Name = "ValGammaG3";
            this.ValGammaG3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaG3.StylePriority.UseFont = false;
            this.ValGammaG3.StylePriority.UseTextAlignment = false;
            // 
            // ValGammaQ2
            // 
            resources.ApplyResources(this.ValGammaQ2, "ValGammaQ2");
            this.ValGammaQ2.Name = "ValGammaQ2";
            this.ValGammaQ2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaQ2.StylePriority.UseFont = false;
            this.ValGammaQ2.StylePriority.UseTextAlignment = false;
            // 
            // ValGammaG2
            // 
            resources.ApplyResources(this.ValGammaG2, "ValGammaG2");
            this.ValGammaG2.Name = "ValGammaG2";
            this.ValGammaG2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaG2.StylePriority.UseFont = false;
            this.ValGammaG2.StylePriority.UseTextAlignment = false;
            // 
            // ValGammaQ
            // 
            resources.ApplyResources(this.ValGammaQ, "ValGammaQ");
            this.ValGammaQ.Name = "ValGammaQ";
            this.ValGammaQ.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaQ.StylePriority.UseFont = false;
            this.ValGammaQ.StylePriority.UseTextAlignment = false;
            // 
            // ValGammaG
            // 
            resources.ApplyResources(this.ValGammaG, "ValGammaG");
            this.ValGammaG.Name = "ValGammaG";
            this.ValGammaG.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaG.StylePriority.UseFont = false;
            this.ValGammaG.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel2
            // 
            resources.ApplyResources(this.xrLabel2, "xrLabel2");
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.StylePriority.UseFont = false;
            // 
            // xrLabel15
            // 
            resources.ApplyResources(this.xrLabel15, "xrLabel15");
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel15.StylePriority.UseFont = false;
            // 
            // xrLabel5
            // 
            resources.ApplyResources(this.xrLabel5, "xrLabel5");
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel5.StylePriority.UseFont = false;
            // 
            // xrLabel10
            // 
            resources.ApplyResources(this.xrLabel10, "xrLabel10");
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel10.StylePriority.UseFont = false;
            // 
            // xrLabel6
            // 
            resources.ApplyResources(this.xrLabel6, "xrLabel6");
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel6.StylePriority.UseFont = false;
            // 
            // xrLabel4
            // 
            resources.ApplyResources(this.xrLabel4, "xrLabel4");
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel4.StylePriority.UseFont = false;
            // 
            // lbZusatzlasten
            // 
            resources.ApplyResources(this.lbZusatzlasten, "lbZusatzlasten");
            this.lbZusatzlasten.Name = "lbZusatzlasten";
            this.lbZusatzlasten.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbZusatzlasten.StylePriority.UseFont = false;
            // 
            // lbRandlasten
            // 
            resources.ApplyResources(this.lbRandlasten, "lbRandlasten");
            this.lbRandlasten.Name = "lbRandlasten";
            this.lbRandlasten.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbRandlasten.StylePriority.UseFont = false;
            // 
            // lbFlaechenlasten
            // 
            resources.ApplyResources(this.lbFlaechenlasten, "lbFlaechenlasten");
            this.lbFlaechenlasten.Name = "lbFlaechenlasten";
            this.lbFlaechenlasten.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFlaechenlasten.StylePriority.UseFont = false;
            // 
            // lbRandmoment
            // 
            resources.ApplyResources(this.lbRandmoment, "lbRandmoment");
            this.lbRandmoment.Name = "lbRandmoment";
            this.lbRandmoment.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbRandmoment.StylePriority.UseFont = false;
            // 
            // ValRandmoment
            // 
            resources.ApplyResources(this.ValRandmoment, "ValRandmoment");
            this.ValRandmoment.Multiline = true;
            this.ValRandmoment.Name = "ValRandmoment";
            this.ValRandmoment.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValRandmoment.StylePriority.UseFont = false;
            this.ValRandmoment.StylePriority.UseTextAlignment = false;
            // 
            // lbGelaender
            // 
            resources.ApplyResources(this.lbGelaender, "lbGelaender");
            this.lbGelaender.Name = "lbGelaender";
            this.lbGelaender.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbGelaender.StylePriority.UseFont = false;
            // 
            // ValGelaender
            // 
            resources.ApplyResources(this.ValGelaender, "ValGelaender");
            this.ValGelaender.Name = "ValGelaender";
            this.ValGelaender.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGelaender.StylePriority.UseFont = false;
            this.ValGelaender.StylePriority.UseTextAlignment = false;
            // 
            // lbNutzlast
            // 
            resources.ApplyResources(this.lbNutzlast, "lbNutzlast");
            this.lbNutzlast.Name = "lbNutzlast";
            this.lbNutzlast.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbNutzlast.StylePriority.UseFont = false;
            // 
            // ValNutzlast
            // 
            resources.ApplyResources(this.ValNutzlast, "ValNutzlast");
            this.ValNutzlast.Name = "ValNutzlast";
            this.ValNutzlast.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValNutzlast.StylePriority.UseFont = false;
            this.ValNutzlast.StylePriority.UseTextAlignment = false;
            // 
            // lbAusbaulast
            // 
            resources.ApplyResources(this.lbAusbaulast, "lbAusbaulast");
            this.lbAusbaulast.Name = "lbAusbaulast";
            this.lbAusbaulast.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAusbaulast.StylePriority.UseFont = false;
            // 
            // ValAusbaulast
            // 
            resources.ApplyResources(this.ValAusbaulast, "ValAusbaulast");
            this.ValAusbaulast.Name = "ValAusbaulast";
            this.ValAusbaulast.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValAusbaulast.StylePriority.UseFont = false;
            this.ValAusbaulast.StylePriority.UseTextAlignment = false;
            // 
            // lbBelastung
            // 
            resources.ApplyResources(this.lbBelastung, "lbBelastung");
            this.lbBelastung.Name = "lbBelastung";
            this.lbBelastung.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBelastung.StylePriority.UseBackColor = false;
            this.lbBelastung.StylePriority.UseFont = false;
            // 
            // lbEigengewicht
            // 
            resources.ApplyResources(this.lbEigengewicht, "lbEigengewicht");
            this.lbEigengewicht.Name = "lbEigengewicht";
            this.lbEigengewicht.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbEigengewicht.StylePriority.UseFont = false;
            // 
            // ValEigengewicht
            // 
            resources.ApplyResources(this.ValEigengewicht, "ValEigengewicht");
            this.ValEigengewicht.Name = "ValEigengewicht";
            this.ValEigengewicht.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValEigengewicht.StylePriority.UseFont = false;
            this.ValEigengewicht.StylePriority.UseTextAlignment = false;
            // 
            // SubBandBeiwerte
            // 
            this.SubBandBeiwerte.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel11,
            this.xrLabel12,
            this.ValPsi2,
            this.lbBeiwerte});
            resources.ApplyResources(this.SubBandBeiwerte, "SubBandBeiwerte");
            this.SubBandBeiwerte.KeepTogether = true;
            this.SubBandBeiwerte.Name = "SubBandBeiwerte";
            // 
            // xrLabel11
            // 
            resources.ApplyResources(this.xrLabel11, "xrLabel11");
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel11.StylePriority.UseFont = false;
            // 
            // xrLabel12
            // 
            resources.ApplyResources(this.xrLabel12, "xrLabel12");
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel12.StylePriority.UseFont = false;
            // 
            // ValPsi2
            // 
            resources.ApplyResources(this.ValPsi2, "ValPsi2");
            this.ValPsi2.Name = "ValPsi2";
            this.ValPsi2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValPsi2.StylePriority.UseFont = false;
            this.ValPsi2.StylePriority.UseTextAlignment = false;
            // 
            // lbBeiwerte
            // 
            resources.ApplyResources(this.lbBeiwerte, "lbBeiwerte");
            this.lbBeiwerte.Name = "lbBeiwerte";
            this.lbBeiwerte.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBeiwerte.StylePriority.UseBackColor = false;
            this.lbBeiwerte.StylePriority.UseFont = false;
            // 
            // SubBandElemente
            // 
            this.SubBandElemente.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbMesh,
            this.lbErgebnisse});
            resources.ApplyResources(this.SubBandElemente, "SubBandElemente");
            this.SubBandElemente.KeepTogether = true;
            this.SubBandElemente.Name = "SubBandElemente";
            // 
            // lbMesh
            // 
            resources.ApplyResources(this.lbMesh, "lbMesh");
            this.lbMesh.Name = "lbMesh";
            this.lbMesh.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbMesh.StylePriority.UseFont = false;
            // 
            // lbErgebnisse
            // 
            resources.ApplyResources(this.lbErgebnisse, "lbErgebnisse");
            this.lbErgebnisse.Name = "lbErgebnisse";
            this.lbErgebnisse.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbErgebnisse.StylePriority.UseBackColor = false;
            this.lbErgebnisse.StylePriority.UseFont = false;
            // 
            // SubBand_uzG
            // 
            this.SubBand_uzG.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.uz_g_Grafik,
            this.lb_uz_g});
            resources.ApplyResources(this.SubBand_uzG, "SubBand_uzG");
            this.SubBand_uzG.KeepTogether = true;
            this.SubBand_uzG.Name = "SubBand_uzG";
            // 
            // uz_g_Grafik
            // 
            resources.ApplyResources(this.uz_g_Grafik, "uz_g_Grafik");
            this.uz_g_Grafik.Name = "uz_g_Grafik";
            this.uz_g_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.uz_g_Grafik_BeforePrint);
            // 
            // lb_uz_g
            // 
            resources.ApplyResources(this.lb_uz_g, "lb_uz_g");
            this.lb_uz_g.Name = "lb_uz_g";
            this.lb_uz_g.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_uz_g.StylePriority.UseFont = false;
            // 
            // SubBand_uzQ
            // 
            this.SubBand_uzQ.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.uz_q_Grafik,
            this.lb_uz_q});
            resources.ApplyResources(this.SubBand_uzQ, "SubBand_uzQ");
            this.SubBand_uzQ.KeepTogether = true;
            this.SubBand_uzQ.Name = "SubBand_uzQ";
            // 
            // uz_q_Grafik
            // 
            resources.ApplyResources(this.uz_q_Grafik, "uz_q_Grafik");
            this.uz_q_Grafik.Name = "uz_q_Grafik";
            this.uz_q_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.uz_q_Grafik_BeforePrint);
            // 
            // lb_uz_q
            // 
            resources.ApplyResources(this.lb_uz_q, "lb_uz_q");
            this.lb_uz_q.Name = "lb_uz_q";
            this.lb_uz_q.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_uz_q.StylePriority.UseFont = false;
            // 
            // SubBand_uzGZG
            // 
            this.SubBand_uzGZG.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.uz_GZG_Grafik,
            this.lb_uz_GZG});
            resources.ApplyResources(this.SubBand_uzGZG, "SubBand_uzGZG");
            this.SubBand_uzGZG.KeepTogether = true;
            this.SubBand_uzGZG.Name = "SubBand_uzGZG";
            // 
            // uz_GZG_Grafik
            // 
            resources.ApplyResources(this.uz_GZG_Grafik, "uz_GZG_Grafik");
            this.uz_GZG_Grafik.Name = "uz_GZG_Grafik";
            this.uz_GZG_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.uz_gzg_Grafik_BeforePrint);
            // 
            // lb_uz_GZG
            // 
            resources.ApplyResources(this.lb_uz_GZG, "lb_uz_GZG");
            this.lb_uz_GZG.Name = "lb_uz_GZG";
            this.lb_uz_GZG.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_uz_GZG.StylePriority.UseFont = false;
            // 
            // SubBand_vz_g
            // 
            this.SubBand_vz_g.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.vz_g_Grafik,
            this.lb_vz_g});
            resources.ApplyResources(this.SubBand_vz_g, "SubBand_vz_g");
            this.SubBand_vz_g.KeepTogether = true;
            this.SubBand_vz_g.Name = "SubBand_vz_g";
            // 
            // vz_g_Grafik
            // 
            resources.ApplyResources(this.vz_g_Grafik, "vz_g_Grafik");
            this.vz_g_Grafik.Name = "vz_g_Grafik";
            this.vz_g_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.vz_g_Grafik_BeforePrint);
            // 
            // lb_vz_g
            // 
            resources.ApplyResources(this.lb_vz_g, "lb_vz_g");
            this.lb_vz_g.Name = "lb_vz_g";
            this.lb_vz_g.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_vz_g.StylePriority.UseFont = false;
            // 
            // SubBand_vz_q
            // 
            this.SubBand_vz_q.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.vz_q_Grafik,
            this.lb_vz_q});
            resources.ApplyResources(this.SubBand_vz_q, "SubBand_vz_q");
            this.SubBand_vz_q.KeepTogether = true;
            this.SubBand_vz_q.Name = "SubBand_vz_q";
            // 
            // vz_q_Grafik
            // 
            resources.ApplyResources(this.vz_q_Grafik, "vz_q_Grafik");
            this.vz_q_Grafik.Name = "vz_q_Grafik";
            this.vz_q_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.vz_q_Grafik_BeforePrint);
            // 
            // lb_vz_q
            // 
            resources.ApplyResources(this.lb_vz_q, "lb_vz_q");
            this.lb_vz_q.Name = "lb_vz_q";
            this.lb_vz_q.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_vz_q.StylePriority.UseFont = false;
            // 
            // SubBand_vz_gzt
            // 
            this.SubBand_vz_gzt.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.vz_gzt_Grafik,
            this.lb_vz_gzt});
            resources.ApplyResources(this.SubBand_vz_gzt, "SubBand_vz_gzt");
            this.SubBand_vz_gzt.KeepTogether = true;
            this.SubBand_vz_gzt.Name = "SubBand_vz_gzt";
            // 
            // vz_gzt_Grafik
            // 
            resources.ApplyResources(this.vz_gzt_Grafik, "vz_gzt_Grafik");
            this.vz_gzt_Grafik.Name = "vz_gzt_Grafik";
            this.vz_gzt_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.vz_gzt_Grafik_BeforePrint);
            // 
            // lb_vz_gzt
            // 
            resources.ApplyResources(this.lb_vz_gzt, "lb_vz_gzt");
            this.lb_vz_gzt.Name = "lb_vz_gzt";
            this.lb_vz_gzt.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_vz_gzt.StylePriority.UseFont = false;
            // 
            // SubBand_m_g
            // 
            this.SubBand_m_g.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_m_g,
            this.m_g_Grafik});
            resources.ApplyResources(this.SubBand_m_g, "SubBand_m_g");
            this.SubBand_m_g.Name = "SubBand_m_g";
            this.SubBand_m_g.StylePriority.UseFont = false;
            // 
            // lb_m_g
            // 
            resources.ApplyResources(this.lb_m_g, "lb_m_g");
            this.lb_m_g.Name = "lb_m_g";
            this.lb_m_g.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_m_g.StylePriority.UseFont = false;
            // 
            // m_g_Grafik
            // 
            resources.ApplyResources(this.m_g_Grafik, "m_g_Grafik");
            this.m_g_Grafik.Name = "m_g_Grafik";
            this.m_g_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.m_g_Grafik_BeforePrint);
            // 
            // SubBand1
            // 
            this.SubBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_m_q,
            this.m_q_Grafik});
            resources.ApplyResources(this.SubBand1, "SubBand1");
            this.SubBand1.Name = "SubBand1";
            this.SubBand1.StylePriority.UseFont = false;
            // 
            // lb_m_q
            // 
            resources.ApplyResources(this.lb_m_q, "lb_m_q");
            this.lb_m_q.Name = "lb_m_q";
            this.lb_m_q.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_m_q.StylePriority.UseFont = false;
            // 
            // m_q_Grafik
            // 
            resources.ApplyResources(this.m_q_Grafik, "m_q_Grafik");
            this.m_q_Grafik.Name = "m_q_Grafik";
            this.m_q_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.m_q_Grafik_BeforePrint);
            // 
            // SubBand3
            // 
            this.SubBand3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_m_gzg,
            this.m_gzg_Grafik});
            resources.ApplyResources(this.SubBand3, "SubBand3");
            this.SubBand3.Name = "SubBand3";
            this.SubBand3.StylePriority.UseFont = false;
            // 
            // lb_m_gzg
            // 
            resources.ApplyResources(this.lb_m_gzg, "lb_m_gzg");
            this.lb_m_gzg.Name = "lb_m_gzg";
            this.lb_m_gzg.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_m_gzg.StylePriority.UseFont = false;
            // 
            // m_gzg_Grafik
            // 
            resources.ApplyResources(this.m_gzg_Grafik, "m_gzg_Grafik");
            this.m_gzg_Grafik.Name = "m_gzg_Grafik";
            this.m_gzg_Grafik.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.m_gzg_Grafik_BeforePrint);
            // 
            // SubBandHinweise
            // 
            this.SubBandHinweise.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbHinweise,
            this.lbHinweis});
            resources.ApplyResources(this.SubBandHinweise, "SubBandHinweise");
            this.SubBandHinweise.Name = "SubBandHinweise";
            // 
            // lbHinweise
            // 
            resources.ApplyResources(this.lbHinweise, "lbHinweise");
            this.lbHinweise.Name = "lbHinweise";
            this.lbHinweise.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbHinweise.StylePriority.UseBackColor = false;
            this.lbHinweise.StylePriority.UseFont = false;
            // 
            // lbHinweis
            // 
            resources.ApplyResources(this.lbHinweis, "lbHinweis");
            this.lbHinweis.Name = "lbHinweis";
            this.lbHinweis.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbHinweis.StylePriority.UseFont = false;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ValVersionsnummer,
            this.xrPageInfo1,
            this.xrLine2});
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.StylePriority.UseFont = false;
            this.PageFooter.StylePriority.UseTextAlignment = false;
            // 
            // ValVersionsnummer
            // 
            resources.ApplyResources(this.ValVersionsnummer, "ValVersionsnummer");
            this.ValVersionsnummer.Name = "ValVersionsnummer";
            this.ValVersionsnummer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            // 
            // xrPageInfo1
            // 
            resources.ApplyResources(this.xrPageInfo1, "xrPageInfo1");
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            // 
            // xrLine2
            // 
            resources.ApplyResources(this.xrLine2, "xrLine2");
            this.xrLine2.LineWidth = 3;
            this.xrLine2.Name = "xrLine2";
            // 
            // XtraReport1
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailSystem,
            this.TopMargin,
            this.BottomMargin,
            this.GroupHeader1,
            this.PageFooter});
            resources.ApplyResources(this, "$this");
            this.Version = "17.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand DetailSystem;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox imageLogoPelteNex;
        private DevExpress.XtraReports.UI.XRLabel lbProjekt;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lbPlaner;
        private DevExpress.XtraReports.UI.XRLabel lbPosition;
        private DevExpress.XtraReports.UI.XRLabel lbBauteil;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.SubBand subBandSystem;
        private DevExpress.XtraReports.UI.XRPictureBox SystemGrafik;
        private DevExpress.XtraReports.UI.XRLabel lbHBalkon;

        private DevExpress.XtraReports.UI.SubBand subBandSysLever;
        private DevExpress.XtraReports.UI.SubBand subBandSysLoggia;
        private DevExpress.XtraReports.UI.SubBand subBandSysInnerEdge;
        private DevExpress.XtraReports.UI.SubBand subBandSysOuterEdge;
        private DevExpress.XtraReports.UI.SubBand subBandSysFree;
        private DevExpress.XtraReports.UI.XRLabel ValHBalkon;
        private DevExpress.XtraReports.UI.XRLabel lbX1Laenge;
        private DevExpress.XtraReports.UI.XRLabel lbY1Laenge;
        private DevExpress.XtraReports.UI.XRLabel ValX1Laenge;
        private DevExpress.XtraReports.UI.XRLabel ValY1Laenge;
        private DevExpress.XtraReports.UI.XRLabel lbVersatz;
        private DevExpress.XtraReports.UI.XRLabel ValVersatz;
        private DevExpress.XtraReports.UI.SubBand SubBandAllgemein;
        private DevExpress.XtraReports.UI.XRLabel lbAllgemein;
        private DevExpress.XtraReports.UI.XRLabel lbBetondeckung;
        private DevExpress.XtraReports.UI.XRLabel ValCvBalkon;
        private DevExpress.XtraReports.UI.XRLabel lbBrandschutz;
        private DevExpress.XtraReports.UI.XRLabel ValBrandschutz;
        private DevExpress.XtraReports.UI.XRLabel lbBetonDecke;
        private DevExpress.XtraReports.UI.XRLabel lbBetonBalkon;
        private DevExpress.XtraReports.UI.XRLabel ValBetonDecke;
        private DevExpress.XtraReports.UI.XRLabel ValBetonBalkon;
        private DevExpress.XtraReports.UI.XRLabel lbX2Laenge;
        private DevExpress.XtraReports.UI.XRLabel lbY2Laenge;
        private DevExpress.XtraReports.UI.XRLabel ValX2Laenge;
        private DevExpress.XtraReports.UI.XRLabel ValY2Laenge;
        private DevExpress.XtraReports.UI.SubBand SubBandBelastung;
        private DevExpress.XtraReports.UI.XRLabel lbY2Kragarm;
        private DevExpress.XtraReports.UI.XRLabel ValY2Kragarm;
        private DevExpress.XtraReports.UI.XRLabel lbY3Kragarm;
        private DevExpress.XtraReports.UI.XRLabel ValY3Kragarm;
        private DevExpress.XtraReports.UI.XRLabel ValX3Kragarm;
        private DevExpress.XtraReports.UI.XRLabel ValY3Laenge;
        private DevExpress.XtraReports.UI.XRLabel ValX3Laenge;
        private DevExpress.XtraReports.UI.XRLabel lbX3Laenge;
        private DevExpress.XtraReports.UI.XRLabel lbY3Laenge;
        private DevExpress.XtraReports.UI.XRLabel lbX3Kragarm;
        private DevExpress.XtraReports.UI.XRLabel ValY4Kragarm;
        private DevExpress.XtraReports.UI.XRLabel lbY4Kragarm;
        private DevExpress.XtraReports.UI.XRLabel lbX4Kragarm;
        private DevExpress.XtraReports.UI.XRLabel lbY4Laenge;
        private DevExpress.XtraReports.UI.XRLabel lbX4Laenge;
        private DevExpress.XtraReports.UI.XRLabel ValX4Laenge;
        private DevExpress.XtraReports.UI.XRLabel ValY4Laenge;
        private DevExpress.XtraReports.UI.XRLabel ValX4Kragarm;
        private DevExpress.XtraReports.UI.XRLabel lbRandmoment;
        private DevExpress.XtraReports.UI.XRLabel ValRandmoment;
        private DevExpress.XtraReports.UI.XRLabel lbGelaender;
        private DevExpress.XtraReports.UI.XRLabel ValGelaender;
        private DevExpress.XtraReports.UI.XRLabel lbNutzlast;
        private DevExpress.XtraReports.UI.XRLabel ValNutzlast;
        private DevExpress.XtraReports.UI.XRLabel lbAusbaulast;
        private DevExpress.XtraReports.UI.XRLabel ValAusbaulast;
        private DevExpress.XtraReports.UI.XRLabel lbBelastung;
        private DevExpress.XtraReports.UI.XRLabel lbEigengewicht;
        private DevExpress.XtraReports.UI.XRLabel ValEigengewicht;
        private DevExpress.XtraReports.UI.SubBand SubBandBeiwerte;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel lbBeiwerte;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel ValPsi2;
        private DevExpress.XtraReports.UI.XRLabel ValGammaQ;
        private DevExpress.XtraReports.UI.XRLabel ValGammaG;
        private DevExpress.XtraReports.UI.XRLabel ValPlaner;
        private DevExpress.XtraReports.UI.XRLabel ValPosition;
        private DevExpress.XtraReports.UI.XRLabel ValBauteil;
        private DevExpress.XtraReports.UI.XRLabel ValProjekt;
        private DevExpress.XtraReports.UI.XRLabel lbBetonfestigkeit;
        private DevExpress.XtraReports.UI.XRLabel lbFlaechenlasten;
        private DevExpress.XtraReports.UI.XRLabel lbRandlasten;
        private DevExpress.XtraReports.UI.XRLabel lbZusatzlasten;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.SubBand SubBandElemente;
        private DevExpress.XtraReports.UI.XRLabel lbMesh;
        private DevExpress.XtraReports.UI.XRLabel lbErgebnisse;
        private DevExpress.XtraReports.UI.SubBand SubBandNorm;

        private DevExpress.XtraReports.UI.XRLabel lbRechtshinweis;
        private DevExpress.XtraReports.UI.XRLabel lbNorm;
        private DevExpress.XtraReports.UI.XRLabel lbBalkonSystem;
        private DevExpress.XtraReports.UI.SubBand SubBand_uzG;
        private DevExpress.XtraReports.UI.XRLabel lb_vz_gzt;
        private DevExpress.XtraReports.UI.XRLabel lb_vz_q;
        private DevExpress.XtraReports.UI.XRLabel lb_vz_g;
        private DevExpress.XtraReports.UI.XRLabel lb_uz_GZG;
        private DevExpress.XtraReports.UI.XRLabel lb_uz_q;
        private DevExpress.XtraReports.UI.XRLabel lb_uz_g;
        private DevExpress.XtraReports.UI.XRPictureBox uz_g_Grafik;
        private DevExpress.XtraReports.UI.SubBand SubBand_uzQ;
        private DevExpress.XtraReports.UI.SubBand SubBand_uzGZG;
        private DevExpress.XtraReports.UI.SubBand SubBand_vz_g;
        private DevExpress.XtraReports.UI.SubBand SubBand_vz_q;
        private DevExpress.XtraReports.UI.XRPictureBox uz_q_Grafik;
        private DevExpress.XtraReports.UI.XRPictureBox uz_GZG_Grafik;
        private DevExpress.XtraReports.UI.XRPictureBox vz_g_Grafik;
        private DevExpress.XtraReports.UI.XRPictureBox vz_q_Grafik;
        private DevExpress.XtraReports.UI.SubBand SubBand_vz_gzt;
        private DevExpress.XtraReports.UI.XRPictureBox vz_gzt_Grafik;
        private DevExpress.XtraReports.UI.XRLabel lbFreitext2;
        private DevExpress.XtraReports.UI.XRLabel ValFreitext2;
        private DevExpress.XtraReports.UI.XRLabel lbFreitext1;
        private DevExpress.XtraReports.UI.XRLabel ValFreitext1;
        private DevExpress.XtraReports.UI.XRLabel lbSachbearbeiter;
        private DevExpress.XtraReports.UI.XRLabel ValSachbearbeiter;
        private DevExpress.XtraReports.UI.XRLabel lbProjektNr;
        private DevExpress.XtraReports.UI.XRLabel ValProjektNr;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel ValVersionsnummer;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel lbGeometrie;
        private DevExpress.XtraReports.UI.XRLabel lb2teilig;

        private DevExpress.XtraReports.UI.XRLabel lbCvEckbereich;
        private DevExpress.XtraReports.UI.XRLabel ValCvEcke;
        private DevExpress.XtraReports.UI.SubBand SubBandUeberstand;
        private DevExpress.XtraReports.UI.XRLabel lbFreieLl;
        private DevExpress.XtraReports.UI.XRLabel ValFreieLl;
        private DevExpress.XtraReports.UI.SubBand SubBandGeometrie;
        private DevExpress.XtraReports.UI.SubBand SubBand2;
        private DevExpress.XtraReports.UI.XRLabel lbFreieLr;
        private DevExpress.XtraReports.UI.XRLabel ValFreieLr;
        private DevExpress.XtraReports.UI.XRLabel lbhDecke;
        private DevExpress.XtraReports.UI.XRLabel ValhDecke;
        private DevExpress.XtraReports.UI.XRLabel lbAnschlussart;
        private DevExpress.XtraReports.UI.XRLabel ValAnschlussart;
        private DevExpress.XtraReports.UI.XRLabel lbhWand;
        private DevExpress.XtraReports.UI.XRLabel ValhWand;

        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLabel ValGammaG3;
        private DevExpress.XtraReports.UI.XRLabel ValGammaQ2;
        private DevExpress.XtraReports.UI.XRLabel ValGammaG2;
        private DevExpress.XtraReports.UI.SubBand SubBandHinweise;
        private DevExpress.XtraReports.UI.SubBand SubBand_m_g;
        private DevExpress.XtraReports.UI.XRLabel lbHinweise;
        private DevExpress.XtraReports.UI.XRLabel lbHinweis;
        private DevExpress.XtraReports.UI.XRLabel lbAnbindungslaenge;
        private DevExpress.XtraReports.UI.XRLabel ValAnbindungslaenge;
        private DevExpress.XtraReports.UI.XRLabel lb_m_g;
        private DevExpress.XtraReports.UI.XRPictureBox m_g_Grafik;
        private DevExpress.XtraReports.UI.SubBand SubBand1;
        private DevExpress.XtraReports.UI.XRLabel lb_m_q;
        private DevExpress.XtraReports.UI.XRPictureBox m_q_Grafik;
        private DevExpress.XtraReports.UI.SubBand SubBand3;
        private DevExpress.XtraReports.UI.XRLabel lb_m_gzg;
        private DevExpress.XtraReports.UI.XRPictureBox m_gzg_Grafik;
        private DevExpress.XtraReports.UI.XRLabel lbIsodesign;
        private DevExpress.XtraReports.UI.XRLabel ValDaemmstaerke;
        private DevExpress.XtraReports.UI.XRLabel lbDaemmstaerke;
        private DevExpress.XtraReports.UI.XRLabel Val2teilig;
    }
}
