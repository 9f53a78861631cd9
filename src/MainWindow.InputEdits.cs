/*
 * Ribbon handlers that write the current position's connection type, insulation type and related
 * flags, and mirror those choices in the ribbon's drop-down glyphs, tooltips and captions. Every
 * handler reads the position through
 * Global.projects.CurrentProject.CurrentBauteil.CurrentPosition, so it works on whatever position
 * is current at click time. ckConType_ItemClick ends by calling ckVZE_ItemClick, which calls
 * SetAutoIsoSelectedIndex, so one click refreshes the connection, VZE and auto-insulation displays
 * in that order. Several handlers set forceCreateEle or flip the sign of FreeInputChanged.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Layout.Core;
using DevExpress.Xpf.Ribbon;
using IsoDesign.Data;
using IsoDesign.Views;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Application = System.Windows.Application;

namespace IsoDesign
{
    public partial class MainWindow
    {
        /// <summary>
        /// The sender picks one of three modes: a clicked connection check item, offsetEdit after
        /// the offset changed, or null to rebuild the ribbon from the stored AnschlussTyp.
        /// </summary>
        private void ckConType_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions are caught and discarded here, so the ribbon keeps whatever state it had
            // reached when one occurred.
            try
            {
                var act = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                if (sender != null && !sender.Equals(offsetEdit))
                {
                    lghDecke.Visibility = Visibility.Visible;
                    sbWandWD.IsEnabled = true;
                    // ckBasic has no fixed type and takes it from the sign of versatz. For
                    // example, versatz 0.05 gives PlatteOben with the ckHV glyph, -0.05 gives
                    // PlatteUnten with the ckUV glyph, and 0 gives BalkonPlatte.
                    if (ckBasic.IsChecked == true)
                    {
                        if (act.versatz > 0)
                        {
                            sbConnection.LargeGlyph = ckHV.Glyph;
                            sbConnection.ToolTip = Sprachliste[32];
                            act.AnschlussTyp = MemberType.PlatteOben;
                        }
                        else if (act.versatz < 0)
                        {
                            sbConnection.LargeGlyph = ckUV.Glyph;
                            sbConnection.ToolTip = Sprachliste[33];
                            act.AnschlussTyp = MemberType.PlatteUnten;
                        }
                        else if (act.versatz == 0)
                        {
                            sbConnection.LargeGlyph = ckBasic.Glyph;
                            sbConnection.ToolTip = Sprachliste[29];
                            act.AnschlussTyp = MemberType.BalkonPlatte;
                        }
                    }
                    else if (ckWu.IsChecked == true)
                    {
                        sbConnection.LargeGlyph = ckWu.Glyph;
                        sbConnection.ToolTip = Sprachliste[30];
                        act.AnschlussTyp = MemberType.WandUnten;
                        // Wall connections force WDVS on. The Sprachliste[172] notice is posted
                        // only when WDVS was off before, so clicking again does not repeat it.
                        if (!act.WDVS)
                        {
                            Nachricht.Content = Sprachliste[172];
                        }
                        act.WDVS = true;
                        // This must come after WDVS is set, because ckWDVS_CheckedChanged only
                        // reads act.WDVS to choose the sbWandWD glyph.
                        ckWDVS_CheckedChanged(null, null);
                        sbWandWD.IsEnabled = false;
                        lghDecke.Visibility = Visibility.Collapsed;
                    }
                    else if (ckWo.IsChecked == true)
                    {
                        sbConnection.LargeGlyph = ckWo.Glyph;
                        sbConnection.ToolTip = Sprachliste[31];
                        act.AnschlussTyp = MemberType.WandOben;
                        if (!act.WDVS)
                        {
                            Nachricht.Content = Sprachliste[172];
                        }
                        act.WDVS = true;
                        ckWDVS_CheckedChanged(null, null);
                        sbWandWD.IsEnabled = false;
                        lghDecke.Visibility = Visibility.Collapsed;
                    }
                    else if (ckHV.IsChecked == true)
                    {
                        // Unlike the other branches, ckHV and ckUV take the tooltip from the
                        // item's own Content text rather than from Sprachliste.
                        sbConnection.LargeGlyph = ckHV.Glyph;
                        sbConnection.ToolTip = ckHV.Content.ToString();
                        act.AnschlussTyp = MemberType.PlatteOben;
                    }
                    else if (ckUV.IsChecked == true)
                    {
                        sbConnection.LargeGlyph = ckUV.Glyph;
                        sbConnection.ToolTip = ckUV.Content.ToString();
                        act.AnschlussTyp = MemberType.PlatteUnten;
                    }
                }
                else if (sender != null && sender.Equals(offsetEdit))
                {
                    // After an offset edit only the three slab types are re-derived from the sign
                    // of versatz. A wall connection keeps its type whatever the offset.
                    if (act.AnschlussTyp == MemberType.BalkonPlatte || act.AnschlussTyp == MemberType.PlatteOben || act.AnschlussTyp == MemberType.PlatteUnten)
                    {
                        if (act.versatz > 0)
                        {
                            sbConnection.LargeGlyph = ckHV.Glyph;
                            sbConnection.ToolTip = Sprachliste[32];
                            act.AnschlussTyp = MemberType.PlatteOben;
                        }
                        else if (act.versatz < 0)
                        {
                            sbConnection.LargeGlyph = ckUV.Glyph;
                            sbConnection.ToolTip = Sprachliste[33];
                            act.AnschlussTyp = MemberType.PlatteUnten;
                        }
                        else if (act.versatz == 0)
                        {
                            sbConnection.LargeGlyph = ckBasic.Glyph;
                            sbConnection.ToolTip = Sprachliste[29];
                            act.AnschlussTyp = MemberType.BalkonPlatte;
                        }
                    }
                }
                else
                {
                    // With a null sender the stored type drives the ribbon. All three slab types
                    // check ckBasic, because ckBasic is the item that resolves to them through
                    // versatz. The wall types reapply WDVS without the notice.
                    if (act.AnschlussTyp == MemberType.BalkonPlatte)
                    {
                        sbConnection.LargeGlyph = ckBasic.Glyph;
                        sbConnection.ToolTip = Sprachliste[29];
                        ckBasic.IsChecked = true;
                    }
                    else if (act.AnschlussTyp == MemberType.PlatteOben)
                    {
                        sbConnection.LargeGlyph = ckHV.Glyph;
                        sbConnection.ToolTip = Sprachliste[32];
                        ckBasic.IsChecked = true;
                    }
                    else if (act.AnschlussTyp == MemberType.PlatteUnten)
                    {
                        sbConnection.LargeGlyph = ckUV.Glyph;
                        sbConnection.ToolTip = Sprachliste[33];
                        ckBasic.IsChecked = true;
                    }
                    else if (act.AnschlussTyp == MemberType.WandUnten)
                    {
                        sbConnection.LargeGlyph = ckWu.Glyph;
                        sbConnection.ToolTip = Sprachliste[30];
                        ckWu.IsChecked = true;
                        act.WDVS = true;
                        ckWDVS_CheckedChanged(null, null);
                        sbWandWD.IsEnabled = false;
                        lghDecke.Visibility = Visibility.Collapsed;
                    }
                    else if (act.AnschlussTyp == MemberType.WandOben)
                    {
                        sbConnection.LargeGlyph = ckWo.Glyph;
                        sbConnection.ToolTip = Sprachliste[31];
                        ckWo.IsChecked = true;
                        act.WDVS = true;
                        ckWDVS_CheckedChanged(null, null);
                        sbWandWD.IsEnabled = false;
                        lghDecke.Visibility = Visibility.Collapsed;
                    }
                }
                // Called with nulls so the VZE glyph and ckVZEonly follow act.VZE after the
                // connection change.
                ckVZE_ItemClick(null, null);
                // For a free balcony, any changed connection clears hasCE on every free edge. The
                // rebuild flags are raised only if at least one edge had it set. The sign flip
                // turns 3 into -3, but 0 stays 0.
                if(act.BalkonTyp == IsoDesign.BalconyType.Free)
                {
                    bool first = false;
                    foreach(var edge in act.FreeEdgeNodes)
                    {
                        if (edge.hasCE)
                        {
                            edge.hasCE = false;
                            first = true;
                        }
                    }
                    if (first)
                    {
                        forceCreateEle = true;
                        act.FreeInputChanged = -act.FreeInputChanged;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the insulation thickness dIso (0.08 or 0.12) and DaemmungTyp from the first checked
        /// insulation item, then updates the cv30 visibility, the concrete cover choice and the VZE
        /// controls.
        /// </summary>
        private void ckIsoTyp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // These reads sit outside the try, so a failure here reaches the caller instead of
            // being swallowed.
            var act = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            var prj = Global.projects.CurrentProject;
            // Set before the try so the flag stays raised even if a later step throws.
            forceCreateEle = true;
            try
            {
                // cv30 is hidden first and shown again only in the ckIsoPro branch when the
                // project Code is in Const.cv30CodeList.
                cv30.Visibility = Visibility.Collapsed;

                bool combs = false;

                if (ckIsoPro.IsChecked == true)
                {
                    dropdownIsoTyp.LargeGlyph = ckIsoPro.Glyph;
                    dropdownIsoTyp.Content = "ISOPRO®";
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.dIso = 0.08;
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.DaemmungTyp = DampingType.ISOPRO;
                    if (Const.cv30CodeList.Contains(Global.projects.CurrentProject.Code))
                    {
                        cv30.Visibility = Visibility.Visible;
                    }
                }
                else if (ckIsoMaxx.IsChecked == true)
                {
                    dropdownIsoTyp.LargeGlyph = ckIsoMaxx.Glyph;
                    dropdownIsoTyp.Content = "ISOMAXX®";
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.dIso = 0.12;
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.DaemmungTyp = DampingType.ISOMAXX;
                    // A one-time notice per project: ShowISOMAXXMessage is cleared after it is
                    // shown, and the notice is skipped entirely when intern is set. The
                    // ckAppLanguageGerman check picks the text language.
                    if (!intern && prj.ShowISOMAXXMessage)
                    {
                        if (ckAppLanguageGerman.IsChecked.Value)
                            ThemedMessageBox.Show("ISOMAXX Produktion läuft aus", "Bitte beachten Sie bei der Planung mit ISOMAXX, dass diese Elemente ab 31.7.2022 nicht mehr erhältlich sind. Planen Sie Objekte, die nach dem 31.7.2022 zur Ausführung kommen sollen nur mit dem neuen Element ISOPRO 120.", MessageBoxButton.OK, MessageBoxImage.Information);
                        else
                            ThemedMessageBox.Show("ISOMAXX production expires", "Please consider, that ISOMAXX elements will not be available from 31.7.2022. If projects will be realized after 31.7.2022, use the new ISOPRO 120 elements in your design.", MessageBoxButton.OK, MessageBoxImage.Information);
                        // Cleared only inside this block, so with intern set the flag stays true
                        // for a later non-intern selection.
                        prj.ShowISOMAXXMessage = false;
                    }
                }
                else if (ckIsoPro80.IsChecked == true)
                {
                    dropdownIsoTyp.LargeGlyph = ckIsoMaxx.Glyph;
                    dropdownIsoTyp.Content = "ISOPRO 80®";
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.dIso = 0.08;
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.DaemmungTyp = DampingType.ISOPRO80;
                    combs = true;
                    // Both combs types set BetonBalkon to 0 and BetonDecke to 1 on every
                    // selection, overwriting earlier values.
                    act.BetonBalkon = 0;
                    act.BetonDecke = 1;
                }
                else if (ckIsoPro120.IsChecked == true)
                {
                    dropdownIsoTyp.LargeGlyph = ckIsoMaxx.Glyph;
                    dropdownIsoTyp.Content = "ISOPRO 120®";
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.dIso = 0.12;
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.DaemmungTyp = DampingType.ISOPRO120;
                    combs = true;
                    act.BetonBalkon = 0;
                    act.BetonDecke = 1;
                    // When showIsomaxx is false, the project flag is cleared before the test
                    // below, so the notice can never show.
                    if (!showIsomaxx)
                    {
                        prj.ShowIPMessage = false;
                    }
                    if (!intern && showIP && prj.ShowIPMessage)
                    {
                        if (ckAppLanguageGerman.IsChecked.Value)
                            ThemedMessageBox.Show("ISOMAXX Produktion läuft aus", "Bitte beachten Sie bei der Planung mit ISOPRO 120, dass diese Elemente erst ab 1.8.2022 erhältlich sind. Planen Sie Objekte, die vor dem 1.8.2022 zur Ausführung kommen sollen noch mit ISOMAXX.", MessageBoxButton.OK, MessageBoxImage.Information);
                        else
                            ThemedMessageBox.Show("ISOMAXX production expires", "Please consider, that the new ISOPRO 120 elements will be available from 1.8.2022. If projects will be realized until 1.8.2022, use ISOMAXX elements in your design.", MessageBoxButton.OK, MessageBoxImage.Information);
                        prj.ShowIPMessage = false;
                    }
                }
                // Cover index 0 is kept only while cv30 is visible; otherwise it moves to 1. This
                // also runs when no insulation item is checked.
                if (cv30.Visibility == Visibility.Collapsed && cbConcreteCover.SelectedIndex == 0)
                {
                    cbConcreteCover.SelectedIndex = 1;
                }
                tragstufenResults.ckVZEonly.IsEnabled = combs;
                sbVZE.IsEnabled = combs;
            }
            catch (Exception)
            {
            }

            // Outside the try, so the automatic insulation index is recalculated even if the
            // branches above threw.
            SetAutoIsoSelectedIndex();
        }

        /// <summary>
        /// Each time the popup opens, the items whose indices are listed in IP120.hEle_ are
        /// restyled: "VZEitemStyle" if either combs insulation type is checked, otherwise
        /// "notVZEitemStyle". This way the list reflects the current insulation choice.
        /// </summary>
        private void CbhIsoMan_PopupOpening(object sender, DevExpress.Xpf.Editors.OpenPopupEventArgs e)
        {
            int count = IP120.hEle_.Count();
            if (ckIsoPro80.IsChecked == true || ckIsoPro120.IsChecked == true)
            {
                for (int i = 0; i < count; i++)
                {
                    ((ComboBoxEditItem)(cbhIsoMan.Items[IP120.hEle_[i]])).Style = ((Style)Application.Current.Resources["VZEitemStyle"]);
                }
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    ((ComboBoxEditItem)(cbhIsoMan.Items[IP120.hEle_[i]])).Style = ((Style)Application.Current.Resources["notVZEitemStyle"]);
                }
            }
        }

        /// <summary>
        /// Only the glyph changes; act.WDVS is read, not written. Neither parameter is used, so
        /// other handlers call it with nulls after they set WDVS.
        /// </summary>
        private void ckWDVS_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var act = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            try
            {
                if (!act.WDVS)
                {
                    sbWandWD.LargeGlyph = ckOhneWD.Glyph;
                }
                else
                {
                    sbWandWD.LargeGlyph = ckWDVS.Glyph;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the glyph and caption of the checked bearing item to sbLager. If neither item is
        /// checked, the thrown ArgumentOutOfRangeException is caught below, which also skips the
        /// free-edge update.
        /// </summary>
        private void ckLagerung_ItemClick(object sender, ItemClickEventArgs e)
        {
            var act = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // Raised before the try, so it stays set even in the neither-checked case.
            forceCreateEle = true;
            try
            {
                if (ckContLager.IsChecked == true)
                {
                    sbLager.LargeGlyph = ckContLager.Glyph;
                    sbLager.Content = ckContLager.Content;
                }
                else if (ckDiscontLager.IsChecked == true)
                {
                    sbLager.LargeGlyph = ckDiscontLager.Glyph;
                    sbLager.Content = ckDiscontLager.Content;
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
                // Only a real click, with a non-null sender, marks the first free edge as needing
                // elements and flips FreeInputChanged. Calls with null sender update the display
                // alone.
                if (act.FreeEdgeList.Count > 0 && sender != null)
                {
                    act.FreeEdgeList[0].needElements = true;
                    act.FreeInputChanged = -act.FreeInputChanged;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows act.VZE without changing it: false gives the ckComplete glyph and unchecks
        /// ckVZEonly, true gives the ckVZE glyph and checks it.
        /// </summary>
        private void ckVZE_ItemClick(object sender, ItemClickEventArgs e)
        {
            var act = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            try
            {
                if (!act.VZE)
                {
                    sbVZE.LargeGlyph = ckComplete.Glyph;
                    tragstufenResults.ckVZEonly.IsChecked = false;
                }
                else
                {
                    sbVZE.LargeGlyph = ckVZE.Glyph;
                    tragstufenResults.ckVZEonly.IsChecked = true;
                }
            }
            catch (Exception)
            {
            }
            // Runs outside the try, so the auto insulation index is refreshed even if the display
            // update failed.
            SetAutoIsoSelectedIndex();
        }

        private void freieLEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Any edit of this field only raises forceCreateEle; the value itself is not read
            // here.
            forceCreateEle = true;
        }

        #region //distanzen

        private void colDistancex_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void textcolDistanceX_TextChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void colDistancey_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void textcolDistanceY_TextChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        #region //Hebelarme

        private void col1Lever_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void col2Lever_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void col3Lever_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void col4Lever_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        #endregion //Hebelarme

        #endregion //distanzen

        #region //loggialänge

        private void col1Loggia_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void col2Loggia_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void col3Loggia_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        #endregion //loggialänge

        #region //Seitenverhältnis

        private void colInner_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void colxOuter_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void colxmOuter_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void colyOuter_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void colymOuter_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void colxyOuter_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        #endregion //Seitenverhältnis

        #region //anzahlRänder

        private void cbRand_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
        }

        #endregion //anzahlRänder

        #region //Lasten

        #region//auflast

        private void gAreaCombo_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
        }

        private void gAreaEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void g2AreaEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void textg2Area_TextChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void qAreaEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void textqArea_TextChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        #endregion //auflast

        #region //Geländerzusatzlast

        private void gRailingEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void textgRailing_TextChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void qRailingEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        private void textqRailing_TextChanged(object sender, EditValueChangedEventArgs e)
        {
        }

        #endregion //Geländerzusatzlast

        #endregion //Lasten

        private void ckSurround_Click(object sender, RoutedEventArgs e)
        {
        }

        private void gammaGEdit_EditValueChanged(object sender, RoutedEventArgs e)
        {
        }

        private void gammaQEdit_EditValueChanged(object sender, RoutedEventArgs e)
        {
        }

        private void psiEdit_EditValueChanged(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Restores the gammaG, gammaQ and psi2 text fields from the Const tables, using the
        /// project Code cast to int as the index. The invariant culture with "0.00" turns 1.35 into
        /// "1.35" and 1.5 into "1.50" whatever the UI culture. If a lookup throws, the fields
        /// already written keep their new text and the later ones keep their old text.
        /// </summary>
        private void btDefault_ItemClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var prj = Global.projects.CurrentProject;
                gammaGEdit.Text = Const.gammaG[(int)prj.Code].ToString("0.00", CultureInfo.InvariantCulture);
                gammaQEdit.Text = Const.gammaQ[(int)prj.Code].ToString("0.00", CultureInfo.InvariantCulture);
                psiEdit.Text = Const.psi2[(int)prj.Code].ToString("0.00", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
        }
    }
}
