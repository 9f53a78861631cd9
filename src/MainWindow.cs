/*
 * Event handlers for the main ribbon window, grouped by feature. The application and print
 * language pickers show the checked language's icon on their split buttons. The application picker
 * then runs a new Translation pass, while the print picker stores the language on the current
 * project. The length-unit combo box writes a metre factor and unit name to every position of the
 * current project and sets the input masks to match. The two drawing canvases share the zoom,
 * zoomFree, deltaX/deltaY and click-point fields, and every zoom, pan, font or section change
 * finishes by calling neuZeichnen. Text editors move focus on Enter or Tab and select their whole
 * content when they gain focus.
 */
using System;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Layout.Core;
using DevExpress.Xpf.Ribbon;
using IsoDesign.Data;
using IsoDesign.Dialogs;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearAlgebra.Double.Solvers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IsoDesign
{
    public partial class MainWindow : DXRibbonWindow
    {
        #region Methoden

        #region Slotmehtoden

        /// <summary>
        /// Copies the checked language's Glyph and LargeGlyph onto sbAppLanguage and gives that
        /// language, together with Sprachliste, to a new Translation bound to this window. The
        /// chain is tested top to bottom and the first checked item wins. If sbAppLanguage is null,
        /// no glyph changes and the translation still runs with the German default.
        /// </summary>
        private void AppLanguage_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                // German is the result whenever no checkbox in the chain is checked, or when
                // sbAppLanguage is null.
                var lang = IsoDesign.Data.Language.German;

                if (sbAppLanguage != null)
                {
                    // This test stands alone, not as the head of the else-if chain below. If
                    // Numbers and, for example, French are both checked, French overwrites both
                    // the glyph and the language chosen here.
                    if (ckAppLanguageNumbers.IsChecked == true)
                    {
                        sbAppLanguage.Glyph = ckAppLanguageNumbers.Glyph;
                        sbAppLanguage.LargeGlyph = ckAppLanguageNumbers.LargeGlyph;
                        lang = IsoDesign.Data.Language.NotSet;
                    }

                    if (ckAppLanguageGerman.IsChecked == true)
                    {
                        sbAppLanguage.Glyph = ckAppLanguageGerman.Glyph;
                        sbAppLanguage.LargeGlyph = ckAppLanguageGerman.LargeGlyph;
                        lang = IsoDesign.Data.Language.German;
                    }
                    else if (ckAppLanguageUK.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageUK.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageUK.Glyph;
                        lang = IsoDesign.Data.Language.English;
                    }
                    else if (ckAppLanguageFR.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageFR.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageFR.Glyph;
                        lang = IsoDesign.Data.Language.French;
                    }
                    else if (ckAppLanguageLT.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageLT.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageLT.Glyph;
                        lang = IsoDesign.Data.Language.Lithaunian;
                    }
                    else if (ckAppLanguageDK.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageDK.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageDK.Glyph;
                        lang = IsoDesign.Data.Language.Danish;
                    }

                    else if (ckAppLanguageFI.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageFI.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageFI.Glyph;
                        lang = IsoDesign.Data.Language.Finnisch;
                    }

                    else if (ckAppLanguageRO.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageRO.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageRO.Glyph;
                        lang = IsoDesign.Data.Language.Romanian;
                    }

                    else if (ckAppLanguageET.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageET.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageET.Glyph;
                        lang = IsoDesign.Data.Language.Estonian;
                    }

                    else if (ckAppLanguageSK.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageSK.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageSK.Glyph;
                        lang = IsoDesign.Data.Language.Slovakian;
                    }
                    
                    else if (ckAppLanguageCZ.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageCZ.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageCZ.Glyph;
                        lang = IsoDesign.Data.Language.Czech;
                    }
                    else if (ckAppLanguagePL.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguagePL.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguagePL.Glyph;
                        lang = IsoDesign.Data.Language.Polish;
                    }
                    else if (ckAppLanguageRUS.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageRUS.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageRUS.Glyph;
                        lang = IsoDesign.Data.Language.Russian;
                    }
                    
                    else if (ckAppLanguageNL.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageNL.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageNL.Glyph;
                        lang = IsoDesign.Data.Language.Dutch;
                    }
                    
                    else if (ckAppLanguageHUN.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageHUN.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageHUN.Glyph;
                        lang = IsoDesign.Data.Language.Hungarian;
                    }
                    
                    else if (ckAppLanguageESP.IsChecked == true)
                    {
                        sbAppLanguage.LargeGlyph = ckAppLanguageESP.LargeGlyph;
                        sbAppLanguage.Glyph = ckAppLanguageESP.Glyph;
                        lang = IsoDesign.Data.Language.Spanish;
                    }

                }

                // A fresh Translation is created on each call and receives only this window; the
                // sender and event arguments are not forwarded.
                var translation = new Translation { MainWindow = this };
                // Only the lang value chosen above and the current Sprachliste reach the
                // translation, so no other state from the checkboxes is passed on.
                translation.TranslationChanged(null, null, Sprachliste, lang);
            }
            catch (Exception error)
            {

            }
        }

        /// <summary>
        /// Works like the application picker, but it only stores the choice in the current
        /// project's PrintLanguage and starts no translation. Here Numbers is last in one single
        /// else-if chain, so any checked real language takes priority over it. If nothing is
        /// checked, PrintLanguage keeps its previous value.
        /// </summary>
        private void PrintLanguage_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var project = Global.projects.CurrentProject;

            try
            {
                if (sbPrintLanguage != null)
                {
                    if (ckPrintLanguageGerman.IsChecked == true)
                    {
                        sbPrintLanguage.Glyph = ckPrintLanguageGerman.Glyph;
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageGerman.LargeGlyph;
                        project.PrintLanguage = IsoDesign.Data.Language.German;
                    }
                    else if (ckPrintLanguageUK.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageUK.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageUK.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.English;
                    }
                    else if (ckPrintLanguageFR.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageFR.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageFR.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.French;
                    }

                    else if (ckPrintLanguageLT.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageLT.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageLT.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Lithaunian;
                    }

                    else if (ckPrintLanguageDK.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageDK.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageDK.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Danish;
                    }

                    else if (ckPrintLanguageFI.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageFI.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageFI.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Finnisch;
                    }

                    else if (ckPrintLanguageRO.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageRO.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageRO.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Romanian;
                    }

                    else if (ckPrintLanguageET.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageET.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageET.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Estonian;
                    }

                    else if (ckPrintLanguageSK.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageSK.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageSK.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Slovakian;
                    }
                    
                    else if (ckPrintLanguageCZ.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageCZ.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageCZ.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Czech;
                    }

                    else if (ckPrintLanguagePL.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguagePL.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguagePL.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Polish;
                    }

                    else if (ckPrintLanguageRUS.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageRUS.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageRUS.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Russian;
                    }
                    
                    else if (ckPrintLanguageNL.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageNL.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageNL.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Dutch;
                    }
                    
                    else if (ckPrintLanguageHUN.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageHUN.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageHUN.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Hungarian;
                    }

                    else if (ckPrintLanguageESP.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageESP.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageESP.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.Spanish;
                    }

                    else if (ckPrintLanguageNumbers.IsChecked == true)
                    {
                        sbPrintLanguage.LargeGlyph = ckPrintLanguageNumbers.LargeGlyph;
                        sbPrintLanguage.Glyph = ckPrintLanguageNumbers.Glyph;
                        project.PrintLanguage = IsoDesign.Data.Language.NotSet;
                    }
                }
            }
            catch (Exception error)
            {

            }
        }

        /// <summary>
        /// Switches the length unit chosen in viewProgProp.cbEinheitenL. It writes the factor and
        /// unit name to all positions, sets all length editors to one matching input mask, and may
        /// redraw. The method is public and can be called with a null sender; in that case the
        /// redraw is skipped.
        /// </summary>
        public void cbEinheitenL_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // The current position is read before the try block. It is used only for the
            // balcony-type check at the end.
            var help = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            double t = 1;
            string einheit = "m";

            try
            {
                string valueDisplayFormat = "#0.00;";
                // Index 0, 1 and 2 select metres, centimetres or millimetres, with a factor of 1,
                // 100 or 1000 units per metre. For example, 2.5 m corresponds to 250 cm or 2500
                // mm. Any other index, such as -1 when nothing is selected, keeps the metre
                // defaults set above.
                if (viewProgProp.cbEinheitenL.SelectedIndex == 0)
                {
                    einheit = "m";
                    t = 1;
                    valueDisplayFormat = "#0.00;";
                }
                else if (viewProgProp.cbEinheitenL.SelectedIndex == 1)
                {
                    einheit = "cm";
                    t = 100;
                    // The cm and mm masks allow no decimals, while the metre mask keeps two
                    // decimal places.
                    valueDisplayFormat = "###0;";
                }
                else if (viewProgProp.cbEinheitenL.SelectedIndex == 2)
                {
                    einheit = "mm";
                    t = 1000;
                    valueDisplayFormat = "####0;";
                }

                // Every position of every Bauteil in the current project gets the same factor and
                // unit, not only the current position. Positions added later must therefore take
                // the unit over separately.
                foreach (var bauteil in Global.projects.CurrentProject.BauteilList)
                {
                    foreach (var position in bauteil.PositionList)
                    {
                        position.laengenEinheitWert = t;
                        position.laengenEinheit = einheit;
                    }
                }

                #region Aufskantung
               
                // Each dimension has up to three editors (the vN…Edit field, a
                // textLaenge/textKragarm field and a textGr field). All of them get the same mask,
                // so values look the same in every view.
                v1LengthxEdit.Mask = valueDisplayFormat;
                textGrLaengeX1.Mask = valueDisplayFormat;
                
                v1LengthyEdit.Mask = valueDisplayFormat;
                textLaengeY1.Mask = valueDisplayFormat;
                textGrLaengeY1.Mask = valueDisplayFormat;
              
                v2LengthxEdit.Mask = valueDisplayFormat;
                textGrLaengeX2.Mask = valueDisplayFormat;
               
                v2LengthyEdit.Mask = valueDisplayFormat;
                textLaengeY2.Mask = valueDisplayFormat;
                textGrLaengeY2.Mask = valueDisplayFormat;
               
                v2CantileveryEdit.Mask = valueDisplayFormat;
                textKragarmY2.Mask = valueDisplayFormat;
                textGrKragarmY2.Mask = valueDisplayFormat;
              
                v3LengthxEdit.Mask = valueDisplayFormat;
                textGrLaengeX3.Mask = valueDisplayFormat;
               
                v3LengthyEdit.Mask = valueDisplayFormat;
                textLaengeY3.Mask = valueDisplayFormat;
                textGrLaengeY3.Mask = valueDisplayFormat;
            
                v3CantileverxEdit.Mask = valueDisplayFormat;
                textGrKragarmX3.Mask = valueDisplayFormat;
               
                v3CantileveryEdit.Mask = valueDisplayFormat;
                textKragarmY3.Mask = valueDisplayFormat;
                textGrKragarmY3.Mask = valueDisplayFormat;
               
                v4LengthxEdit.Mask = valueDisplayFormat;
                textGrLaengeX4.Mask = valueDisplayFormat;
                
                v4LengthyEdit.Mask = valueDisplayFormat;
                textGrLaengeY4.Mask = valueDisplayFormat;
              
                v4CantileverxEdit.Mask = valueDisplayFormat;
                textGrKragarmX4.Mask = valueDisplayFormat;
                
                v4CantileveryEdit.Mask = valueDisplayFormat;
                textKragarmY4.Mask = valueDisplayFormat;
                textGrKragarmY4.Mask = valueDisplayFormat;

                freieLlEdit.Mask = valueDisplayFormat;
                freieLrEdit.Mask = valueDisplayFormat;

                #endregion

                // Only the Free balcony type is redrawn here, and only when the call comes from
                // the control itself (sender not null).
                if (sender != null && help.BalkonTyp == IsoDesign.BalconyType.Free)
                    neuZeichnen();
            }
            catch (Exception error)
            {

            }
        }
        
        /// <summary>
        /// Runs the application-language handler again, so the translation pass repeats with the
        /// current language checkboxes.
        /// </summary>
        private void ckShowTooltips_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            AppLanguage_CheckedChanged(sender, e);
        }

        private void ckHints_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        #region Hilfe

        /// <summary>
        /// Docks the ProgrammInfo panel to the left of layoutGroup1 and brings its support tab to
        /// the front. btInfo_ItemClick does the same for the version tab.
        /// </summary>
        private void btSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Dockmanager1.DockController.Dock(ProgrammInfo, layoutGroup1, DockType.Left);
                tbSupport.IsSelected = true;
            }
            catch (Exception error) 
            {
                
            }
          
        }

        private void btHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // UseShellExecute = true lets the operating system open the document address with
                // its default handler; without it, Process.Start tries to run the address as a
                // program on .NET Core.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.manufacturer.example/downloads/Anleitung_zu_ISODESIGN.pdf") { UseShellExecute = true });
            }
            catch (Exception error)
            {
                // If the launch throws, the user sees a message taken from Sprachliste instead of
                // an error.
                ThemedMessageBox.Show(Sprachliste[399]);
            }
        }

        private void btInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Dockmanager1.DockController.Dock(ProgrammInfo, layoutGroup1, DockType.Left);
                tbVersion.IsSelected = true;
            }
            catch (Exception error)
            {

            }
        }

        /// <summary>
        /// Builds a new registration dialog on each click, labels it from Sprachliste and shows it
        /// modally.
        /// </summary>
        private void btRegister_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var project = Global.projects.CurrentProject;

                // The regDialog field is replaced each time, so it always refers to the most
                // recently opened dialog.
                regDialog = new RegisterWindow();
                regDialog.gbRegistration.Header = Sprachliste[79];
                regDialog.lbCompanyName.Label = Sprachliste[95];
                regDialog.lbCompanyCity.Label = Sprachliste[97];
                regDialog.lbAnsprechpartner.Label = Sprachliste[227];
                regDialog.lbCompanyPhone.Label = Sprachliste[98];
                regDialog.lbCompanyMail.Label = Sprachliste[99];
                // The privacy label does not come from Sprachliste: German gets a German literal
                // and every other language gets English.
                if(Global.options.ProgramLanguage == IsoDesign.Data.Language.German)
                    regDialog.lbPrivacy.Label = "Datenschutz";
                else
                    regDialog.lbPrivacy.Label = "Privacy policy";

                regDialog.Visibility = Visibility.Visible;

                
                    // ShowDialog blocks this handler until the dialog closes.
                    regDialog.ShowDialog();
            }
            catch (Exception error)
            {

            }
         
        }

        #endregion

        #region Zeichenfelder

        #region FontSize
        /// <summary>
        /// BarFontSize.Tag holds the drawing font size as an integer, and Convert.ToInt32 treats a
        /// null Tag as 0. The size grows by 2 while it is below 29. For example, 27 becomes 29 and
        /// then stays there, while 28 becomes 30. The drawing is redrawn even when the size did not
        /// change.
        /// </summary>
        private void btFontSizeLarge_ItemClick(object sender, ItemClickEventArgs e) 
        {
            if (Convert.ToInt32(this.BarFontSize.Tag) < 29)
            {
                this.BarFontSize.Tag = Convert.ToInt32(this.BarFontSize.Tag) + 2;
            }
            neuZeichnen();
        }

        /// <summary>
        /// The size shrinks by 2 while it is above 5. For example, 7 becomes 5 and stays; 6 becomes
        /// 4.
        /// </summary>
        private void btFontSizeSmall_ItemClick(object sender, ItemClickEventArgs e) 
        {
            if (Convert.ToInt32(this.BarFontSize.Tag) > 5)
            {
                this.BarFontSize.Tag = Convert.ToInt32(this.BarFontSize.Tag) - 2;
            }
            neuZeichnen();
        }
        #endregion

        #region Schnitt
        /// <summary>
        /// Toggles the section view and swaps the button icon between the back and forward glyphs.
        /// This only works when the click comes from a BarButtonItem, because sender is cast to
        /// that type.
        /// </summary>
        private void ShowSchnittItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            showSchnitt = !showSchnitt;
            var button = (BarButtonItem)sender;
            if (showSchnitt) button.Glyph = back;
            else button.Glyph = forward;
            neuZeichnen();

        }
        #endregion

        #region Zoom
        /// <summary>
        /// Each wheel notch changes zoom by 0.1 within the range 1 to 10. For example, zoom 1.0
        /// with one notch up becomes 1.1, about 110 % in the footer. A Delta of 0 leaves zoom
        /// unchanged but still redraws.
        /// </summary>
        private void ZeichenfeldStandard_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            try
            {
                if (e.Delta > 0) zoom = Math.Min((zoom + 0.1), 10);
                if (e.Delta < 0) zoom = Math.Max((zoom - 0.1), 1);
                footerZoom.Content = string.Format("{0} {1} %", Sprachliste[192], zoom * 100);
                neuZeichnen();
            }
            catch (Exception error)
            {

            }
        }

        /// <summary>
        /// On the result canvas, both zoom factors change together: zoom by 0.1 within 1 to 10, and
        /// zoomFree by 0.2 within 0.6 to 10. The footer here still shows zoom, not zoomFree.
        /// </summary>
        private void ZeichenfeldErgebnis_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            try
            {
                if (e.Delta > 0)
                {
                    zoom = Math.Min((zoom + 0.1), 10);
                    zoomFree = Math.Min((zoomFree + 0.2), 10);
                }
                if (e.Delta < 0)
                {
                    zoom = Math.Max((zoom - 0.1), 1);
                    zoomFree = Math.Max((zoomFree - 0.2), 0.6);
                }
                footerZoom.Content = string.Format("{0} {1} %", Sprachliste[192], zoom * 100);
                neuZeichnen();

            }
            catch (Exception error)
            {

            }

        }

        /// <summary>
        /// Resets the shared pan offsets and zoom to their neutral values, so the drawing returns
        /// to its unshifted 100 % view.
        /// </summary>
        private void zoom100_ItemClick(object sender, ItemClickEventArgs e) 
        {
            try
            {
                deltaX = 0;
                deltaY = 0;
                zoom = 1;
                footerZoom.Content = string.Format("{0} {1} %", Sprachliste[192], zoom * 100);
                neuZeichnen();
            }
            catch (Exception error)
            {

            }
        }

        /// <summary>
        /// Resets only zoomFree and its own footer label; pan offsets and zoom stay as they are.
        /// </summary>
        private void zoom100Free_ItemClick(object sender, ItemClickEventArgs e) 
        {
            try
            {
                zoomFree = 1;
                footerZoomFree.Content = string.Format("{0} {1} %", Sprachliste[192], zoomFree * 100);
                neuZeichnen();
            }
            catch (Exception error)
            {

            }
        }
        #endregion

        #region Pan

        #region Stirnwand

        /// <summary>
        /// Panning works by drag and release. The press point is stored here, and the offset is
        /// applied only on release, so nothing moves while the mouse is dragged.
        /// </summary>
        private void ZeichenfeldStandard_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Both canvases write the same clickPointDown field, so the press and release are
                // expected on the same canvas.
                clickPointDown = e.GetPosition(ZeichenfeldStandard);
            }
            catch (Exception error)
            {

            }
        }

        private void ZeichenfeldStandard_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                clickPointUp = e.GetPosition(ZeichenfeldStandard);
                // The drag distance adds to the existing offset. For example, a press at (100,50)
                // and a release at (130,40) add 30 to deltaX and -10 to deltaY.
                deltaX = deltaX + (clickPointUp.X - clickPointDown.X);
                deltaY = deltaY + (clickPointUp.Y - clickPointDown.Y);

                neuZeichnen();
            }
            catch (Exception error)
            {

            }
        }

        private void ZeichenfeldStandard_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                var canvas = (Canvas)sender;
                var sx = e.GetPosition(canvas).X;
                var sy = e.GetPosition(canvas).Y;
            }
            catch (Exception error)
            {

            }
        }

        #endregion

        #region Freiluft

        /// <summary>
        /// The result canvas uses the same click points and deltaX/deltaY as the standard canvas,
        /// so panning one also shifts the other on the next redraw.
        /// </summary>
        private void ZeichenfeldErgebnis_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                clickPointDown = e.GetPosition(ZeichenfeldErgebnis);
            }
            catch (Exception error)
            {

            }
        }

        private void ZeichenfeldErgebnis_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                clickPointUp = e.GetPosition(ZeichenfeldErgebnis);
                deltaX = deltaX + clickPointUp.X - clickPointDown.X;
                deltaY = deltaY + clickPointUp.Y - clickPointDown.Y;
                neuZeichnen();
            }
            catch (Exception error)
            {

            }
        }
        #endregion
        #endregion

        #endregion

        #region Eingabe

        /// <summary>
        /// Return or Tab moves focus to the next element, but only in single-line editors; editors
        /// with AcceptsReturn keep both keys. The single &amp; evaluates both sides, so the cast to
        /// TextEdit happens on every key press.
        /// </summary>
        private void TextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Key == Key.Return || e.Key == Key.Tab) & !((TextEdit)sender).AcceptsReturn)
                {
                    MoveToNextUIElement(e);
                }
            }
            catch (Exception error)
            {

            }
        }

        /// <summary>
        /// Asks the focused element to move focus forward in tab order. The event is marked handled
        /// only if focus actually moved; otherwise the key keeps its normal behaviour. A null e is
        /// allowed and simply skips that step.
        /// </summary>
        void MoveToNextUIElement(KeyEventArgs e)
        {
            try
            {
                var request = new TraversalRequest(FocusNavigationDirection.Next);
                var keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null && keyboardFocus.MoveFocus(request) && e != null)
                    e.Handled = true;
            }
            catch (Exception error)
            {

            }
        }

        private void textEdit_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // SelectAll is queued on the dispatcher so it runs after the current focus and
                // mouse handling is finished. If it ran immediately, that handling could reset the
                // selection, for example by placing the caret where the user clicked.
                Dispatcher.BeginInvoke(new Action(() => ((TextEdit)sender).SelectAll()));
            }
            catch (Exception error)
            {

            }
        }
        #endregion

        #endregion

        #endregion
    }
}
