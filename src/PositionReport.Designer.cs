namespace IsoDesign
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Collections.Generic;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    public partial class PositionReport : DevExpress.XtraReports.UI.XtraReport
    {
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeaderPosition = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.SubBandNorm = new DevExpress.XtraReports.UI.SubBand();
            this.lbNorm = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSystem = new DevExpress.XtraReports.UI.SubBand();
            this.SystemGrafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lbBalkonSystem = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandAllgemein = new DevExpress.XtraReports.UI.SubBand();
            this.Val2teilig = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAllgemein = new DevExpress.XtraReports.UI.XRLabel();
            this.ValBetonBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.ValBetonDecke = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBetonBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBetonDecke = new DevExpress.XtraReports.UI.XRLabel();
            this.ValBrandschutz = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBrandschutz = new DevExpress.XtraReports.UI.XRLabel();
            this.ValCvBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBetondeckung = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBetonfestigkeit = new DevExpress.XtraReports.UI.XRLabel();
            this.lb2teilig = new DevExpress.XtraReports.UI.XRLabel();
            this.ValCvEcke = new DevExpress.XtraReports.UI.XRLabel();
            this.lbCvEckbereich = new DevExpress.XtraReports.UI.XRLabel();
            this.lbDaemmstaerke = new DevExpress.XtraReports.UI.XRLabel();
            this.ValDaemmstaerke = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysLever = new DevExpress.XtraReports.UI.SubBand();
            this.lbGeometrieLever = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY1Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX1Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY1Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX1Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysLoggia = new DevExpress.XtraReports.UI.SubBand();
            this.lbGeometrieLoggia = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY2Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX2Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY2Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX2Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY2Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY2Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysInnerEdge = new DevExpress.XtraReports.UI.SubBand();
            this.lbGeometrieInner = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX3Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY3Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX3Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX3Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY3Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX3Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY3Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY3Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysOuterEdge = new DevExpress.XtraReports.UI.SubBand();
            this.lbGeometrieOuter = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX4Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY4Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.ValX4Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX4Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY4Laenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbX4Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.lbY4Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.ValY4Kragarm = new DevExpress.XtraReports.UI.XRLabel();
            this.subBandSysFree = new DevExpress.XtraReports.UI.SubBand();
            this.lbKO = new DevExpress.XtraReports.UI.XRLabel();
            this.lbGeometrieFree = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandUeberstand = new DevExpress.XtraReports.UI.SubBand();
            this.ValFreieLl = new DevExpress.XtraReports.UI.XRLabel();
            this.lbFreieLl = new DevExpress.XtraReports.UI.XRLabel();
            this.ValFreieLr = new DevExpress.XtraReports.UI.XRLabel();
            this.lbFreieLr = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandGeometrie = new DevExpress.XtraReports.UI.SubBand();
            this.ValhWand = new DevExpress.XtraReports.UI.XRLabel();
            this.lbhWand = new DevExpress.XtraReports.UI.XRLabel();
            this.ValVersatz = new DevExpress.XtraReports.UI.XRLabel();
            this.lbVersatz = new DevExpress.XtraReports.UI.XRLabel();
            this.ValAnschlussart = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAnschlussart = new DevExpress.XtraReports.UI.XRLabel();
            this.ValhDecke = new DevExpress.XtraReports.UI.XRLabel();
            this.lbhDecke = new DevExpress.XtraReports.UI.XRLabel();
            this.lbHBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.ValHBalkon = new DevExpress.XtraReports.UI.XRLabel();
            this.ValAnbindungslaenge = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAnbindungslaenge = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandBelastung = new DevExpress.XtraReports.UI.SubBand();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValPsi2 = new DevExpress.XtraReports.UI.XRLabel();
            this.PanelLoads = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbZusatzlasten = new DevExpress.XtraReports.UI.XRLabel();
            this.ValEigengewicht = new DevExpress.XtraReports.UI.XRLabel();
            this.lbEigengewicht = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBelastung = new DevExpress.XtraReports.UI.XRLabel();
            this.ValAusbaulast = new DevExpress.XtraReports.UI.XRLabel();
            this.lbAusbaulast = new DevExpress.XtraReports.UI.XRLabel();
            this.ValNutzlast = new DevExpress.XtraReports.UI.XRLabel();
            this.lbNutzlast = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGelaender = new DevExpress.XtraReports.UI.XRLabel();
            this.lbGelaender = new DevExpress.XtraReports.UI.XRLabel();
            this.ValRandmoment = new DevExpress.XtraReports.UI.XRLabel();
            this.lbRandmoment = new DevExpress.XtraReports.UI.XRLabel();
            this.lbFlaechenlasten = new DevExpress.XtraReports.UI.XRLabel();
            this.lbRandlasten = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaG = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaQ = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaG2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaQ2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ValGammaG3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandFedern = new DevExpress.XtraReports.UI.SubBand();
            this.lbFedern = new DevExpress.XtraReports.UI.XRLabel();
            this.ValSenkfeder = new DevExpress.XtraReports.UI.XRLabel();
            this.lbSenkfeder = new DevExpress.XtraReports.UI.XRLabel();
            this.lbDrehfeder = new DevExpress.XtraReports.UI.XRLabel();
            this.ValDrehfeder = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandBeiwerte = new DevExpress.XtraReports.UI.SubBand();
            this.lbBeiwerte = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBandElemente = new DevExpress.XtraReports.UI.SubBand();
            this.lbErgebnisse = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand1 = new DevExpress.XtraReports.UI.SubBand();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.SubBand_vz_g = new DevExpress.XtraReports.UI.SubBand();
            this.lb_vz_g = new DevExpress.XtraReports.UI.XRLabel();
            this.vz_g_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBand_vz_q = new DevExpress.XtraReports.UI.SubBand();
            this.lb_vz_q = new DevExpress.XtraReports.UI.XRLabel();
            this.vz_q_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBand_vz_gzt = new DevExpress.XtraReports.UI.SubBand();
            this.lb_vz_gzt = new DevExpress.XtraReports.UI.XRLabel();
            this.vz_gzt_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBand_m_g = new DevExpress.XtraReports.UI.SubBand();
            this.m_g_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_m_g = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_m_q = new DevExpress.XtraReports.UI.SubBand();
            this.m_q_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_m_q = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_m_gzg = new DevExpress.XtraReports.UI.SubBand();
            this.m_gzg_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lb_m_gzt = new DevExpress.XtraReports.UI.XRLabel();
            this.SubBand_uzG = new DevExpress.XtraReports.UI.SubBand();
            this.lb_uz_g = new DevExpress.XtraReports.UI.XRLabel();
            this.uz_g_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBand_uzGZG = new DevExpress.XtraReports.UI.SubBand();
            this.lb_uz_GZG = new DevExpress.XtraReports.UI.XRLabel();
            this.uz_GZG_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBand_uzQ = new DevExpress.XtraReports.UI.SubBand();
            this.lb_uz_q = new DevExpress.XtraReports.UI.XRLabel();
            this.uz_q_Grafik = new DevExpress.XtraReports.UI.XRPictureBox();
            this.SubBandHinweise = new DevExpress.XtraReports.UI.SubBand();
            this.lbRechtshinweis = new DevExpress.XtraReports.UI.XRLabel();
            this.lbHinweise = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lbProjekt = new DevExpress.XtraReports.UI.XRLabel();
            this.lbBauteil = new DevExpress.XtraReports.UI.XRLabel();
            this.lbPosition = new DevExpress.XtraReports.UI.XRLabel();
            this.lbProjektNr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.lbVZEHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.lbIsoElemente = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 254F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 100F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 305F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeaderPosition
            // 
            this.GroupHeaderPosition.Dpi = 254F;
            this.GroupHeaderPosition.HeightF = 87.3125F;
            this.GroupHeaderPosition.Name = "GroupHeaderPosition";
            this.GroupHeaderPosition.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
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
            this.SubBandBelastung,
            this.SubBandFedern,
            this.SubBandBeiwerte,
            this.SubBandElemente,
            this.SubBand1,
            this.SubBand_vz_g,
            this.SubBand_vz_q,
            this.SubBand_vz_gzt,
            this.SubBand_m_g,
            this.SubBand_m_q,
            this.SubBand_m_gzg,
            this.SubBand_uzG,
            this.SubBand_uzGZG,
            this.SubBand_uzQ,
            this.SubBandHinweise});
            // 
            // SubBandNorm
            // 
            this.SubBandNorm.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbNorm});
            this.SubBandNorm.Dpi = 254F;
            this.SubBandNorm.HeightF = 50.8F;
            this.SubBandNorm.KeepTogether = true;
            this.SubBandNorm.Name = "SubBandNorm";
            // 
            // lbNorm
            // 
            this.lbNorm.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.lbNorm.AutoWidth = true;
            this.lbNorm.BackColor = System.Drawing.Color.LightGray;
            this.lbNorm.Dpi = 254F;
            this.lbNorm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbNorm.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbNorm.Name = "lbNorm";
            this.lbNorm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbNorm.SizeF = new System.Drawing.SizeF(1592F, 50.8F);
            this.lbNorm.StylePriority.UseBackColor = false;
            this.lbNorm.StylePriority.UseFont = false;
            this.lbNorm.Text = "lbNorm";
            this.lbNorm.Visible = false;
            // 
            // subBandSystem
            // 
            this.subBandSystem.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.SystemGrafik,
            this.lbBalkonSystem});
            this.subBandSystem.Dpi = 254F;
            this.subBandSystem.HeightF = 521.3173F;
            this.subBandSystem.KeepTogether = true;
            this.subBandSystem.Name = "subBandSystem";
            // 
            // SystemGrafik
            // 
            this.SystemGrafik.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.SystemGrafik.Dpi = 254F;
            this.SystemGrafik.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50.80002F);
            this.SystemGrafik.Name = "SystemGrafik";
            this.SystemGrafik.SizeF = new System.Drawing.SizeF(1592F, 470.5172F);
            // 
            // lbBalkonSystem
            // 
            this.lbBalkonSystem.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.lbBalkonSystem.BackColor = System.Drawing.Color.LightGray;
            this.lbBalkonSystem.Dpi = 254F;
            this.lbBalkonSystem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbBalkonSystem.LocationFloat = new DevExpress.Utils.PointFloat(0.0001263741F, 0F);
            this.lbBalkonSystem.Name = "lbBalkonSystem";
            this.lbBalkonSystem.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBalkonSystem.SizeF = new System.Drawing.SizeF(1592F, 50.8F);
            this.lbBalkonSystem.StylePriority.UseBackColor = false;
            this.lbBalkonSystem.StylePriority.UseFont = false;
            this.lbBalkonSystem.Text = "lbBalkonSystem";
            // 
            // SubBandAllgemein
            // 
            this.SubBandAllgemein.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.Val2teilig,
            this.lbAllgemein,
            this.ValBetonBalkon,
            this.ValBetonDecke,
            this.lbBetonBalkon,
            this.lbBetonDecke,
            this.ValBrandschutz,
            this.lbBrandschutz,
            this.ValCvBalkon,
            this.lbBetondeckung,
            this.lbBetonfestigkeit,
            this.lb2teilig,
            this.ValCvEcke,
            this.lbCvEckbereich,
            this.lbDaemmstaerke,
            this.ValDaemmstaerke});
            this.SubBandAllgemein.Dpi = 254F;
            this.SubBandAllgemein.HeightF = 496.6876F;
            this.SubBandAllgemein.KeepTogether = true;
            this.SubBandAllgemein.Name = "SubBandAllgemein";
            // 
            // Val2teilig
            // 
            this.Val2teilig.Dpi = 254F;
            this.Val2teilig.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Val2teilig.LocationFloat = new DevExpress.Utils.PointFloat(600F, 161.6F);
            this.Val2teilig.Name = "Val2teilig";
            this.Val2teilig.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.Val2teilig.SizeF = new System.Drawing.SizeF(199.9999F, 50.79996F);
            this.Val2teilig.StylePriority.UseFont = false;
            this.Val2teilig.StylePriority.UseTextAlignment = false;
            this.Val2teilig.Text = "Val2teilig";
            this.Val2teilig.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbAllgemein
            // 
            this.lbAllgemein.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.lbAllgemein.BackColor = System.Drawing.Color.LightGray;
            this.lbAllgemein.Dpi = 254F;
            this.lbAllgemein.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbAllgemein.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbAllgemein.Name = "lbAllgemein";
            this.lbAllgemein.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAllgemein.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbAllgemein.StylePriority.UseBackColor = false;
            this.lbAllgemein.StylePriority.UseFont = false;
            this.lbAllgemein.Text = "lbAllgemein";
            // 
            // ValBetonBalkon
            // 
            this.ValBetonBalkon.Dpi = 254F;
            this.ValBetonBalkon.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValBetonBalkon.LocationFloat = new DevExpress.Utils.PointFloat(599.1152F, 330.0001F);
            this.ValBetonBalkon.Name = "ValBetonBalkon";
            this.ValBetonBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValBetonBalkon.SizeF = new System.Drawing.SizeF(200.0001F, 50.79999F);
            this.ValBetonBalkon.StylePriority.UseFont = false;
            this.ValBetonBalkon.StylePriority.UseTextAlignment = false;
            this.ValBetonBalkon.Text = "ValBetonBalkon";
            this.ValBetonBalkon.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValBetonDecke
            // 
            this.ValBetonDecke.Dpi = 254F;
            this.ValBetonDecke.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValBetonDecke.LocationFloat = new DevExpress.Utils.PointFloat(599.1152F, 279.2F);
            this.ValBetonDecke.Name = "ValBetonDecke";
            this.ValBetonDecke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValBetonDecke.SizeF = new System.Drawing.SizeF(200.0001F, 50.79997F);
            this.ValBetonDecke.StylePriority.UseFont = false;
            this.ValBetonDecke.StylePriority.UseTextAlignment = false;
            this.ValBetonDecke.Text = "ValBetonDecke";
            this.ValBetonDecke.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbBetonBalkon
            // 
            this.lbBetonBalkon.Dpi = 254F;
            this.lbBetonBalkon.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbBetonBalkon.LocationFloat = new DevExpress.Utils.PointFloat(50.00002F, 330F);
            this.lbBetonBalkon.Name = "lbBetonBalkon";
            this.lbBetonBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBetonBalkon.SizeF = new System.Drawing.SizeF(349.9999F, 50.80002F);
            this.lbBetonBalkon.StylePriority.UseFont = false;
            this.lbBetonBalkon.Text = "lbBetonBalkon";
            // 
            // lbBetonDecke
            // 
            this.lbBetonDecke.Dpi = 254F;
            this.lbBetonDecke.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbBetonDecke.LocationFloat = new DevExpress.Utils.PointFloat(50F, 279.2F);
            this.lbBetonDecke.Name = "lbBetonDecke";
            this.lbBetonDecke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBetonDecke.SizeF = new System.Drawing.SizeF(350F, 50.79997F);
            this.lbBetonDecke.StylePriority.UseFont = false;
            this.lbBetonDecke.Text = "lbBetonDecke";
            // 
            // ValBrandschutz
            // 
            this.ValBrandschutz.Dpi = 254F;
            this.ValBrandschutz.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValBrandschutz.LocationFloat = new DevExpress.Utils.PointFloat(599.9998F, 110.8F);
            this.ValBrandschutz.Name = "ValBrandschutz";
            this.ValBrandschutz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValBrandschutz.SizeF = new System.Drawing.SizeF(200.0001F, 50.79996F);
            this.ValBrandschutz.StylePriority.UseFont = false;
            this.ValBrandschutz.StylePriority.UseTextAlignment = false;
            this.ValBrandschutz.Text = "ValBrandschutz";
            this.ValBrandschutz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbBrandschutz
            // 
            this.lbBrandschutz.Dpi = 254F;
            this.lbBrandschutz.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbBrandschutz.LocationFloat = new DevExpress.Utils.PointFloat(0F, 110.8F);
            this.lbBrandschutz.Name = "lbBrandschutz";
            this.lbBrandschutz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBrandschutz.SizeF = new System.Drawing.SizeF(599.9998F, 50.79999F);
            this.lbBrandschutz.StylePriority.UseFont = false;
            this.lbBrandschutz.Text = "lbBrandschutz";
            // 
            // ValCvBalkon
            // 
            this.ValCvBalkon.Dpi = 254F;
            this.ValCvBalkon.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValCvBalkon.LocationFloat = new DevExpress.Utils.PointFloat(599.1152F, 395.0875F);
            this.ValCvBalkon.Multiline = true;
            this.ValCvBalkon.Name = "ValCvBalkon";
            this.ValCvBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValCvBalkon.SizeF = new System.Drawing.SizeF(702.7083F, 50.79999F);
            this.ValCvBalkon.StylePriority.UseFont = false;
            this.ValCvBalkon.StylePriority.UseTextAlignment = false;
            this.ValCvBalkon.Text = "ValCvBalkon";
            this.ValCvBalkon.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbBetondeckung
            // 
            this.lbBetondeckung.Dpi = 254F;
            this.lbBetondeckung.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbBetondeckung.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 395.0875F);
            this.lbBetondeckung.Name = "lbBetondeckung";
            this.lbBetondeckung.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBetondeckung.SizeF = new System.Drawing.SizeF(400F, 50.79999F);
            this.lbBetondeckung.StylePriority.UseFont = false;
            this.lbBetondeckung.Text = "lbBetondeckung";
            // 
            // lbBetonfestigkeit
            // 
            this.lbBetonfestigkeit.Dpi = 254F;
            this.lbBetonfestigkeit.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbBetonfestigkeit.LocationFloat = new DevExpress.Utils.PointFloat(0F, 228.4001F);
            this.lbBetonfestigkeit.Name = "lbBetonfestigkeit";
            this.lbBetonfestigkeit.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBetonfestigkeit.SizeF = new System.Drawing.SizeF(400F, 50.8F);
            this.lbBetonfestigkeit.StylePriority.UseFont = false;
            this.lbBetonfestigkeit.Text = "lbBetonfestigkeit";
            // 
            // lb2teilig
            // 
            this.lb2teilig.Dpi = 254F;
            this.lb2teilig.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lb2teilig.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 161.6F);
            this.lb2teilig.Name = "lb2teilig";
            this.lb2teilig.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb2teilig.SizeF = new System.Drawing.SizeF(599.9995F, 50.79999F);
            this.lb2teilig.StylePriority.UseFont = false;
            this.lb2teilig.Text = "lb2teilig";
            // 
            // ValCvEcke
            // 
            this.ValCvEcke.Dpi = 254F;
            this.ValCvEcke.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValCvEcke.LocationFloat = new DevExpress.Utils.PointFloat(599.1152F, 445.8875F);
            this.ValCvEcke.Name = "ValCvEcke";
            this.ValCvEcke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValCvEcke.SizeF = new System.Drawing.SizeF(199.9999F, 50.79997F);
            this.ValCvEcke.StylePriority.UseFont = false;
            this.ValCvEcke.StylePriority.UseTextAlignment = false;
            this.ValCvEcke.Text = "ValCvEcke";
            this.ValCvEcke.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbCvEckbereich
            // 
            this.lbCvEckbereich.Dpi = 254F;
            this.lbCvEckbereich.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbCvEckbereich.LocationFloat = new DevExpress.Utils.PointFloat(50.00026F, 445.8877F);
            this.lbCvEckbereich.Name = "lbCvEckbereich";
            this.lbCvEckbereich.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbCvEckbereich.SizeF = new System.Drawing.SizeF(349.9999F, 50.79993F);
            this.lbCvEckbereich.StylePriority.UseFont = false;
            this.lbCvEckbereich.Text = "lbCvEckbereich";
            // 
            // lbDaemmstaerke
            // 
            this.lbDaemmstaerke.Dpi = 254F;
            this.lbDaemmstaerke.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbDaemmstaerke.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            this.lbDaemmstaerke.Name = "lbDaemmstaerke";
            this.lbDaemmstaerke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbDaemmstaerke.SizeF = new System.Drawing.SizeF(599.9998F, 50.8F);
            this.lbDaemmstaerke.StylePriority.UseFont = false;
            this.lbDaemmstaerke.Text = "lbDaemmstaerke";
            // 
            // ValDaemmstaerke
            // 
            this.ValDaemmstaerke.Dpi = 254F;
            this.ValDaemmstaerke.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValDaemmstaerke.LocationFloat = new DevExpress.Utils.PointFloat(599.9998F, 60.00002F);
            this.ValDaemmstaerke.Name = "ValDaemmstaerke";
            this.ValDaemmstaerke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValDaemmstaerke.SizeF = new System.Drawing.SizeF(599.4288F, 50.79997F);
            this.ValDaemmstaerke.StylePriority.UseFont = false;
            this.ValDaemmstaerke.StylePriority.UseTextAlignment = false;
            this.ValDaemmstaerke.Text = "ValDaemmstaerke";
            this.ValDaemmstaerke.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // subBandSysLever
            // 
            this.subBandSysLever.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbGeometrieLever,
            this.ValY1Laenge,
            this.ValX1Laenge,
            this.lbY1Laenge,
            this.lbX1Laenge});
            this.subBandSysLever.Dpi = 254F;
            this.subBandSysLever.HeightF = 164.6F;
            this.subBandSysLever.KeepTogether = true;
            this.subBandSysLever.Name = "subBandSysLever";
            // 
            // lbGeometrieLever
            // 
            this.lbGeometrieLever.BackColor = System.Drawing.Color.LightGray;
            this.lbGeometrieLever.Dpi = 254F;
            this.lbGeometrieLever.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbGeometrieLever.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbGeometrieLever.Name = "lbGeometrieLever";
            this.lbGeometrieLever.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbGeometrieLever.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbGeometrieLever.StylePriority.UseBackColor = false;
            this.lbGeometrieLever.StylePriority.UseFont = false;
            this.lbGeometrieLever.Text = "lbGeometrieLever";
            // 
            // ValY1Laenge
            // 
            this.ValY1Laenge.Dpi = 254F;
            this.ValY1Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValY1Laenge.LocationFloat = new DevExpress.Utils.PointFloat(600F, 113.8F);
            this.ValY1Laenge.Name = "ValY1Laenge";
            this.ValY1Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY1Laenge.SizeF = new System.Drawing.SizeF(200F, 50.80001F);
            this.ValY1Laenge.StylePriority.UseFont = false;
            this.ValY1Laenge.StylePriority.UseTextAlignment = false;
            this.ValY1Laenge.Text = "150 cm";
            this.ValY1Laenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValX1Laenge
            // 
            this.ValX1Laenge.Dpi = 254F;
            this.ValX1Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValX1Laenge.LocationFloat = new DevExpress.Utils.PointFloat(599.1151F, 63F);
            this.ValX1Laenge.Name = "ValX1Laenge";
            this.ValX1Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX1Laenge.SizeF = new System.Drawing.SizeF(200F, 50.79999F);
            this.ValX1Laenge.StylePriority.UseFont = false;
            this.ValX1Laenge.StylePriority.UseTextAlignment = false;
            this.ValX1Laenge.Text = "300 cm";
            this.ValX1Laenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbY1Laenge
            // 
            this.lbY1Laenge.Dpi = 254F;
            this.lbY1Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbY1Laenge.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 113.8F);
            this.lbY1Laenge.Name = "lbY1Laenge";
            this.lbY1Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY1Laenge.SizeF = new System.Drawing.SizeF(400F, 50.80001F);
            this.lbY1Laenge.StylePriority.UseFont = false;
            this.lbY1Laenge.Text = "Length y";
            // 
            // lbX1Laenge
            // 
            this.lbX1Laenge.Dpi = 254F;
            this.lbX1Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbX1Laenge.LocationFloat = new DevExpress.Utils.PointFloat(0F, 63F);
            this.lbX1Laenge.Name = "lbX1Laenge";
            this.lbX1Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX1Laenge.SizeF = new System.Drawing.SizeF(400F, 50.79999F);
            this.lbX1Laenge.StylePriority.UseFont = false;
            this.lbX1Laenge.Text = "Length x";
            // 
            // subBandSysLoggia
            // 
            this.subBandSysLoggia.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbGeometrieLoggia,
            this.ValY2Laenge,
            this.ValX2Laenge,
            this.lbY2Laenge,
            this.lbX2Laenge,
            this.ValY2Kragarm,
            this.lbY2Kragarm});
            this.subBandSysLoggia.Dpi = 254F;
            this.subBandSysLoggia.HeightF = 215.4F;
            this.subBandSysLoggia.KeepTogether = true;
            this.subBandSysLoggia.Name = "subBandSysLoggia";
            // 
            // lbGeometrieLoggia
            // 
            this.lbGeometrieLoggia.BackColor = System.Drawing.Color.LightGray;
            this.lbGeometrieLoggia.Dpi = 254F;
            this.lbGeometrieLoggia.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbGeometrieLoggia.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbGeometrieLoggia.Name = "lbGeometrieLoggia";
            this.lbGeometrieLoggia.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbGeometrieLoggia.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbGeometrieLoggia.StylePriority.UseBackColor = false;
            this.lbGeometrieLoggia.StylePriority.UseFont = false;
            this.lbGeometrieLoggia.Text = "lbGeometrie";
            // 
            // ValY2Laenge
            // 
            this.ValY2Laenge.Dpi = 254F;
            this.ValY2Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValY2Laenge.LocationFloat = new DevExpress.Utils.PointFloat(599.1155F, 113.8F);
            this.ValY2Laenge.Name = "ValY2Laenge";
            this.ValY2Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY2Laenge.SizeF = new System.Drawing.SizeF(200F, 50.8F);
            this.ValY2Laenge.StylePriority.UseFont = false;
            this.ValY2Laenge.StylePriority.UseTextAlignment = false;
            this.ValY2Laenge.Text = "150 cm";
            this.ValY2Laenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValX2Laenge
            // 
            this.ValX2Laenge.Dpi = 254F;
            this.ValX2Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValX2Laenge.LocationFloat = new DevExpress.Utils.PointFloat(599.1151F, 63F);
            this.ValX2Laenge.Name = "ValX2Laenge";
            this.ValX2Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX2Laenge.SizeF = new System.Drawing.SizeF(200F, 50.8F);
            this.ValX2Laenge.StylePriority.UseFont = false;
            this.ValX2Laenge.StylePriority.UseTextAlignment = false;
            this.ValX2Laenge.Text = "300 cm";
            this.ValX2Laenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbY2Laenge
            // 
            this.lbY2Laenge.Dpi = 254F;
            this.lbY2Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbY2Laenge.LocationFloat = new DevExpress.Utils.PointFloat(0F, 113.8F);
            this.lbY2Laenge.Name = "lbY2Laenge";
            this.lbY2Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY2Laenge.SizeF = new System.Drawing.SizeF(399.4289F, 50.80001F);
            this.lbY2Laenge.StylePriority.UseFont = false;
            this.lbY2Laenge.Text = "Length y";
            // 
            // lbX2Laenge
            // 
            this.lbX2Laenge.Dpi = 254F;
            this.lbX2Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbX2Laenge.LocationFloat = new DevExpress.Utils.PointFloat(0F, 63F);
            this.lbX2Laenge.Name = "lbX2Laenge";
            this.lbX2Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX2Laenge.SizeF = new System.Drawing.SizeF(400F, 50.8F);
            this.lbX2Laenge.StylePriority.UseFont = false;
            this.lbX2Laenge.Text = "Length x";
            // 
            // ValY2Kragarm
            // 
            this.ValY2Kragarm.Dpi = 254F;
            this.ValY2Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValY2Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(599.1155F, 164.6F);
            this.ValY2Kragarm.Name = "ValY2Kragarm";
            this.ValY2Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY2Kragarm.SizeF = new System.Drawing.SizeF(200F, 50.8F);
            this.ValY2Kragarm.StylePriority.UseFont = false;
            this.ValY2Kragarm.StylePriority.UseTextAlignment = false;
            this.ValY2Kragarm.Text = "30 cm";
            this.ValY2Kragarm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbY2Kragarm
            // 
            this.lbY2Kragarm.Dpi = 254F;
            this.lbY2Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbY2Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 164.6F);
            this.lbY2Kragarm.Name = "lbY2Kragarm";
            this.lbY2Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY2Kragarm.SizeF = new System.Drawing.SizeF(399.4287F, 50.8F);
            this.lbY2Kragarm.StylePriority.UseFont = false;
            this.lbY2Kragarm.Text = "Cantilever y";
            // 
            // subBandSysInnerEdge
            // 
            this.subBandSysInnerEdge.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbGeometrieInner,
            this.lbX3Kragarm,
            this.lbY3Laenge,
            this.lbX3Laenge,
            this.ValX3Laenge,
            this.ValY3Laenge,
            this.ValX3Kragarm,
            this.ValY3Kragarm,
            this.lbY3Kragarm});
            this.subBandSysInnerEdge.Dpi = 254F;
            this.subBandSysInnerEdge.HeightF = 266.2F;
            this.subBandSysInnerEdge.KeepTogether = true;
            this.subBandSysInnerEdge.Name = "subBandSysInnerEdge";
            // 
            // lbGeometrieInner
            // 
            this.lbGeometrieInner.BackColor = System.Drawing.Color.LightGray;
            this.lbGeometrieInner.Dpi = 254F;
            this.lbGeometrieInner.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbGeometrieInner.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbGeometrieInner.Name = "lbGeometrieInner";
            this.lbGeometrieInner.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbGeometrieInner.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbGeometrieInner.StylePriority.UseBackColor = false;
            this.lbGeometrieInner.StylePriority.UseFont = false;
            this.lbGeometrieInner.Text = "lbGeometrie";
            // 
            // lbX3Kragarm
            // 
            this.lbX3Kragarm.Dpi = 254F;
            this.lbX3Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbX3Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(0F, 113.8F);
            this.lbX3Kragarm.Name = "lbX3Kragarm";
            this.lbX3Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX3Kragarm.SizeF = new System.Drawing.SizeF(399.4289F, 50.79999F);
            this.lbX3Kragarm.StylePriority.UseFont = false;
            this.lbX3Kragarm.Text = "Cantilever x";
            // 
            // lbY3Laenge
            // 
            this.lbY3Laenge.Dpi = 254F;
            this.lbY3Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbY3Laenge.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 164.6F);
            this.lbY3Laenge.Name = "lbY3Laenge";
            this.lbY3Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY3Laenge.SizeF = new System.Drawing.SizeF(399.4287F, 50.79999F);
            this.lbY3Laenge.StylePriority.UseFont = false;
            this.lbY3Laenge.Text = "Length y";
            // 
            // lbX3Laenge
            // 
            this.lbX3Laenge.Dpi = 254F;
            this.lbX3Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbX3Laenge.LocationFloat = new DevExpress.Utils.PointFloat(0F, 63F);
            this.lbX3Laenge.Name = "lbX3Laenge";
            this.lbX3Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX3Laenge.SizeF = new System.Drawing.SizeF(399.4287F, 50.8F);
            this.lbX3Laenge.StylePriority.UseFont = false;
            this.lbX3Laenge.Text = "Length x";
            // 
            // ValX3Laenge
            // 
            this.ValX3Laenge.Dpi = 254F;
            this.ValX3Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValX3Laenge.LocationFloat = new DevExpress.Utils.PointFloat(599.1149F, 63F);
            this.ValX3Laenge.Name = "ValX3Laenge";
            this.ValX3Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX3Laenge.SizeF = new System.Drawing.SizeF(200.0001F, 50.8F);
            this.ValX3Laenge.StylePriority.UseFont = false;
            this.ValX3Laenge.StylePriority.UseTextAlignment = false;
            this.ValX3Laenge.Text = "150 cm";
            this.ValX3Laenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValY3Laenge
            // 
            this.ValY3Laenge.Dpi = 254F;
            this.ValY3Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValY3Laenge.LocationFloat = new DevExpress.Utils.PointFloat(600.0001F, 164.6F);
            this.ValY3Laenge.Name = "ValY3Laenge";
            this.ValY3Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY3Laenge.SizeF = new System.Drawing.SizeF(199.9999F, 50.79999F);
            this.ValY3Laenge.StylePriority.UseFont = false;
            this.ValY3Laenge.StylePriority.UseTextAlignment = false;
            this.ValY3Laenge.Text = "150 cm";
            this.ValY3Laenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValX3Kragarm
            // 
            this.ValX3Kragarm.Dpi = 254F;
            this.ValX3Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValX3Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(599.9998F, 113.7998F);
            this.ValX3Kragarm.Name = "ValX3Kragarm";
            this.ValX3Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX3Kragarm.SizeF = new System.Drawing.SizeF(200.0001F, 50.79999F);
            this.ValX3Kragarm.StylePriority.UseFont = false;
            this.ValX3Kragarm.StylePriority.UseTextAlignment = false;
            this.ValX3Kragarm.Text = "30 cm";
            this.ValX3Kragarm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValY3Kragarm
            // 
            this.ValY3Kragarm.Dpi = 254F;
            this.ValY3Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValY3Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(599.9998F, 215.4F);
            this.ValY3Kragarm.Name = "ValY3Kragarm";
            this.ValY3Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY3Kragarm.SizeF = new System.Drawing.SizeF(199.9999F, 50.79999F);
            this.ValY3Kragarm.StylePriority.UseFont = false;
            this.ValY3Kragarm.StylePriority.UseTextAlignment = false;
            this.ValY3Kragarm.Text = "30 cm";
            this.ValY3Kragarm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbY3Kragarm
            // 
            this.lbY3Kragarm.Dpi = 254F;
            this.lbY3Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbY3Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 215.4F);
            this.lbY3Kragarm.Name = "lbY3Kragarm";
            this.lbY3Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY3Kragarm.SizeF = new System.Drawing.SizeF(399.4289F, 50.79999F);
            this.lbY3Kragarm.StylePriority.UseFont = false;
            this.lbY3Kragarm.Text = "Cantilever y";
            // 
            // subBandSysOuterEdge
            // 
            this.subBandSysOuterEdge.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbGeometrieOuter,
            this.ValX4Kragarm,
            this.ValY4Laenge,
            this.ValX4Laenge,
            this.lbX4Laenge,
            this.lbY4Laenge,
            this.lbX4Kragarm,
            this.lbY4Kragarm,
            this.ValY4Kragarm});
            this.subBandSysOuterEdge.Dpi = 254F;
            this.subBandSysOuterEdge.HeightF = 266.2F;
            this.subBandSysOuterEdge.KeepTogether = true;
            this.subBandSysOuterEdge.Name = "subBandSysOuterEdge";
            // 
            // lbGeometrieOuter
            // 
            this.lbGeometrieOuter.BackColor = System.Drawing.Color.LightGray;
            this.lbGeometrieOuter.Dpi = 254F;
            this.lbGeometrieOuter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbGeometrieOuter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbGeometrieOuter.Name = "lbGeometrieOuter";
            this.lbGeometrieOuter.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbGeometrieOuter.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbGeometrieOuter.StylePriority.UseBackColor = false;
            this.lbGeometrieOuter.StylePriority.UseFont = false;
            this.lbGeometrieOuter.Text = "lbGeometrie";
            // 
            // ValX4Kragarm
            // 
            this.ValX4Kragarm.Dpi = 254F;
            this.ValX4Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValX4Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(599.1149F, 113.8F);
            this.ValX4Kragarm.Name = "ValX4Kragarm";
            this.ValX4Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX4Kragarm.SizeF = new System.Drawing.SizeF(200.0001F, 50.79999F);
            this.ValX4Kragarm.StylePriority.UseFont = false;
            this.ValX4Kragarm.StylePriority.UseTextAlignment = false;
            this.ValX4Kragarm.Text = "30 cm";
            this.ValX4Kragarm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValY4Laenge
            // 
            this.ValY4Laenge.Dpi = 254F;
            this.ValY4Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValY4Laenge.LocationFloat = new DevExpress.Utils.PointFloat(599.1156F, 164.6F);
            this.ValY4Laenge.Name = "ValY4Laenge";
            this.ValY4Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY4Laenge.SizeF = new System.Drawing.SizeF(199.9999F, 50.79999F);
            this.ValY4Laenge.StylePriority.UseFont = false;
            this.ValY4Laenge.StylePriority.UseTextAlignment = false;
            this.ValY4Laenge.Text = "150 cm";
            this.ValY4Laenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValX4Laenge
            // 
            this.ValX4Laenge.Dpi = 254F;
            this.ValX4Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValX4Laenge.LocationFloat = new DevExpress.Utils.PointFloat(599.1149F, 63F);
            this.ValX4Laenge.Name = "ValX4Laenge";
            this.ValX4Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValX4Laenge.SizeF = new System.Drawing.SizeF(200.0001F, 50.8F);
            this.ValX4Laenge.StylePriority.UseFont = false;
            this.ValX4Laenge.StylePriority.UseTextAlignment = false;
            this.ValX4Laenge.Text = "150 cm";
            this.ValX4Laenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbX4Laenge
            // 
            this.lbX4Laenge.Dpi = 254F;
            this.lbX4Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbX4Laenge.LocationFloat = new DevExpress.Utils.PointFloat(0F, 63F);
            this.lbX4Laenge.Name = "lbX4Laenge";
            this.lbX4Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX4Laenge.SizeF = new System.Drawing.SizeF(400F, 50.8F);
            this.lbX4Laenge.StylePriority.UseFont = false;
            this.lbX4Laenge.Text = "Length x";
            // 
            // lbY4Laenge
            // 
            this.lbY4Laenge.Dpi = 254F;
            this.lbY4Laenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbY4Laenge.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 164.6F);
            this.lbY4Laenge.Name = "lbY4Laenge";
            this.lbY4Laenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY4Laenge.SizeF = new System.Drawing.SizeF(400F, 50.79999F);
            this.lbY4Laenge.StylePriority.UseFont = false;
            this.lbY4Laenge.Text = "Length y";
            // 
            // lbX4Kragarm
            // 
            this.lbX4Kragarm.Dpi = 254F;
            this.lbX4Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbX4Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 113.8F);
            this.lbX4Kragarm.Name = "lbX4Kragarm";
            this.lbX4Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbX4Kragarm.SizeF = new System.Drawing.SizeF(399.9998F, 50.79999F);
            this.lbX4Kragarm.StylePriority.UseFont = false;
            this.lbX4Kragarm.Text = "Cantilever x";
            // 
            // lbY4Kragarm
            // 
            this.lbY4Kragarm.Dpi = 254F;
            this.lbY4Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbY4Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(0F, 215.4F);
            this.lbY4Kragarm.Name = "lbY4Kragarm";
            this.lbY4Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbY4Kragarm.SizeF = new System.Drawing.SizeF(400F, 50.79999F);
            this.lbY4Kragarm.StylePriority.UseFont = false;
            this.lbY4Kragarm.Text = "Cantilever y";
            // 
            // ValY4Kragarm
            // 
            this.ValY4Kragarm.Dpi = 254F;
            this.ValY4Kragarm.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValY4Kragarm.LocationFloat = new DevExpress.Utils.PointFloat(599.1156F, 215.4F);
            this.ValY4Kragarm.Name = "ValY4Kragarm";
            this.ValY4Kragarm.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValY4Kragarm.SizeF = new System.Drawing.SizeF(199.9999F, 50.79999F);
            this.ValY4Kragarm.StylePriority.UseFont = false;
            this.ValY4Kragarm.StylePriority.UseTextAlignment = false;
            this.ValY4Kragarm.Text = "30 cm";
            this.ValY4Kragarm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // subBandSysFree
            // 
            this.subBandSysFree.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbKO,
            this.lbGeometrieFree});
            this.subBandSysFree.Dpi = 254F;
            this.subBandSysFree.HeightF = 116.7751F;
            this.subBandSysFree.KeepTogether = true;
            this.subBandSysFree.Name = "subBandSysFree";
            // 
            // lbKO
            // 
            this.lbKO.Dpi = 254F;
            this.lbKO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbKO.LocationFloat = new DevExpress.Utils.PointFloat(0.0009689331F, 65.97507F);
            this.lbKO.Name = "lbKO";
            this.lbKO.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbKO.SizeF = new System.Drawing.SizeF(799.114F, 50.79999F);
            this.lbKO.StylePriority.UseFont = false;
            this.lbKO.Text = "lbKO";
            // 
            // lbGeometrieFree
            // 
            this.lbGeometrieFree.BackColor = System.Drawing.Color.LightGray;
            this.lbGeometrieFree.Dpi = 254F;
            this.lbGeometrieFree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbGeometrieFree.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbGeometrieFree.Name = "lbGeometrieFree";
            this.lbGeometrieFree.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbGeometrieFree.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbGeometrieFree.StylePriority.UseBackColor = false;
            this.lbGeometrieFree.StylePriority.UseFont = false;
            this.lbGeometrieFree.Text = "lbGeometrie";
            // 
            // SubBandUeberstand
            // 
            this.SubBandUeberstand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ValFreieLl,
            this.lbFreieLl,
            this.ValFreieLr,
            this.lbFreieLr});
            this.SubBandUeberstand.Dpi = 254F;
            this.SubBandUeberstand.HeightF = 101.9527F;
            this.SubBandUeberstand.KeepTogether = true;
            this.SubBandUeberstand.Name = "SubBandUeberstand";
            // 
            // ValFreieLl
            // 
            this.ValFreieLl.Dpi = 254F;
            this.ValFreieLl.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValFreieLl.LocationFloat = new DevExpress.Utils.PointFloat(599.1149F, 0F);
            this.ValFreieLl.Name = "ValFreieLl";
            this.ValFreieLl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValFreieLl.SizeF = new System.Drawing.SizeF(200.0001F, 50.8F);
            this.ValFreieLl.StylePriority.UseFont = false;
            this.ValFreieLl.StylePriority.UseTextAlignment = false;
            this.ValFreieLl.Text = "ValFreieLl";
            this.ValFreieLl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbFreieLl
            // 
            this.lbFreieLl.Dpi = 254F;
            this.lbFreieLl.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbFreieLl.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 0F);
            this.lbFreieLl.Name = "lbFreieLl";
            this.lbFreieLl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFreieLl.SizeF = new System.Drawing.SizeF(399.9998F, 50.8F);
            this.lbFreieLl.StylePriority.UseFont = false;
            this.lbFreieLl.Text = "lbFreieLl";
            // 
            // ValFreieLr
            // 
            this.ValFreieLr.Dpi = 254F;
            this.ValFreieLr.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValFreieLr.LocationFloat = new DevExpress.Utils.PointFloat(599.1156F, 50.8F);
            this.ValFreieLr.Name = "ValFreieLr";
            this.ValFreieLr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValFreieLr.SizeF = new System.Drawing.SizeF(199.9999F, 50.8F);
            this.ValFreieLr.StylePriority.UseFont = false;
            this.ValFreieLr.StylePriority.UseTextAlignment = false;
            this.ValFreieLr.Text = "ValFreieLr";
            this.ValFreieLr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbFreieLr
            // 
            this.lbFreieLr.Dpi = 254F;
            this.lbFreieLr.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbFreieLr.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 50.8F);
            this.lbFreieLr.Name = "lbFreieLr";
            this.lbFreieLr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFreieLr.SizeF = new System.Drawing.SizeF(400.0004F, 50.8F);
            this.lbFreieLr.StylePriority.UseFont = false;
            this.lbFreieLr.Text = "lbFreieLr";
            // 
            // SubBandGeometrie
            // 
            this.SubBandGeometrie.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ValhWand,
            this.lbhWand,
            this.ValVersatz,
            this.lbVersatz,
            this.ValAnschlussart,
            this.lbAnschlussart,
            this.ValhDecke,
            this.lbhDecke,
            this.lbHBalkon,
            this.ValHBalkon,
            this.ValAnbindungslaenge,
            this.lbAnbindungslaenge});
            this.SubBandGeometrie.Dpi = 254F;
            this.SubBandGeometrie.HeightF = 316.4417F;
            this.SubBandGeometrie.KeepTogether = true;
            this.SubBandGeometrie.Name = "SubBandGeometrie";
            // 
            // ValhWand
            // 
            this.ValhWand.CanGrow = false;
            this.ValhWand.Dpi = 254F;
            this.ValhWand.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValhWand.LocationFloat = new DevExpress.Utils.PointFloat(600.0004F, 254.0001F);
            this.ValhWand.Name = "ValhWand";
            this.ValhWand.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValhWand.SizeF = new System.Drawing.SizeF(199.9999F, 50.79999F);
            this.ValhWand.StylePriority.UseFont = false;
            this.ValhWand.StylePriority.UseTextAlignment = false;
            this.ValhWand.Text = "ValhWand";
            this.ValhWand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbhWand
            // 
            this.lbhWand.CanGrow = false;
            this.lbhWand.Dpi = 254F;
            this.lbhWand.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbhWand.LocationFloat = new DevExpress.Utils.PointFloat(0F, 254.0001F);
            this.lbhWand.Name = "lbhWand";
            this.lbhWand.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbhWand.SizeF = new System.Drawing.SizeF(399.9999F, 50.79999F);
            this.lbhWand.StylePriority.UseFont = false;
            this.lbhWand.Text = "lbhWand";
            // 
            // ValVersatz
            // 
            this.ValVersatz.CanGrow = false;
            this.ValVersatz.Dpi = 254F;
            this.ValVersatz.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValVersatz.LocationFloat = new DevExpress.Utils.PointFloat(600.0002F, 101.6001F);
            this.ValVersatz.Name = "ValVersatz";
            this.ValVersatz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValVersatz.SizeF = new System.Drawing.SizeF(200F, 50.79999F);
            this.ValVersatz.StylePriority.UseFont = false;
            this.ValVersatz.StylePriority.UseTextAlignment = false;
            this.ValVersatz.Text = "ValVersatz";
            this.ValVersatz.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbVersatz
            // 
            this.lbVersatz.CanGrow = false;
            this.lbVersatz.Dpi = 254F;
            this.lbVersatz.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbVersatz.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 101.6001F);
            this.lbVersatz.Name = "lbVersatz";
            this.lbVersatz.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbVersatz.SizeF = new System.Drawing.SizeF(399.9998F, 50.79999F);
            this.lbVersatz.StylePriority.UseFont = false;
            this.lbVersatz.Text = "lbVersatz";
            // 
            // ValAnschlussart
            // 
            this.ValAnschlussart.Dpi = 254F;
            this.ValAnschlussart.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValAnschlussart.LocationFloat = new DevExpress.Utils.PointFloat(599.9999F, 152.3999F);
            this.ValAnschlussart.Name = "ValAnschlussart";
            this.ValAnschlussart.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValAnschlussart.SizeF = new System.Drawing.SizeF(992F, 50.79999F);
            this.ValAnschlussart.StylePriority.UseFont = false;
            this.ValAnschlussart.StylePriority.UseTextAlignment = false;
            this.ValAnschlussart.Text = "ValAnschlussart";
            this.ValAnschlussart.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbAnschlussart
            // 
            this.lbAnschlussart.Dpi = 254F;
            this.lbAnschlussart.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbAnschlussart.LocationFloat = new DevExpress.Utils.PointFloat(0.0002691481F, 152.4001F);
            this.lbAnschlussart.Name = "lbAnschlussart";
            this.lbAnschlussart.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAnschlussart.SizeF = new System.Drawing.SizeF(400.0004F, 50.79999F);
            this.lbAnschlussart.StylePriority.UseFont = false;
            this.lbAnschlussart.Text = "lbAnschlussart";
            // 
            // ValhDecke
            // 
            this.ValhDecke.Dpi = 254F;
            this.ValhDecke.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValhDecke.LocationFloat = new DevExpress.Utils.PointFloat(600.0004F, 203.2001F);
            this.ValhDecke.Name = "ValhDecke";
            this.ValhDecke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValhDecke.SizeF = new System.Drawing.SizeF(199.9999F, 50.8F);
            this.ValhDecke.StylePriority.UseFont = false;
            this.ValhDecke.StylePriority.UseTextAlignment = false;
            this.ValhDecke.Text = "ValhDecke";
            this.ValhDecke.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbhDecke
            // 
            this.lbhDecke.Dpi = 254F;
            this.lbhDecke.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbhDecke.LocationFloat = new DevExpress.Utils.PointFloat(0.0002691481F, 203.2001F);
            this.lbhDecke.Name = "lbhDecke";
            this.lbhDecke.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbhDecke.SizeF = new System.Drawing.SizeF(400.0004F, 50.79999F);
            this.lbhDecke.StylePriority.UseFont = false;
            this.lbhDecke.Text = "lbhDecke";
            // 
            // lbHBalkon
            // 
            this.lbHBalkon.CanGrow = false;
            this.lbHBalkon.Dpi = 254F;
            this.lbHBalkon.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbHBalkon.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 50.8F);
            this.lbHBalkon.Name = "lbHBalkon";
            this.lbHBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbHBalkon.SizeF = new System.Drawing.SizeF(399.9997F, 50.8F);
            this.lbHBalkon.StylePriority.UseFont = false;
            this.lbHBalkon.Text = "lbhBalkon";
            // 
            // ValHBalkon
            // 
            this.ValHBalkon.CanGrow = false;
            this.ValHBalkon.Dpi = 254F;
            this.ValHBalkon.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValHBalkon.LocationFloat = new DevExpress.Utils.PointFloat(600.0001F, 50.79997F);
            this.ValHBalkon.Name = "ValHBalkon";
            this.ValHBalkon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValHBalkon.SizeF = new System.Drawing.SizeF(200.0001F, 50.80005F);
            this.ValHBalkon.StylePriority.UseFont = false;
            this.ValHBalkon.StylePriority.UseTextAlignment = false;
            this.ValHBalkon.Text = "ValHBalkon";
            this.ValHBalkon.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValAnbindungslaenge
            // 
            this.ValAnbindungslaenge.Dpi = 254F;
            this.ValAnbindungslaenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValAnbindungslaenge.LocationFloat = new DevExpress.Utils.PointFloat(599.9999F, 0F);
            this.ValAnbindungslaenge.Name = "ValAnbindungslaenge";
            this.ValAnbindungslaenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValAnbindungslaenge.SizeF = new System.Drawing.SizeF(992F, 50.8F);
            this.ValAnbindungslaenge.StylePriority.UseFont = false;
            this.ValAnbindungslaenge.StylePriority.UseTextAlignment = false;
            this.ValAnbindungslaenge.Text = "ValAnbindungslaenge";
            this.ValAnbindungslaenge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbAnbindungslaenge
            // 
            this.lbAnbindungslaenge.Dpi = 254F;
            this.lbAnbindungslaenge.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbAnbindungslaenge.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 0F);
            this.lbAnbindungslaenge.Name = "lbAnbindungslaenge";
            this.lbAnbindungslaenge.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAnbindungslaenge.SizeF = new System.Drawing.SizeF(399.9998F, 50.8F);
            this.lbAnbindungslaenge.StylePriority.UseFont = false;
            this.lbAnbindungslaenge.Text = "lbAnbindungslaenge";
            // 
            // SubBandBelastung
            // 
            this.SubBandBelastung.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel11,
            this.xrLabel12,
            this.ValPsi2,
            this.PanelLoads,
            this.ValEigengewicht,
            this.lbEigengewicht,
            this.lbBelastung,
            this.ValAusbaulast,
            this.lbAusbaulast,
            this.ValNutzlast,
            this.lbNutzlast,
            this.ValGelaender,
            this.lbGelaender,
            this.ValRandmoment,
            this.lbRandmoment,
            this.lbFlaechenlasten,
            this.lbRandlasten,
            this.xrLabel4,
            this.xrLabel6,
            this.xrLabel10,
            this.xrLabel5,
            this.xrLabel15,
            this.xrLabel2,
            this.ValGammaG,
            this.ValGammaQ,
            this.ValGammaG2,
            this.ValGammaQ2,
            this.ValGammaG3,
            this.xrLabel20,
            this.xrLabel19,
            this.xrLabel18,
            this.xrLabel17});
            this.SubBandBelastung.Dpi = 254F;
            this.SubBandBelastung.HeightF = 485.5754F;
            this.SubBandBelastung.KeepTogether = true;
            this.SubBandBelastung.Name = "SubBandBelastung";
            // 
            // xrLabel11
            // 
            this.xrLabel11.Dpi = 254F;
            this.xrLabel11.Font = new System.Drawing.Font("Arial", 8.25F);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(1053.354F, 228.4003F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(55.56256F, 50.79999F);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "2";
            // 
            // xrLabel12
            // 
            this.xrLabel12.Dpi = 254F;
            this.xrLabel12.Font = new System.Drawing.Font("Symbol", 9.75F);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(1032.354F, 212.4F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(103.1875F, 50.8F);
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "Y";
            // 
            // ValPsi2
            // 
            this.ValPsi2.Dpi = 254F;
            this.ValPsi2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValPsi2.LocationFloat = new DevExpress.Utils.PointFloat(1135.542F, 212.4F);
            this.ValPsi2.Name = "ValPsi2";
            this.ValPsi2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValPsi2.SizeF = new System.Drawing.SizeF(200.0001F, 50.8F);
            this.ValPsi2.StylePriority.UseFont = false;
            this.ValPsi2.StylePriority.UseTextAlignment = false;
            this.ValPsi2.Text = "ValPsi2";
            this.ValPsi2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PanelLoads
            // 
            this.PanelLoads.CanShrink = true;
            this.PanelLoads.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel8,
            this.xrLabel7,
            this.xrLabel3,
            this.xrLabel1,
            this.lbZusatzlasten});
            this.PanelLoads.Dpi = 254F;
            this.PanelLoads.LocationFloat = new DevExpress.Utils.PointFloat(0F, 431.6003F);
            this.PanelLoads.Name = "PanelLoads";
            this.PanelLoads.SizeF = new System.Drawing.SizeF(1592F, 53.97507F);
            // 
            // xrLabel8
            // 
            this.xrLabel8.Dpi = 254F;
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(1000F, 0F);
            this.xrLabel8.Multiline = true;
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(200F, 50.8F);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "q [kN/m]";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Dpi = 254F;
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(800.0008F, 0F);
            this.xrLabel7.Multiline = true;
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(200F, 50.8F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "g [kN/m]";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(600.0008F, 0F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(200F, 50.8F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "(x2 / y2)";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(400.0008F, 0F);
            this.xrLabel1.Multiline = true;
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(200F, 50.8F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "(x1 / y1)";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lbZusatzlasten
            // 
            this.lbZusatzlasten.Dpi = 254F;
            this.lbZusatzlasten.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbZusatzlasten.LocationFloat = new DevExpress.Utils.PointFloat(0.0009689331F, 0F);
            this.lbZusatzlasten.Name = "lbZusatzlasten";
            this.lbZusatzlasten.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbZusatzlasten.SizeF = new System.Drawing.SizeF(399.9997F, 50.79991F);
            this.lbZusatzlasten.StylePriority.UseFont = false;
            this.lbZusatzlasten.Text = "lbZusatzlasten";
            // 
            // ValEigengewicht
            // 
            this.ValEigengewicht.Dpi = 254F;
            this.ValEigengewicht.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValEigengewicht.LocationFloat = new DevExpress.Utils.PointFloat(400F, 110.8F);
            this.ValEigengewicht.Name = "ValEigengewicht";
            this.ValEigengewicht.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValEigengewicht.SizeF = new System.Drawing.SizeF(200.0001F, 50.79999F);
            this.ValEigengewicht.StylePriority.UseFont = false;
            this.ValEigengewicht.StylePriority.UseTextAlignment = false;
            this.ValEigengewicht.Text = "ValEigengewicht";
            this.ValEigengewicht.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbEigengewicht
            // 
            this.lbEigengewicht.Dpi = 254F;
            this.lbEigengewicht.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbEigengewicht.LocationFloat = new DevExpress.Utils.PointFloat(50.00002F, 110.8F);
            this.lbEigengewicht.Name = "lbEigengewicht";
            this.lbEigengewicht.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbEigengewicht.SizeF = new System.Drawing.SizeF(350F, 50.79999F);
            this.lbEigengewicht.StylePriority.UseFont = false;
            this.lbEigengewicht.Text = "lbEigengewicht";
            // 
            // lbBelastung
            // 
            this.lbBelastung.BackColor = System.Drawing.Color.LightGray;
            this.lbBelastung.Dpi = 254F;
            this.lbBelastung.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbBelastung.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 0F);
            this.lbBelastung.Name = "lbBelastung";
            this.lbBelastung.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBelastung.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbBelastung.StylePriority.UseBackColor = false;
            this.lbBelastung.StylePriority.UseFont = false;
            this.lbBelastung.Text = "lbBelastung";
            // 
            // ValAusbaulast
            // 
            this.ValAusbaulast.Dpi = 254F;
            this.ValAusbaulast.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValAusbaulast.LocationFloat = new DevExpress.Utils.PointFloat(400F, 161.6F);
            this.ValAusbaulast.Name = "ValAusbaulast";
            this.ValAusbaulast.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValAusbaulast.SizeF = new System.Drawing.SizeF(200.0001F, 50.80005F);
            this.ValAusbaulast.StylePriority.UseFont = false;
            this.ValAusbaulast.StylePriority.UseTextAlignment = false;
            this.ValAusbaulast.Text = "ValAusbaulast";
            this.ValAusbaulast.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbAusbaulast
            // 
            this.lbAusbaulast.Dpi = 254F;
            this.lbAusbaulast.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbAusbaulast.LocationFloat = new DevExpress.Utils.PointFloat(50.00002F, 161.6F);
            this.lbAusbaulast.Name = "lbAusbaulast";
            this.lbAusbaulast.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbAusbaulast.SizeF = new System.Drawing.SizeF(350F, 50.79999F);
            this.lbAusbaulast.StylePriority.UseFont = false;
            this.lbAusbaulast.Text = "lbAusbaulast";
            // 
            // ValNutzlast
            // 
            this.ValNutzlast.Dpi = 254F;
            this.ValNutzlast.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValNutzlast.LocationFloat = new DevExpress.Utils.PointFloat(400F, 212.4F);
            this.ValNutzlast.Name = "ValNutzlast";
            this.ValNutzlast.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValNutzlast.SizeF = new System.Drawing.SizeF(200.0001F, 50.79999F);
            this.ValNutzlast.StylePriority.UseFont = false;
            this.ValNutzlast.StylePriority.UseTextAlignment = false;
            this.ValNutzlast.Text = "ValNutzlast";
            this.ValNutzlast.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbNutzlast
            // 
            this.lbNutzlast.Dpi = 254F;
            this.lbNutzlast.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbNutzlast.LocationFloat = new DevExpress.Utils.PointFloat(50.00002F, 212.4F);
            this.lbNutzlast.Name = "lbNutzlast";
            this.lbNutzlast.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbNutzlast.SizeF = new System.Drawing.SizeF(350F, 50.79996F);
            this.lbNutzlast.StylePriority.UseFont = false;
            this.lbNutzlast.Text = "lbNutzlast";
            // 
            // ValGelaender
            // 
            this.ValGelaender.Dpi = 254F;
            this.ValGelaender.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValGelaender.LocationFloat = new DevExpress.Utils.PointFloat(400F, 314F);
            this.ValGelaender.Name = "ValGelaender";
            this.ValGelaender.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGelaender.SizeF = new System.Drawing.SizeF(200.0001F, 50.79999F);
            this.ValGelaender.StylePriority.UseFont = false;
            this.ValGelaender.StylePriority.UseTextAlignment = false;
            this.ValGelaender.Text = "ValGelaender";
            this.ValGelaender.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbGelaender
            // 
            this.lbGelaender.Dpi = 254F;
            this.lbGelaender.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbGelaender.LocationFloat = new DevExpress.Utils.PointFloat(50.00002F, 314F);
            this.lbGelaender.Name = "lbGelaender";
            this.lbGelaender.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbGelaender.SizeF = new System.Drawing.SizeF(350F, 50.79999F);
            this.lbGelaender.StylePriority.UseFont = false;
            this.lbGelaender.Text = "lbGelaender";
            // 
            // ValRandmoment
            // 
            this.ValRandmoment.Dpi = 254F;
            this.ValRandmoment.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValRandmoment.LocationFloat = new DevExpress.Utils.PointFloat(400F, 364.8F);
            this.ValRandmoment.Multiline = true;
            this.ValRandmoment.Name = "ValRandmoment";
            this.ValRandmoment.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValRandmoment.SizeF = new System.Drawing.SizeF(200.0001F, 50.79993F);
            this.ValRandmoment.StylePriority.UseFont = false;
            this.ValRandmoment.StylePriority.UseTextAlignment = false;
            this.ValRandmoment.Text = "ValRandmoment";
            this.ValRandmoment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbRandmoment
            // 
            this.lbRandmoment.Dpi = 254F;
            this.lbRandmoment.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbRandmoment.LocationFloat = new DevExpress.Utils.PointFloat(50.00002F, 364.8F);
            this.lbRandmoment.Name = "lbRandmoment";
            this.lbRandmoment.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbRandmoment.SizeF = new System.Drawing.SizeF(350F, 50.79999F);
            this.lbRandmoment.StylePriority.UseFont = false;
            this.lbRandmoment.Text = "lbRandmoment";
            // 
            // lbFlaechenlasten
            // 
            this.lbFlaechenlasten.Dpi = 254F;
            this.lbFlaechenlasten.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbFlaechenlasten.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 60F);
            this.lbFlaechenlasten.Name = "lbFlaechenlasten";
            this.lbFlaechenlasten.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFlaechenlasten.SizeF = new System.Drawing.SizeF(599.9998F, 50.79999F);
            this.lbFlaechenlasten.StylePriority.UseFont = false;
            this.lbFlaechenlasten.Text = "lbFlaechenlasten";
            // 
            // lbRandlasten
            // 
            this.lbRandlasten.Dpi = 254F;
            this.lbRandlasten.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbRandlasten.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 263.2F);
            this.lbRandlasten.Name = "lbRandlasten";
            this.lbRandlasten.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbRandlasten.SizeF = new System.Drawing.SizeF(599.9998F, 50.79999F);
            this.lbRandlasten.StylePriority.UseFont = false;
            this.lbRandlasten.Text = "lbRandlasten";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Dpi = 254F;
            this.xrLabel4.Font = new System.Drawing.Font("Symbol", 9.75F);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(740.8701F, 110.8005F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(42.12988F, 50.80002F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "g";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Dpi = 254F;
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 8.25F);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(761.8701F, 126.8008F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(37.24536F, 50.79999F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.Text = "g";
            // 
            // xrLabel10
            // 
            this.xrLabel10.Dpi = 254F;
            this.xrLabel10.Font = new System.Drawing.Font("Symbol", 9.75F);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(740.8701F, 161.6002F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(42.12988F, 50.79999F);
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.Text = "g";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Dpi = 254F;
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 8.25F);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(761.8701F, 228.4007F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(37.24536F, 50.79999F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "q";
            // 
            // xrLabel15
            // 
            this.xrLabel15.Dpi = 254F;
            this.xrLabel15.Font = new System.Drawing.Font("Arial", 8.25F);
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(761.8701F, 177.6008F);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(37.24536F, 50.79993F);
            this.xrLabel15.StylePriority.UseFont = false;
            this.xrLabel15.Text = "g";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font("Symbol", 9.75F);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(740.8701F, 212.4F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(42.12988F, 50.79996F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "g";
            // 
            // ValGammaG
            // 
            this.ValGammaG.Dpi = 254F;
            this.ValGammaG.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValGammaG.LocationFloat = new DevExpress.Utils.PointFloat(799.9998F, 110.7999F);
            this.ValGammaG.Name = "ValGammaG";
            this.ValGammaG.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaG.SizeF = new System.Drawing.SizeF(200F, 50.80005F);
            this.ValGammaG.StylePriority.UseFont = false;
            this.ValGammaG.StylePriority.UseTextAlignment = false;
            this.ValGammaG.Text = "ValGammaG";
            this.ValGammaG.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValGammaQ
            // 
            this.ValGammaQ.Dpi = 254F;
            this.ValGammaQ.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValGammaQ.LocationFloat = new DevExpress.Utils.PointFloat(799.9998F, 212.3999F);
            this.ValGammaQ.Name = "ValGammaQ";
            this.ValGammaQ.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaQ.SizeF = new System.Drawing.SizeF(200F, 50.80002F);
            this.ValGammaQ.StylePriority.UseFont = false;
            this.ValGammaQ.StylePriority.UseTextAlignment = false;
            this.ValGammaQ.Text = "ValGammaQ";
            this.ValGammaQ.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValGammaG2
            // 
            this.ValGammaG2.Dpi = 254F;
            this.ValGammaG2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValGammaG2.LocationFloat = new DevExpress.Utils.PointFloat(799.9998F, 161.6002F);
            this.ValGammaG2.Name = "ValGammaG2";
            this.ValGammaG2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaG2.SizeF = new System.Drawing.SizeF(200F, 50.80002F);
            this.ValGammaG2.StylePriority.UseFont = false;
            this.ValGammaG2.StylePriority.UseTextAlignment = false;
            this.ValGammaG2.Text = "ValGammaG2";
            this.ValGammaG2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValGammaQ2
            // 
            this.ValGammaQ2.Dpi = 254F;
            this.ValGammaQ2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValGammaQ2.LocationFloat = new DevExpress.Utils.PointFloat(800.0002F, 364.7993F);
            this.ValGammaQ2.Name = "ValGammaQ2";
            this.ValGammaQ2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaQ2.SizeF = new System.Drawing.SizeF(200F, 50.79999F);
            this.ValGammaQ2.StylePriority.UseFont = false;
            this.ValGammaQ2.StylePriority.UseTextAlignment = false;
            this.ValGammaQ2.Text = "ValGammaQ2";
            this.ValGammaQ2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ValGammaG3
            // 
            this.ValGammaG3.Dpi = 254F;
            this.ValGammaG3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValGammaG3.LocationFloat = new DevExpress.Utils.PointFloat(799.9998F, 313.9997F);
            this.ValGammaG3.Name = "ValGammaG3";
            this.ValGammaG3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValGammaG3.SizeF = new System.Drawing.SizeF(200F, 50.80005F);
            this.ValGammaG3.StylePriority.UseFont = false;
            this.ValGammaG3.StylePriority.UseTextAlignment = false;
            this.ValGammaG3.Text = "ValGammaG3";
            this.ValGammaG3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel20
            // 
            this.xrLabel20.Dpi = 254F;
            this.xrLabel20.Font = new System.Drawing.Font("Arial", 8.25F);
            this.xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(761.8701F, 380.8003F);
            this.xrLabel20.Name = "xrLabel20";
            this.xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel20.SizeF = new System.Drawing.SizeF(37.24524F, 50.80005F);
            this.xrLabel20.StylePriority.UseFont = false;
            this.xrLabel20.Text = "q";
            // 
            // xrLabel19
            // 
            this.xrLabel19.Dpi = 254F;
            this.xrLabel19.Font = new System.Drawing.Font("Symbol", 9.75F);
            this.xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(740.8701F, 364.8F);
            this.xrLabel19.Name = "xrLabel19";
            this.xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel19.SizeF = new System.Drawing.SizeF(42.12988F, 50.79993F);
            this.xrLabel19.StylePriority.UseFont = false;
            this.xrLabel19.Text = "g";
            // 
            // xrLabel18
            // 
            this.xrLabel18.Dpi = 254F;
            this.xrLabel18.Font = new System.Drawing.Font("Arial", 8.25F);
            this.xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(761.8701F, 330.0003F);
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel18.SizeF = new System.Drawing.SizeF(37.24524F, 50.79999F);
            this.xrLabel18.StylePriority.UseFont = false;
            this.xrLabel18.Text = "g";
            // 
            // xrLabel17
            // 
            this.xrLabel17.Dpi = 254F;
            this.xrLabel17.Font = new System.Drawing.Font("Symbol", 9.75F);
            this.xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(740.8701F, 314F);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel17.SizeF = new System.Drawing.SizeF(42.12988F, 50.79999F);
            this.xrLabel17.StylePriority.UseFont = false;
            this.xrLabel17.Text = "g";
            // 
            // SubBandFedern
            // 
            this.SubBandFedern.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbFedern,
            this.ValSenkfeder,
            this.lbSenkfeder,
            this.lbDrehfeder,
            this.ValDrehfeder});
            this.SubBandFedern.Dpi = 254F;
            this.SubBandFedern.HeightF = 173.9666F;
            this.SubBandFedern.KeepTogether = true;
            this.SubBandFedern.Name = "SubBandFedern";
            // 
            // lbFedern
            // 
            this.lbFedern.BackColor = System.Drawing.Color.LightGray;
            this.lbFedern.Dpi = 254F;
            this.lbFedern.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbFedern.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbFedern.Name = "lbFedern";
            this.lbFedern.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbFedern.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbFedern.StylePriority.UseBackColor = false;
            this.lbFedern.StylePriority.UseFont = false;
            this.lbFedern.Text = "lbFedern";
            // 
            // ValSenkfeder
            // 
            this.ValSenkfeder.Dpi = 254F;
            this.ValSenkfeder.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValSenkfeder.LocationFloat = new DevExpress.Utils.PointFloat(600.0008F, 63F);
            this.ValSenkfeder.Name = "ValSenkfeder";
            this.ValSenkfeder.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValSenkfeder.SizeF = new System.Drawing.SizeF(300F, 50.8F);
            this.ValSenkfeder.StylePriority.UseFont = false;
            this.ValSenkfeder.StylePriority.UseTextAlignment = false;
            this.ValSenkfeder.Text = "ValSenkfeder";
            this.ValSenkfeder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbSenkfeder
            // 
            this.lbSenkfeder.Dpi = 254F;
            this.lbSenkfeder.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbSenkfeder.LocationFloat = new DevExpress.Utils.PointFloat(0.8861084F, 63F);
            this.lbSenkfeder.Name = "lbSenkfeder";
            this.lbSenkfeder.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbSenkfeder.SizeF = new System.Drawing.SizeF(399.9998F, 50.8F);
            this.lbSenkfeder.StylePriority.UseFont = false;
            this.lbSenkfeder.Text = "lbSenkfeder";
            // 
            // lbDrehfeder
            // 
            this.lbDrehfeder.Dpi = 254F;
            this.lbDrehfeder.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbDrehfeder.LocationFloat = new DevExpress.Utils.PointFloat(0.8861084F, 113.8F);
            this.lbDrehfeder.Name = "lbDrehfeder";
            this.lbDrehfeder.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbDrehfeder.SizeF = new System.Drawing.SizeF(400.0004F, 50.8F);
            this.lbDrehfeder.StylePriority.UseFont = false;
            this.lbDrehfeder.Text = "lbDrehfeder";
            // 
            // ValDrehfeder
            // 
            this.ValDrehfeder.Dpi = 254F;
            this.ValDrehfeder.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ValDrehfeder.LocationFloat = new DevExpress.Utils.PointFloat(600.0015F, 113.8F);
            this.ValDrehfeder.Name = "ValDrehfeder";
            this.ValDrehfeder.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ValDrehfeder.SizeF = new System.Drawing.SizeF(300F, 50.8F);
            this.ValDrehfeder.StylePriority.UseFont = false;
            this.ValDrehfeder.StylePriority.UseTextAlignment = false;
            this.ValDrehfeder.Text = "ValDrehfeder";
            this.ValDrehfeder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SubBandBeiwerte
            // 
            this.SubBandBeiwerte.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbBeiwerte});
            this.SubBandBeiwerte.Dpi = 254F;
            this.SubBandBeiwerte.HeightF = 122.8F;
            this.SubBandBeiwerte.KeepTogether = true;
            this.SubBandBeiwerte.Name = "SubBandBeiwerte";
            this.SubBandBeiwerte.Visible = false;
            // 
            // lbBeiwerte
            // 
            this.lbBeiwerte.BackColor = System.Drawing.Color.LightGray;
            this.lbBeiwerte.Dpi = 254F;
            this.lbBeiwerte.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbBeiwerte.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbBeiwerte.Name = "lbBeiwerte";
            this.lbBeiwerte.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBeiwerte.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbBeiwerte.StylePriority.UseBackColor = false;
            this.lbBeiwerte.StylePriority.UseFont = false;
            this.lbBeiwerte.Text = "lbBeiwerte";
            // 
            // SubBandElemente
            // 
            this.SubBandElemente.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1,
            this.lbErgebnisse});
            this.SubBandElemente.Dpi = 254F;
            this.SubBandElemente.HeightF = 131.6749F;
            this.SubBandElemente.KeepTogether = true;
            this.SubBandElemente.Name = "SubBandElemente";
            this.SubBandElemente.StylePriority.UseFont = false;
            this.SubBandElemente.StylePriority.UsePadding = false;
            // 
            // lbErgebnisse
            // 
            this.lbErgebnisse.BackColor = System.Drawing.Color.LightGray;
            this.lbErgebnisse.Dpi = 254F;
            this.lbErgebnisse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbErgebnisse.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 0F);
            this.lbErgebnisse.Name = "lbErgebnisse";
            this.lbErgebnisse.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbErgebnisse.SizeF = new System.Drawing.SizeF(1592F, 50.99998F);
            this.lbErgebnisse.StylePriority.UseBackColor = false;
            this.lbErgebnisse.StylePriority.UseFont = false;
            this.lbErgebnisse.Text = "lbErgebnisse";
            // 
            // SubBand1
            // 
            this.SubBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine1});
            this.SubBand1.Dpi = 254F;
            this.SubBand1.HeightF = 24F;
            this.SubBand1.Name = "SubBand1";
            // 
            // xrLine1
            // 
            this.xrLine1.Dpi = 254F;
            this.xrLine1.ForeColor = System.Drawing.Color.Transparent;
            this.xrLine1.LineWidth = 3;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(26.45833F, 18.70833F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(468.3125F, 5.291667F);
            this.xrLine1.StylePriority.UseForeColor = false;
            // 
            // SubBand_vz_g
            // 
            this.SubBand_vz_g.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_vz_g,
            this.vz_g_Grafik});
            this.SubBand_vz_g.Dpi = 254F;
            this.SubBand_vz_g.Expanded = false;
            this.SubBand_vz_g.HeightF = 172.4028F;
            this.SubBand_vz_g.KeepTogether = true;
            this.SubBand_vz_g.Name = "SubBand_vz_g";
            this.SubBand_vz_g.Visible = false;
            // 
            // lb_vz_g
            // 
            this.lb_vz_g.BackColor = System.Drawing.Color.LightGray;
            this.lb_vz_g.Dpi = 254F;
            this.lb_vz_g.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lb_vz_g.Name = "lb_vz_g";
            this.lb_vz_g.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_vz_g.SizeF = new System.Drawing.SizeF(1592F, 58.42001F);
            this.lb_vz_g.StylePriority.UseBackColor = false;
            this.lb_vz_g.StylePriority.UseFont = false;
            // 
            // vz_g_Grafik
            // 
            this.vz_g_Grafik.Dpi = 254F;
            this.vz_g_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0F, 58.42021F);
            this.vz_g_Grafik.Name = "vz_g_Grafik";
            this.vz_g_Grafik.SizeF = new System.Drawing.SizeF(1592F, 108.6909F);
            // 
            // SubBand_vz_q
            // 
            this.SubBand_vz_q.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_vz_q,
            this.vz_q_Grafik});
            this.SubBand_vz_q.Dpi = 254F;
            this.SubBand_vz_q.Expanded = false;
            this.SubBand_vz_q.HeightF = 169.3333F;
            this.SubBand_vz_q.KeepTogether = true;
            this.SubBand_vz_q.Name = "SubBand_vz_q";
            this.SubBand_vz_q.Visible = false;
            // 
            // lb_vz_q
            // 
            this.lb_vz_q.BackColor = System.Drawing.Color.LightGray;
            this.lb_vz_q.Dpi = 254F;
            this.lb_vz_q.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lb_vz_q.Name = "lb_vz_q";
            this.lb_vz_q.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_vz_q.SizeF = new System.Drawing.SizeF(1592F, 58.42F);
            this.lb_vz_q.StylePriority.UseBackColor = false;
            this.lb_vz_q.StylePriority.UseFont = false;
            // 
            // vz_q_Grafik
            // 
            this.vz_q_Grafik.Dpi = 254F;
            this.vz_q_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0F, 58.42021F);
            this.vz_q_Grafik.Name = "vz_q_Grafik";
            this.vz_q_Grafik.SizeF = new System.Drawing.SizeF(1592F, 98.10754F);
            // 
            // SubBand_vz_gzt
            // 
            this.SubBand_vz_gzt.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_vz_gzt,
            this.vz_gzt_Grafik});
            this.SubBand_vz_gzt.Dpi = 254F;
            this.SubBand_vz_gzt.HeightF = 172.4028F;
            this.SubBand_vz_gzt.KeepTogether = true;
            this.SubBand_vz_gzt.Name = "SubBand_vz_gzt";
            // 
            // lb_vz_gzt
            // 
            this.lb_vz_gzt.BackColor = System.Drawing.Color.LightGray;
            this.lb_vz_gzt.Dpi = 254F;
            this.lb_vz_gzt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_vz_gzt.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 0F);
            this.lb_vz_gzt.Name = "lb_vz_gzt";
            this.lb_vz_gzt.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_vz_gzt.SizeF = new System.Drawing.SizeF(1592F, 58.42001F);
            this.lb_vz_gzt.StylePriority.UseBackColor = false;
            this.lb_vz_gzt.StylePriority.UseFont = false;
            // 
            // vz_gzt_Grafik
            // 
            this.vz_gzt_Grafik.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.vz_gzt_Grafik.Dpi = 254F;
            this.vz_gzt_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 58.42021F);
            this.vz_gzt_Grafik.Name = "vz_gzt_Grafik";
            this.vz_gzt_Grafik.SizeF = new System.Drawing.SizeF(1592F, 106.0451F);
            this.vz_gzt_Grafik.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // SubBand_m_g
            // 
            this.SubBand_m_g.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.m_g_Grafik,
            this.lb_m_g});
            this.SubBand_m_g.Dpi = 254F;
            this.SubBand_m_g.Expanded = false;
            this.SubBand_m_g.HeightF = 172.4028F;
            this.SubBand_m_g.KeepTogether = true;
            this.SubBand_m_g.Name = "SubBand_m_g";
            this.SubBand_m_g.Visible = false;
            // 
            // m_g_Grafik
            // 
            this.m_g_Grafik.Dpi = 254F;
            this.m_g_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 58.42021F);
            this.m_g_Grafik.Name = "m_g_Grafik";
            this.m_g_Grafik.SizeF = new System.Drawing.SizeF(1592F, 106.045F);
            // 
            // lb_m_g
            // 
            this.lb_m_g.BackColor = System.Drawing.Color.LightGray;
            this.lb_m_g.Dpi = 254F;
            this.lb_m_g.LocationFloat = new DevExpress.Utils.PointFloat(0.0002422333F, 0F);
            this.lb_m_g.Name = "lb_m_g";
            this.lb_m_g.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_m_g.SizeF = new System.Drawing.SizeF(1592F, 58.42001F);
            this.lb_m_g.StylePriority.UseBackColor = false;
            this.lb_m_g.StylePriority.UseFont = false;
            this.lb_m_g.Text = "lb_m_g";
            // 
            // SubBand_m_q
            // 
            this.SubBand_m_q.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.m_q_Grafik,
            this.lb_m_q});
            this.SubBand_m_q.Dpi = 254F;
            this.SubBand_m_q.Expanded = false;
            this.SubBand_m_q.HeightF = 171.9792F;
            this.SubBand_m_q.KeepTogether = true;
            this.SubBand_m_q.Name = "SubBand_m_q";
            this.SubBand_m_q.Visible = false;
            // 
            // m_q_Grafik
            // 
            this.m_q_Grafik.Dpi = 254F;
            this.m_q_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0F, 58.42021F);
            this.m_q_Grafik.Name = "m_q_Grafik";
            this.m_q_Grafik.SizeF = new System.Drawing.SizeF(1592F, 106.045F);
            // 
            // lb_m_q
            // 
            this.lb_m_q.BackColor = System.Drawing.Color.LightGray;
            this.lb_m_q.Dpi = 254F;
            this.lb_m_q.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lb_m_q.Name = "lb_m_q";
            this.lb_m_q.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_m_q.SizeF = new System.Drawing.SizeF(1592F, 58.42001F);
            this.lb_m_q.StylePriority.UseBackColor = false;
            this.lb_m_q.StylePriority.UseFont = false;
            this.lb_m_q.Text = "lb_m_q";
            // 
            // SubBand_m_gzg
            // 
            this.SubBand_m_gzg.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.m_gzg_Grafik,
            this.lb_m_gzt});
            this.SubBand_m_gzg.Dpi = 254F;
            this.SubBand_m_gzg.HeightF = 169.3333F;
            this.SubBand_m_gzg.KeepTogether = true;
            this.SubBand_m_gzg.Name = "SubBand_m_gzg";
            // 
            // m_gzg_Grafik
            // 
            this.m_gzg_Grafik.Dpi = 254F;
            this.m_gzg_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0F, 58.42004F);
            this.m_gzg_Grafik.Name = "m_gzg_Grafik";
            this.m_gzg_Grafik.SizeF = new System.Drawing.SizeF(1592F, 106.045F);
            this.m_gzg_Grafik.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // lb_m_gzt
            // 
            this.lb_m_gzt.BackColor = System.Drawing.Color.LightGray;
            this.lb_m_gzt.Dpi = 254F;
            this.lb_m_gzt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_m_gzt.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lb_m_gzt.Name = "lb_m_gzt";
            this.lb_m_gzt.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_m_gzt.SizeF = new System.Drawing.SizeF(1592F, 58.42F);
            this.lb_m_gzt.StylePriority.UseBackColor = false;
            this.lb_m_gzt.StylePriority.UseFont = false;
            this.lb_m_gzt.Text = "lb_m_gzt";
            // 
            // SubBand_uzG
            // 
            this.SubBand_uzG.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_uz_g,
            this.uz_g_Grafik});
            this.SubBand_uzG.Dpi = 254F;
            this.SubBand_uzG.Expanded = false;
            this.SubBand_uzG.HeightF = 142.875F;
            this.SubBand_uzG.KeepTogether = true;
            this.SubBand_uzG.Name = "SubBand_uzG";
            this.SubBand_uzG.Visible = false;
            // 
            // lb_uz_g
            // 
            this.lb_uz_g.BackColor = System.Drawing.Color.LightGray;
            this.lb_uz_g.Dpi = 254F;
            this.lb_uz_g.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lb_uz_g.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lb_uz_g.Name = "lb_uz_g";
            this.lb_uz_g.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_uz_g.SizeF = new System.Drawing.SizeF(1592F, 50.8F);
            this.lb_uz_g.StylePriority.UseBackColor = false;
            this.lb_uz_g.StylePriority.UseFont = false;
            this.lb_uz_g.Text = "lb_uz_g";
            // 
            // uz_g_Grafik
            // 
            this.uz_g_Grafik.Dpi = 254F;
            this.uz_g_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50.79987F);
            this.uz_g_Grafik.Name = "uz_g_Grafik";
            this.uz_g_Grafik.SizeF = new System.Drawing.SizeF(1592F, 87.31233F);
            // 
            // SubBand_uzGZG
            // 
            this.SubBand_uzGZG.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_uz_GZG,
            this.uz_GZG_Grafik});
            this.SubBand_uzGZG.Dpi = 254F;
            this.SubBand_uzGZG.HeightF = 171.9792F;
            this.SubBand_uzGZG.KeepTogether = true;
            this.SubBand_uzGZG.Name = "SubBand_uzGZG";
            // 
            // lb_uz_GZG
            // 
            this.lb_uz_GZG.BackColor = System.Drawing.Color.LightGray;
            this.lb_uz_GZG.Dpi = 254F;
            this.lb_uz_GZG.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lb_uz_GZG.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lb_uz_GZG.Name = "lb_uz_GZG";
            this.lb_uz_GZG.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_uz_GZG.SizeF = new System.Drawing.SizeF(1592F, 50.8F);
            this.lb_uz_GZG.StylePriority.UseBackColor = false;
            this.lb_uz_GZG.StylePriority.UseFont = false;
            this.lb_uz_GZG.Text = "lb_uz_GZG";
            // 
            // uz_GZG_Grafik
            // 
            this.uz_GZG_Grafik.Dpi = 254F;
            this.uz_GZG_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50.79987F);
            this.uz_GZG_Grafik.Name = "uz_GZG_Grafik";
            this.uz_GZG_Grafik.SizeF = new System.Drawing.SizeF(1592F, 111.1248F);
            this.uz_GZG_Grafik.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
            // 
            // SubBand_uzQ
            // 
            this.SubBand_uzQ.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lb_uz_q,
            this.uz_q_Grafik});
            this.SubBand_uzQ.Dpi = 254F;
            this.SubBand_uzQ.Expanded = false;
            this.SubBand_uzQ.HeightF = 161.3958F;
            this.SubBand_uzQ.KeepTogether = true;
            this.SubBand_uzQ.Name = "SubBand_uzQ";
            this.SubBand_uzQ.Visible = false;
            // 
            // lb_uz_q
            // 
            this.lb_uz_q.BackColor = System.Drawing.Color.LightGray;
            this.lb_uz_q.Dpi = 254F;
            this.lb_uz_q.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lb_uz_q.LocationFloat = new DevExpress.Utils.PointFloat(0.0001211166F, 0F);
            this.lb_uz_q.Name = "lb_uz_q";
            this.lb_uz_q.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lb_uz_q.SizeF = new System.Drawing.SizeF(1592F, 50.8F);
            this.lb_uz_q.StylePriority.UseBackColor = false;
            this.lb_uz_q.StylePriority.UseFont = false;
            this.lb_uz_q.Text = "lb_uz_q";
            // 
            // uz_q_Grafik
            // 
            this.uz_q_Grafik.Dpi = 254F;
            this.uz_q_Grafik.LocationFloat = new DevExpress.Utils.PointFloat(0.0001211166F, 50.79987F);
            this.uz_q_Grafik.Name = "uz_q_Grafik";
            this.uz_q_Grafik.SizeF = new System.Drawing.SizeF(1592F, 103.1873F);
            // 
            // SubBandHinweise
            // 
            this.SubBandHinweise.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbRechtshinweis,
            this.lbHinweise});
            this.SubBandHinweise.Dpi = 254F;
            this.SubBandHinweise.HeightF = 802.7688F;
            this.SubBandHinweise.KeepTogether = true;
            this.SubBandHinweise.Name = "SubBandHinweise";
            // 
            // lbRechtshinweis
            // 
            this.lbRechtshinweis.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.lbRechtshinweis.CanShrink = true;
            this.lbRechtshinweis.Dpi = 254F;
            this.lbRechtshinweis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRechtshinweis.LocationFloat = new DevExpress.Utils.PointFloat(0.0009689331F, 72.16614F);
            this.lbRechtshinweis.Multiline = true;
            this.lbRechtshinweis.Name = "lbRechtshinweis";
            this.lbRechtshinweis.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbRechtshinweis.SizeF = new System.Drawing.SizeF(1592F, 730.6027F);
            this.lbRechtshinweis.StylePriority.UseFont = false;
            this.lbRechtshinweis.Text = "Rechtlicher Hinweis";
            // 
            // lbHinweise
            // 
            this.lbHinweise.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.lbHinweise.BackColor = System.Drawing.Color.LightGray;
            this.lbHinweise.Dpi = 254F;
            this.lbHinweise.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbHinweise.LocationFloat = new DevExpress.Utils.PointFloat(0.0002441406F, 0F);
            this.lbHinweise.Name = "lbHinweise";
            this.lbHinweise.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbHinweise.SizeF = new System.Drawing.SizeF(1592F, 51F);
            this.lbHinweise.StylePriority.UseBackColor = false;
            this.lbHinweise.StylePriority.UseFont = false;
            this.lbHinweise.Text = "lbHinweise";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbProjekt,
            this.lbBauteil,
            this.lbPosition,
            this.lbProjektNr,
            this.xrLine3});
            this.PageHeader.Dpi = 254F;
            this.PageHeader.HeightF = 106.6F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.StylePriority.UseTextAlignment = false;
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomJustify;
            // 
            // lbProjekt
            // 
            this.lbProjekt.Dpi = 254F;
            this.lbProjekt.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbProjekt.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbProjekt.Name = "lbProjekt";
            this.lbProjekt.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbProjekt.SizeF = new System.Drawing.SizeF(799.9999F, 50.80001F);
            this.lbProjekt.StylePriority.UseFont = false;
            this.lbProjekt.Text = "lbProjekt";
            // 
            // lbBauteil
            // 
            this.lbBauteil.AutoWidth = true;
            this.lbBauteil.Dpi = 254F;
            this.lbBauteil.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbBauteil.LocationFloat = new DevExpress.Utils.PointFloat(891.9598F, 0F);
            this.lbBauteil.Name = "lbBauteil";
            this.lbBauteil.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbBauteil.SizeF = new System.Drawing.SizeF(356.0816F, 50.8F);
            this.lbBauteil.StylePriority.UseFont = false;
            this.lbBauteil.Text = "lbBauteil";
            this.lbBauteil.WordWrap = false;
            // 
            // lbPosition
            // 
            this.lbPosition.AutoWidth = true;
            this.lbPosition.Dpi = 254F;
            this.lbPosition.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbPosition.LocationFloat = new DevExpress.Utils.PointFloat(891.9598F, 50.79987F);
            this.lbPosition.Name = "lbPosition";
            this.lbPosition.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbPosition.SizeF = new System.Drawing.SizeF(356.0816F, 50.80001F);
            this.lbPosition.StylePriority.UseFont = false;
            this.lbPosition.Text = "lbPosition";
            this.lbPosition.WordWrap = false;
            // 
            // lbProjektNr
            // 
            this.lbProjektNr.Dpi = 254F;
            this.lbProjektNr.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbProjektNr.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50.80003F);
            this.lbProjektNr.Name = "lbProjektNr";
            this.lbProjektNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbProjektNr.SizeF = new System.Drawing.SizeF(799.1153F, 50.79999F);
            this.lbProjektNr.StylePriority.UseFont = false;
            this.lbProjektNr.Text = "lbProjektNr";
            // 
            // xrLine3
            // 
            this.xrLine3.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
            this.xrLine3.Dpi = 254F;
            this.xrLine3.LineWidth = 3;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 101.6F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(1592F, 5F);
            // 
            // xrPanel1
            // 
            this.xrPanel1.CanShrink = true;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbIsoElemente,
            this.lbVZEHeader});
            this.xrPanel1.Dpi = 254F;
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60.99998F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new System.Drawing.SizeF(1592F, 50.8F);
            // 
            // lbVZEHeader
            // 
            this.lbVZEHeader.AutoWidth = true;
            this.lbVZEHeader.Dpi = 254F;
            this.lbVZEHeader.LocationFloat = new DevExpress.Utils.PointFloat(343.1666F, 0F);
            this.lbVZEHeader.Name = "lbVZEHeader";
            this.lbVZEHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbVZEHeader.SizeF = new System.Drawing.SizeF(320.4581F, 50.79997F);
            this.lbVZEHeader.StylePriority.UseFont = false;
            this.lbVZEHeader.Text = "lbVZEHeader";
            // 
            // lbIsoElemente
            // 
            this.lbIsoElemente.AutoWidth = true;
            this.lbIsoElemente.CanShrink = true;
            this.lbIsoElemente.Dpi = 254F;
            this.lbIsoElemente.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbIsoElemente.Name = "lbIsoElemente";
            this.lbIsoElemente.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbIsoElemente.SizeF = new System.Drawing.SizeF(814.1249F, 50.79997F);
            this.lbIsoElemente.StylePriority.UseFont = false;
            this.lbIsoElemente.Text = "lbIsoElemente";
            this.lbIsoElemente.WordWrap = false;
            this.lbIsoElemente.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lbIsoElemente_BeforePrint);
            // 
            // PositionReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupHeaderPosition,
            this.PageHeader});
            this.Dpi = 254F;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margins = new System.Drawing.Printing.Margins(254, 254, 100, 305);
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
