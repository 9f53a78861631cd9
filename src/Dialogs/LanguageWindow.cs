/*
 * Lets the user pick one language from a set of check items and applies that choice as both the
 * program and the print language. Each change of a check item runs AppLanguage_CheckedChanged,
 * which works out the chosen language into language_ and shows the matching item's large glyph on
 * sbAppLanguage. The start button copies whatever language_ holds at that moment into
 * Global.options, marks the language as set and closes the window. If the handler never ran,
 * language_ still holds its default enum value when the start button is pressed.
 */
using DevExpress.Xpf.Bars;
using IsoDesign.Data;
using System;
using System.Collections.Generic;
using System.Windows;

namespace IsoDesign.Dialogs
{
    /// <summary>
    /// Interaktionslogik für LanguageWindow.xaml
    /// </summary>
    public partial class LanguageWindow : Window
    {
        /// <summary>
        /// Language worked out by the latest AppLanguage_CheckedChanged call; btStart_Click reads
        /// it.
        /// </summary>
        Language language_;
        MainWindow mainWindow = Global.mw;

        public LanguageWindow()
        {
            InitializeComponent();
        }

        private void btStart_Click(object sender, RoutedEventArgs e)
        {
            // The same choice sets both the program language and the print language.
            Global.options.ProgramLanguage = language_;
            Global.options.PrintLanguage = language_;

            // Records in the options that a language choice has been made.
            Global.options.LanguageSet = true;
            Close();
        }

        private void AppLanguage_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Returns early while the numbers item is not yet assigned, so nothing below reads an
            // unassigned item.
            if (ckAppLanguageNumbers == null)
                return;

            try
            {
                // English is the result when none of the items below is checked, or when
                // sbAppLanguage is not assigned.
                language_ = Data.Language.English;
                if (sbAppLanguage != null)
                {
                    // The numbers item is tested on its own rather than as part of the else-if
                    // chain below. If any language item is checked as well, that item's glyph and
                    // language replace NotSet.
                    if (ckAppLanguageNumbers.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageNumbers.LargeGlyph;
                        language_ = Data.Language.NotSet;
                    }
                    // The chain stops at the first checked item in this fixed order, so when
                    // several are checked the earliest wins. For example, with German and French
                    // both checked, German is chosen.
                    if (ckAppLanguageGerman.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageGerman.LargeGlyph;
                        language_ = Data.Language.German;
                    }
                    else
                        if (ckAppLanguageUK.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageUK.LargeGlyph;
                        language_ = Data.Language.English;
                    }
                    else
                            if (ckAppLanguageFR.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageFR.LargeGlyph;
                        language_ = Data.Language.French;
                    }
                    else
                                if (ckAppLanguageLT.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageLT.LargeGlyph;
                        language_ = Data.Language.Lithaunian;
                    }
                    else
                                    if (ckAppLanguageDK.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageDK.LargeGlyph;
                        language_ = Data.Language.Danish;
                    }
                    else
                                        if (ckAppLanguageFI.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageFI.LargeGlyph;
                        language_ = Data.Language.Finnisch;
                    }
                    else
                                            if (ckAppLanguageRO.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageRO.LargeGlyph;
                        language_ = Data.Language.Romanian;
                    }
                    else
                                                if (ckAppLanguageET.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageET.LargeGlyph;
                        language_ = Data.Language.Estonian;
                    }
                    else
                                                    if (ckAppLanguageSK.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageSK.LargeGlyph;
                        language_ = Data.Language.Slovakian;
                    }
                    else
                                                        if (ckAppLanguageCZ.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageCZ.LargeGlyph;
                        language_ = Data.Language.Czech;
                    }
                    else
                                                            if (ckAppLanguagePL.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguagePL.LargeGlyph;
                        language_ = Data.Language.Polish;
                    }
                    else
                                                                if (ckAppLanguageRUS.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageRUS.LargeGlyph;
                        language_ = Data.Language.Russian;
                    }
                    else
                                                                    if (ckAppLanguageNL.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageNL.LargeGlyph;
                        language_ = Data.Language.Dutch;
                    }
                    else
                                                                        if (ckAppLanguageHUN.IsChecked.GetValueOrDefault())
                    {
                        sbAppLanguage.Glyph = ckAppLanguageHUN.LargeGlyph;
                        language_ = Data.Language.Hungarian;
                    }
                    else
                                                                            if (ckAppLanguageESP.IsChecked.GetValueOrDefault())
                    {
                        // Spanish is the last item tested. If nothing in the chain is checked,
                        // language_ keeps the English value and the glyph is left unchanged.
                        sbAppLanguage.Glyph = ckAppLanguageESP.LargeGlyph;
                        language_ = Data.Language.Spanish;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
