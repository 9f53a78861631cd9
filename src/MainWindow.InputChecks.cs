/*
 * Collects the validation messages stored on the current position and shows them to the user, then
 * sets the ribbon buttons and indicators from how many messages are shown. EingabenPruefen
 * rebuilds the input message panel and the checkInput tooltip, then runs a bending-slenderness
 * check. DesignPruefen rebuilds the design message panel. Both end by calling SetErrorState.
 * SetErrorState reads the child counts of both panels, so each call reflects the latest contents
 * of both panels, not only the one just rebuilt. All three methods read the same current position
 * through Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using IsoDesign.Data;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.DataValidation;
using OfficeOpenXml.DataValidation.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Resources;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Layout.Core;

namespace IsoDesign
{
    public partial class MainWindow : DXRibbonWindow
    {
        #region "Funktionen"
        /// <summary>
        /// Eingabewerte prüfen
        /// </summary>        
        public void EingabenPruefen()
        {
            // The position is fetched before the try block because the slenderness check after the
            // block also needs it. If anything in this chain is null, the method throws before any
            // panel is touched.
            IsoPosition_ CurPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            // Any exception inside this block is caught and dropped. Execution then continues with
            // the slenderness check, and the panel and tooltip keep whatever was added up to that
            // point.
            try
            {
                // Each InputFehler member holds one message string for one input, and null means
                // that input has no message. Every non-null string that applies to the current
                // balcony type becomes one TextBlock in the panel.
                InputFehler Eingabe = CurPosition.inputFehler;
                headerInputFehlerInfo.Text = Sprachliste[202];
                // The panel is cleared first so that repeated calls replace the old messages
                // instead of adding to them. SetErrorState later uses the child count of this
                // panel as the number of input errors.
                PanelInputFehlerInfo.Children.Clear();
                // The header is created when the tooltip is rebuilt. It is then passed to
                // SetErrorState, which sets its text to the error or no-error entry.
                SuperTipHeaderItem tipHeader;
                                
                if (Eingabe.hBalkon != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.hBalkon };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.Versatz != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.Versatz };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.hVoute != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.hVoute };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                // Length and cantilever messages are filtered by balcony type: suffix 1 goes with
                // Basic, 2 with Loggia, 3 with InsideCorner and 4 with OutsideCorner. A LaengeX1
                // message on a Loggia position is therefore never shown and does not count as an
                // error.
                if (Eingabe.LaengeX1 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Basic)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.LaengeX1 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.LaengeY1 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Basic)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.LaengeY1 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.LaengeX2 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Loggia)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.LaengeX2 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.LaengeY2 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Loggia)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.LaengeY2 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.KragarmY2 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Loggia)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.KragarmY2 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.LaengeX3 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.InsideCorner)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.LaengeX3 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.LaengeY3 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.InsideCorner)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.LaengeY3 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.KragarmX3 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.InsideCorner)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.KragarmX3 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.KragarmY3 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.InsideCorner)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.KragarmY3 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.LaengeX4 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.LaengeX4 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.LaengeY4 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.LaengeY4 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.KragarmX4 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.KragarmX4 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.KragarmY4 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.KragarmY4 };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                // The messages from here down to eta_v are shown for every balcony type, with the
                // single exception of ColDistanceY.
                if (Eingabe.hDecke != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.hDecke };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.hWand != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.hWand };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.hIso != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.hIso };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.hWDVS != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.hWDVS };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.FreieLl != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.FreieLl };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.FreieLr != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.FreieLr };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.ColDistanceX != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.ColDistanceX };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                // ColDistanceY is the only general field with a type filter, and it is skipped
                // only for Loggia positions.
                if (Eingabe.ColDistanceY != null && CurPosition.BalkonTyp != IsoDesign.BalconyType.Loggia)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.ColDistanceY };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.gDelta != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.gDelta };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.qBalkon != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.qBalkon };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.gBruestung != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.gBruestung };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.qHolm != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.qHolm };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.eta_m != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.eta_m };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }
                if (Eingabe.eta_v != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.eta_v };
                    PanelInputFehlerInfo.Children.Add(Meldung);
                }

                // SuperTips
                (checkInput.SuperTip.Items).Clear();
                // The tooltip items are cleared before the header is added, so the header is
                // always the first item and the message items follow it. Its content stays empty
                // until SetErrorState fills it in.
                tipHeader = new SuperTipHeaderItem();
                (checkInput.SuperTip.Items).Add(tipHeader);

                // The tooltip repeats the panel checks with the same balcony-type filters. Here
                // hVoute is listed before Versatz, while the panel lists Versatz first.
                if (Eingabe.hBalkon != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.hBalkon,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.hVoute != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.hVoute,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.Versatz != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.Versatz,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.LaengeX1 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Basic)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.LaengeX1,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.LaengeY1 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Basic)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.LaengeY1,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.LaengeX2 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Loggia)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.LaengeX2,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.LaengeY2 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Loggia)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.LaengeY2,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.KragarmY2 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.Loggia)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.KragarmY2,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.LaengeX3 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.InsideCorner)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.LaengeX3,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.LaengeY3 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.InsideCorner)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.LaengeY3,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.KragarmX3 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.InsideCorner)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.KragarmX3,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.KragarmY3 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.InsideCorner)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.KragarmY3,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.LaengeX4 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.LaengeX4,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.LaengeY4 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.LaengeY4,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.KragarmX4 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.KragarmX4,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.KragarmY4 != null && CurPosition.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.KragarmY4,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.hDecke != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.hDecke,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.hWand != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.hWand,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.hIso != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.hIso,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.hWDVS != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.hWDVS,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.FreieLl != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.FreieLl,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.FreieLr != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.FreieLr,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.ColDistanceX != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.ColDistanceX,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.ColDistanceY != null && CurPosition.BalkonTyp != IsoDesign.BalconyType.Loggia)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.ColDistanceY,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.gDelta != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.gDelta,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.qBalkon != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.qBalkon,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.gBruestung != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.gBruestung,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.qHolm != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.qHolm,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.eta_m != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.eta_m,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                if (Eingabe.eta_v != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.eta_v,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }
                // line1 is added only to the tooltip and never to the panel. It therefore does not
                // count toward the panel's child count, so on its own it changes neither the glyph
                // nor the Calculate button.
                if (Eingabe.line1 != null)
                {
                    SuperTipItem stip = new SuperTipItem
                    {
                        Content = Eingabe.line1,
                    };
                    (checkInput.SuperTip.Items).Add(stip);
                }

                // The header is passed in so that SetErrorState can set its text. That text
                // depends on the combined number of input and design messages.
                SetErrorState(tipHeader);
                // Ergebnis-Button deaktivieren
                btResult.LargeGlyph = previewNotOK;
                // The result button is disabled at the end of every pass through this block,
                // whether or not any messages were found.
                btResult.IsEnabled = false;
            }
            catch (Exception) { }

            // Biegeschlankheitsprüfung
            var lk = 100.0;
            // lk and d are only used inside the type check below. Free and Loggia match no case in
            // the switch and are also excluded from that check, so their default values of 100 and
            // 1.0 are never evaluated.
            var d = 1.0;

            switch (CurPosition.BalkonTyp)
            {
                case IsoDesign.BalconyType.Basic:
                    // For Basic, the length used for the ratio is LaengeY1.
                    d = CurPosition.LaengeY1;
                    break;
                case IsoDesign.BalconyType.InsideCorner:
                    // This works out to LaengeX3 plus the larger of the two cantilevers. For
                    // example, with LaengeX3 = 2.0, KragarmX3 = 1.2 and KragarmY3 = 1.5, d is 3.5.
                    d = Math.Max(CurPosition.LaengeX3 + CurPosition.KragarmX3
                                 ,CurPosition.LaengeX3 + CurPosition.KragarmY3);
                    break;
                case IsoDesign.BalconyType.OutsideCorner:
                    // For OutsideCorner, the length is the larger of the two cantilever values.
                    d = Math.Max(CurPosition.KragarmX4, CurPosition.KragarmY4);
                    break;
            }

            // The info is hidden first, so it only appears when the current values exceed the
            // limit. A warning left over from an earlier call is cleared this way.
            BiegeSchlankheitInfo.Visibility = Visibility.Hidden;

            if (CurPosition.BalkonTyp != IsoDesign.BalconyType.Free && CurPosition.BalkonTyp != IsoDesign.BalconyType.Loggia)
            {
                // The index comes from the smaller of hBalkon and hDecke, minus 0.160, times 100,
                // rounded to one decimal, clamped to the range 0 to 12, then truncated to an int.
                // For example, 0.20 and 0.22 give 0.04 × 100 = 4 → index 4. A value of 0.15 gives
                // −1 → 0, and 0.30 gives 14 → 12. Because the clamp keeps the index at 12 or
                // below, Elementhoehe must have at least 13 entries.
                var hIndex = (int)Math.Max(0, Math.Min(Math.Round((Math.Min(CurPosition.hBalkon, CurPosition.hDecke) - 0.160) * 100, 1), 12));
                // A nonzero hIsoManuell replaces the height-derived index with the manually chosen
                // hIsoIndexMan. That value is not clamped.
                if (CurPosition.hIsoManuell != 0)
                    hIndex = CurPosition.hIsoIndexMan;
                var bdIndex = CurPosition.BetondeckungIndex;
                // The effective depth is the element height from the table minus the concrete
                // cover for the position's cover index. Both table values are divided by 1000
                // before they are subtracted.
                var d_ef = IsoTyp.Elementhoehe[hIndex] / 1000.0 - IsoDesign.Data.Const.Betondeckung[bdIndex] / 1000.0;
                // As an example with assumed table values 200 and 30, d_ef is 0.170. A Basic
                // position with LaengeY1 = 2.5 then gives lk ≈ 14.7, which exceeds 14 and shows
                // the warning.
                lk = d / d_ef;
                // The text always ends in "> 14" and is rewritten on every checked call, but the
                // panel holding it is only visible when lk exceeds 14. For Free and Loggia
                // positions the text keeps its previous value.
                vorh_Schlankheit.Text = "lk / d = " + Math.Round(lk, 1).ToString() + " > 14";
                if (lk > 14)
                    BiegeSchlankheitInfo.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Designeingaben prüfen
        /// </summary>        
        public void DesignPruefen()
        {
            // Unlike in EingabenPruefen, the position is read inside the try block here. A failure
            // anywhere is swallowed, and no state update happens.
            try
            {
                IsoPosition_ CurPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                InputFehler Eingabe = CurPosition.inputFehler;
                // Only KollisionGrundriss contributes to the design panel, so the panel holds
                // either zero or one message.
                PanelDesignFehlerInfo.Children.Clear();
                if (Eingabe.KollisionGrundriss != null)
                {
                    TextBlock Meldung = new TextBlock() { Text = Eingabe.KollisionGrundriss };
                    PanelDesignFehlerInfo.Children.Add(Meldung);
                }

                // No header is passed, so the tooltip header keeps the text it was given in the
                // last input check. The input glyph is still recomputed from the input panel's
                // current count.
                SetErrorState();
            }
            catch (Exception) { }
        }
                
        /// <summary>
        /// Eingabe- und Designzustand prüfen
        /// </summary>
        private void SetErrorState(SuperTipHeaderItem tipHeader = null)
        {
            // If any of these three controls is not yet available, the method changes nothing. The
            // other controls it uses are not checked.
            if (checkInput == null || btResult == null || InputFehlerInfo == null)
                return;

            IsoPosition_ CurPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            // The input glyph depends only on the input panel. Lines that exist only in the
            // tooltip, such as line1, have no effect on it.
            checkInput.Glyph = (PanelInputFehlerInfo.Children.Count == 0) ? imageOK : imageNotOK;
            // This method only ever switches checkDesign to imageNotOK. It never sets it back to
            // imageOK, even when the design panel is empty.
            if (PanelDesignFehlerInfo.Children.Count != 0)
                checkDesign.Glyph = imageNotOK;

            // Input and design messages are added together, so a message in either panel counts as
            // an error state.
            if (PanelInputFehlerInfo.Children.Count + PanelDesignFehlerInfo.Children.Count == 0)
            {
                InputFehlerInfo.Visibility = Visibility.Collapsed;
                // Sprachliste entry 173 is used when there are no messages, and entry 202 when
                // there are. Entry 202 is the same one EingabenPruefen writes into the panel
                // header.
                if (tipHeader != null) tipHeader.Content = Sprachliste[173];

                // When there are no errors, Calculate is enabled only if no result is available
                // yet. Otherwise its current state is left unchanged. The print button is not
                // touched in this branch.
                if (!CurPosition.ResultAvailable)
                    btCalculate.IsEnabled = true;
            }
            else
            {
                InputFehlerInfo.Visibility = Visibility.Visible;
                if (tipHeader != null) tipHeader.Content = Sprachliste[202];
                // Any message in either panel disables both Calculate and Print and sets the
                // checkInput tooltip from the static checkInputMessage.
                btCalculate.IsEnabled = false;
                btPrint.IsEnabled = false;
                checkInput.ToolTip = MainWindow.checkInputMessage;
            }

            // The message panel is moved between gridFree and gridStandard so that it appears in
            // the layout that matches the balcony type. It is moved only when its current parent
            // is the other grid.
            if (CurPosition.BalkonTyp == IsoDesign.BalconyType.Free)
            {
                if (InputFehlerInfo.GetParent() == gridStandard)
                {
                    // The panel is removed before it is added to the other grid because a WPF
                    // element can have only one parent. Adding it while it is still a child of the
                    // first grid would throw.
                    gridStandard.Children.Remove(InputFehlerInfo);
                    gridFree.Children.Add(InputFehlerInfo);
                }
            }
            else
            {
                // This is the same move in the opposite direction, for every balcony type other
                // than Free.
                if (InputFehlerInfo.GetParent() == gridFree)
                {
                    gridFree.Children.Remove(InputFehlerInfo);
                    gridStandard.Children.Add(InputFehlerInfo);
                }
            }
        }
        #endregion
    }
}
