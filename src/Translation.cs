/*
 * Applies a chosen language to the main window that Global.mw holds. The license and support texts
 * come first, each inside its own try block, so a failure in one does not stop the other. Next, an
 * embedded resource picked by the language is split into lines and copied into the caller's list,
 * which keeps those texts after the call. If the window's ribbon page already exists, entries are
 * then read from that list by fixed index and written into captions, labels, headers, contents and
 * hints. Failures inside the small inner try blocks are ignored, and any other failure ends the
 * update and is logged to the console.
 */
using System;
using System.Collections.Generic;
using IsoDesign.Data;

namespace IsoDesign
{
    /// <summary>
    /// Translation of the application
    /// </summary>
    public class Translation
    {
        /// <summary>
        /// MainWindow
        /// </summary>
        public MainWindow MainWindow { get; set; }

        /// <summary>
        /// Event handler in the case the translation is changed
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event arguments</param>
        /// <param name="Sprachliste">List that receives the texts of the selected language</param>
        /// <param name="language">Selected language</param>
        public void TranslationChanged(object sender, EventArgs e, List<string> Sprachliste, Language language)
        {
            //Mainwindow
            MainWindow = Global.mw;

            #region Start page

            // Lizenzvertrag
            try 
            {
                    // Only English gets a different license resource, so every other language,
                    // including ones that have a full text list below, shows the text assigned
                    // here.
                    string tempString = IsoDesign.Properties.Resources.Lizenz_de;
                    switch (language)
                    {
                        // The default branch assigns the same resource as the initial value. It
                        // keeps the non-English result explicit.
                        default:
                            tempString = IsoDesign.Properties.Resources.Lizenz_de;
                            break;

                        case Language.English:
                            tempString = IsoDesign.Properties.Resources.Lizenz_en; ;
                            break;
                      
                    };
                
                // This checks only the text control. If Global.mw was null, reading MainWindow
                // throws here, and the empty catch hides it, leaving the license text unchanged.
                if (MainWindow.TextLinzenz != null)
                {
                    MainWindow.TextLinzenz.Text = tempString;
                }
                   
            }
            catch
            {

            }
            // Support
            try 
            {
                
                    // The support text comes from one resource whatever the language, so it reads
                    // the same in every language.
                    string tempString = IsoDesign.Properties.Resources.supportAdressen_de;
          
                
                // As with the license, a missing window or control makes this step a silent no-op
                // because of the empty catch below.
                if (MainWindow.SupportAdressen != null)
                {
                    MainWindow.SupportAdressen.Text = tempString;
                }
            }
            catch
            {

            }


            #endregion            

            // This outer try covers everything after it. Any exception not caught by an inner try
            // block stops the rest of the assignments, and the catch at the end logs it. Controls
            // already set keep their new text, and the rest keep their old text.
            try
            {
                #region Language file

                // The list is cleared before the language is resolved. If the language has no case
                // below, the caller's list ends up empty, not holding the previous language's
                // texts.
                Sprachliste.Clear();
                string languageFile = IsoDesign.Properties.Resources.de;
                // Each enum value maps to one embedded resource. The initial value is overwritten
                // by every case that does not throw, so it only matters to the compiler's
                // definite-assignment check.
                switch (language)
                {
                    // NotSet loads a resource of its own, not one of the language resources. The
                    // same index-based assignments then run against its lines.
                    case Language.NotSet:
                        languageFile = IsoDesign.Properties.Resources.numbers;
                        break;
                    case Language.German:
                        languageFile = IsoDesign.Properties.Resources.de;
                        break;
                    case Language.English:
                        languageFile = IsoDesign.Properties.Resources.en;
                        break;
                    case Language.French:
                        languageFile = IsoDesign.Properties.Resources.fr;
                        break;
                    case Language.Lithaunian:
                        languageFile = IsoDesign.Properties.Resources.lt;
                        break;
                    case Language.Danish:
                        languageFile = IsoDesign.Properties.Resources.dk;
                        break;
                    case Language.Finnisch:
                        languageFile = IsoDesign.Properties.Resources.fi;
                        break;
                    case Language.Romanian:
                        languageFile = IsoDesign.Properties.Resources.ro;
                        break;
                    case Language.Estonian:
                        languageFile = IsoDesign.Properties.Resources.et;
                        break;
                    case Language.Slovakian:
                        languageFile = IsoDesign.Properties.Resources.sk;
                        break;
                    case Language.Czech:
                        languageFile = IsoDesign.Properties.Resources.cz;
                        break;
                    case Language.Polish:
                        languageFile = IsoDesign.Properties.Resources.pl;
                        break;
                    case Language.Russian:
                        languageFile = IsoDesign.Properties.Resources.rus;
                        break;
                    case Language.Dutch:
                        languageFile = IsoDesign.Properties.Resources.nl;
                        break;
                    case Language.Hungarian:
                        languageFile = IsoDesign.Properties.Resources.hun;
                        break;
                    case Language.Spanish:
                        languageFile = IsoDesign.Properties.Resources.esp;
                        break;
                    // An enum value with no case throws IndexOutOfRangeException. The outer catch
                    // logs it, and no control text is changed beyond the license and support texts
                    // set above.
                    default:
                        throw new IndexOutOfRangeException();
                }

                // The split uses Environment.NewLine and drops empty entries, so blank lines in
                // the resource do not take up an index. For example, "A", an empty line, then "B"
                // gives A at index 0 and B at index 1. Because of this, every index used below
                // counts only non-empty lines. Text broken by a different line-ending sequence
                // than Environment.NewLine stays joined in a single entry.
                foreach (string line in languageFile.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Sprachliste.Add(line);
                }
                languageFile = null;

                // When the ribbon page does not exist yet, the method returns with the list
                // already filled. The caller can still use the texts even though no controls are
                // updated.
                if (MainWindow.pgFile == null)
                {
                    return;
                }

                #endregion

                #region Version info

                // From here on, every text is looked up by a fixed position in the list. The
                // highest index used is 437, so a resource with 437 or fewer non-empty lines
                // throws ArgumentOutOfRangeException at the first index past its end, and the
                // outer catch stops the update there.
                MainWindow.versionItem_01.Text = Sprachliste[407];
                // Several consecutive entries are joined with Environment.NewLine into one
                // multi-line text. For example, indices 413 to 417 give five lines in a single
                // TextBlock.
                MainWindow.versionItem_02.Text = Sprachliste[413] + Environment.NewLine + Sprachliste[414] + Environment.NewLine + Sprachliste[415] + Environment.NewLine + Sprachliste[416] + Environment.NewLine + Sprachliste[417];
                MainWindow.versionItem_03.Text = Sprachliste[430] + Environment.NewLine + Sprachliste[431] + Environment.NewLine + Sprachliste[432];
                MainWindow.versionItem_0301.Text = Sprachliste[433];
                MainWindow.versionItem_04.Text = Sprachliste[435];
                MainWindow.versionItem_05.Text = Sprachliste[437];

                #endregion

                #region Ribbon

                // File
                MainWindow.pgFile.Caption = Sprachliste[0];
                // The ribbon page above and this ribbon panel share entry 0. Several other pairs
                // of controls below also reuse one entry, such as 386, 73 and 155.
                MainWindow.rpFile.Caption = Sprachliste[0];
                MainWindow.newProject.Content = Sprachliste[1];
                MainWindow.openProject.Content = Sprachliste[2];
                MainWindow.Previous.Content = Sprachliste[3];
                MainWindow.save.Content = Sprachliste[4];
                MainWindow.saveAsItem.Content = Sprachliste[5];
                MainWindow.CloseProjekt.Content = Sprachliste[318];
                MainWindow.Projekt.Content = Sprachliste[6];
                MainWindow.Position.Content = Sprachliste[181];
                MainWindow.ExportParts.Content = Sprachliste[8];
                MainWindow.SendProject.Content = Sprachliste[9];
                MainWindow.SendPos.Content = Sprachliste[10];
                MainWindow.Request.Content = Sprachliste[11];
                MainWindow.Specifications.Content = Sprachliste[12];
                MainWindow.Specification3.Content = Sprachliste[205];
                MainWindow.Specification4.Content = Sprachliste[204];
                MainWindow.Specification5.Content = Sprachliste[428];
                MainWindow.Tender.Content = Sprachliste[331];
                MainWindow.Mail.Content = Sprachliste[13];

                // System
                MainWindow.rpSystem.Caption = Sprachliste[107];
                MainWindow.pgDesignSettings.Caption = Sprachliste[54];
                MainWindow.sbCode.Content = Sprachliste[55];
                MainWindow.btSettingsPos.Content = Sprachliste[72];
                // The property-view entries are wrapped in their own try block, so a missing view
                // or control skips only these three assignments and the ribbon texts after it
                // still get set.
                try
                {
                    MainWindow.viewPosProp.gbEta.Header = Sprachliste[327];
                    MainWindow.viewPosProp.lbEtaM.Label = Sprachliste[329];
                    MainWindow.viewPosProp.lbEtaV.Label = Sprachliste[330];
                }
                catch
                {
                }

                MainWindow.pgSupporting.Caption = Sprachliste[27];
                MainWindow.ckIsoPro.Content = Sprachliste[209];
                MainWindow.ckIsoMaxx.Content = Sprachliste[210];
                MainWindow.ckIsoPro80.Content = Sprachliste[418];
                MainWindow.ckIsoPro120.Content = Sprachliste[419];

                MainWindow.pgBalcony.Caption = Sprachliste[15];
                MainWindow.BalconyType.Content = Sprachliste[386];
                MainWindow.ckLever.Content = Sprachliste[386];
                MainWindow.ckLoggia.Content = Sprachliste[17];
                MainWindow.ckInnerCorner.Content = Sprachliste[18];
                MainWindow.ckOuterCorner.Content = Sprachliste[19];
                MainWindow.ckFreeInput.Content = Sprachliste[194];

                MainWindow.pgResults.Caption = Sprachliste[64];
                MainWindow.btCalculate.Content = Sprachliste[65];
                MainWindow.btResult.Content = Sprachliste[66];
                MainWindow.btPrint.Content = Sprachliste[67];
                MainWindow.btPrintAll.Content = Sprachliste[324];

                // Settings
                MainWindow.rpSettings.Caption = Sprachliste[68];
                MainWindow.pgSettingsApp.Caption = Sprachliste[69];
                MainWindow.sbAppLanguage.Content = Sprachliste[70];
                MainWindow.sbPrintLanguage.Content = Sprachliste[71];
                // The language option names are fixed strings, not list entries, so each language
                // is shown under its own name in every interface language.
                MainWindow.ckAppLanguageGerman.Content = "Deutsch";
                MainWindow.ckAppLanguageUK.Content = "English";
                MainWindow.ckPrintLanguageGerman.Content = "Deutsch";
                MainWindow.ckPrintLanguageUK.Content = "English";
                MainWindow.btSettings.Content = Sprachliste[387];
                MainWindow.viewProgProp.lbEinheitenL.Label = Sprachliste[218];
                MainWindow.viewProgProp.lbEinheitenH.Label = Sprachliste[219];
                // Like the block above, a failure anywhere in these property-view assignments
                // stops the rest of this block but not the method.
                try
                {
                    MainWindow.viewPosProp.gbFedern.Header = Sprachliste[220];
                    MainWindow.viewPosProp.lbFeder_tz.Label = Sprachliste[221];
                    MainWindow.viewPosProp.lbFeder_m.Label = Sprachliste[222];
                    MainWindow.viewPosProp.gbMesh.Header = Sprachliste[354];
                    MainWindow.viewPosProp.lbMeshSizeBasic.Label = Sprachliste[386];
                    MainWindow.viewPosProp.lbMeshSizeLoggia.Label = Sprachliste[17];
                    MainWindow.viewPosProp.lbMeshSizeInner.Label = Sprachliste[18];
                    MainWindow.viewPosProp.lbMeshSizeOuter.Label = Sprachliste[19];
                    MainWindow.viewPosProp.lbMeshSizeFree.Label = Sprachliste[194];
                    MainWindow.viewPosProp.gbGrid.Header = Sprachliste[358] + " (" + Sprachliste[194] + ")";
                    MainWindow.viewPosProp.lbGridSize.Label = Sprachliste[358];
                }
                catch
                {
                }
                // This is a separate guard for the program-property view. A failure here does not
                // undo or block the position-view texts set just before.
                try
                {
                    MainWindow.viewProgProp.gbVZE.Header = Sprachliste[423];
                    MainWindow.viewProgProp.lbVZEZusatz.Label = Sprachliste[424];
                    MainWindow.viewProgProp.lbVZE.Label = Sprachliste[422];
                }
                catch
                {
                }
                MainWindow.ckHints.Content = Sprachliste[73];
                MainWindow.ckShowTooltips.Content = Sprachliste[73];

                // Support
                if (MainWindow.updateAvailable)
                {
                    // Only when an update is flagged does the caption add two translated entries
                    // and the static currentVersion after the running version. Otherwise the
                    // caption is just the fixed product title and version, with no translated
                    // part.
                    MainWindow.pgSupport.Caption = string.Format("PELTENEX ISODESIGN {0} - {1} {2} {3}", MainWindow.version, Sprachliste[74], Sprachliste[75], IsoDesign.MainWindow.currentVersion);
                }
                else
                {
                    MainWindow.pgSupport.Caption = string.Format("PELTENEX ISODESIGN {0}", MainWindow.version);
                }
                MainWindow.btUpdate.Content = Sprachliste[76];
                MainWindow.sbHelp.Content = Sprachliste[77];
                MainWindow.btSupport.Content = Sprachliste[78];
                // Unlike the other multi-line texts, this one joins its two entries with a literal
                // "\n" and not Environment.NewLine.
                MainWindow.btRegister.Content = string.Format("{0}\n{1}", Sprachliste[79], Sprachliste[80]);
                MainWindow.btInfo.Content = Sprachliste[83];

                #endregion

                #region Program info

                MainWindow.ProgrammInfo.Caption = Sprachliste[145];
                MainWindow.tbVersion.Header = Sprachliste[146];
                // The product prefix and trademark sign are fixed text, and only the suffix after
                // it is translated.
                MainWindow.lb2Version.Content = "ISODESIGN® " + Sprachliste[160];
                // No separator is inserted between the entry and the version number, so any
                // spacing must come from the entry's own text.
                MainWindow.lb4Version.Content = Sprachliste[146] + MainWindow.version;
                MainWindow.TextVersionen.Text = Sprachliste[161];
                MainWindow.labelLizenz.Content = Sprachliste[147];

                #endregion

                #region Project tree

                MainWindow.projectTree.Caption = Sprachliste[103];
                MainWindow.addProject.ToolTip = Sprachliste[150];
                MainWindow.deleteProject.ToolTip = Sprachliste[151];
                MainWindow.addPos.ToolTip = Sprachliste[152];
                MainWindow.deletePos.ToolTip = Sprachliste[153];
                MainWindow.copyPos.ToolTip = Sprachliste[154];
                MainWindow.moveUp.ToolTip = Sprachliste[155];
                MainWindow.moveDown.ToolTip = Sprachliste[155];
                MainWindow.treeProjectHeader.Header = Sprachliste[86];

                #endregion

                #region Inputs

                // This caption uses entry 181, which the ribbon's Position button also uses.
                MainWindow.Eingaben.Caption = Sprachliste[181];

                // Components
                MainWindow.tabBauteile.Header = Sprachliste[182];
                MainWindow.balconySystem.Header = Sprachliste[61];
                MainWindow.hBalkon.Label = Sprachliste[21];
                MainWindow.hVoute.Label = Sprachliste[333];
                MainWindow.offset.Label = Sprachliste[22];
                MainWindow.betonBalkon.Label = Sprachliste[60];
                MainWindow.lbConcreteCover.Label = Sprachliste[63];
                MainWindow.lbCv50Eck.Label = Sprachliste[174];
                MainWindow.lbCv50x.Label = Sprachliste[175];
                MainWindow.lbCv50y.Label = Sprachliste[176];
                MainWindow.lgBasicBalcony.Header = Sprachliste[386];
                MainWindow.lgLoggia.Header = Sprachliste[17];
                MainWindow.lgInnerCorner.Header = Sprachliste[18];
                MainWindow.lgOuterCorner.Header = Sprachliste[19];
                MainWindow.v1Lengthx.Label = Sprachliste[23];
                MainWindow.v1Lengthy.Label = Sprachliste[24];
                MainWindow.v2Lengthx.Label = Sprachliste[23];
                MainWindow.v2Lengthy.Label = Sprachliste[24];
                MainWindow.v2Cantilevery.Label = Sprachliste[26];
                MainWindow.v3Lengthx.Label = Sprachliste[23];
                MainWindow.v3Lengthy.Label = Sprachliste[24];
                MainWindow.v3Cantileverx.Label = Sprachliste[25];
                MainWindow.v3Cantilevery.Label = Sprachliste[26];
                MainWindow.v4Lengthx.Label = Sprachliste[23];
                MainWindow.v4Lengthy.Label = Sprachliste[24];
                MainWindow.v4Cantileverx.Label = Sprachliste[25];
                MainWindow.v4Cantilevery.Label = Sprachliste[26];
                MainWindow.lgFreeInput.Header = Sprachliste[393];
                MainWindow.btAddNode.Content = Sprachliste[365];
                MainWindow.btDelNode.Content = Sprachliste[366];
                MainWindow.hinweisZwang.Text = Sprachliste[404];
                MainWindow.lgDecke.Header = Sprachliste[62];
                MainWindow.hDecke.Label = Sprachliste[21];
                MainWindow.lgWand.Header = Sprachliste[169];
                MainWindow.hWand.Label = Sprachliste[170];
                MainWindow.hWDVS.Label = Sprachliste[171];

                // Supports
                MainWindow.tabSupports.Header = Sprachliste[184];
                MainWindow.lgSupporting.Header = Sprachliste[326];
                MainWindow.hIso.Label = Sprachliste[203];
                // Each combo box item is replaced in its own try block. A box with fewer than two
                // items loses only the missing assignment, and the method goes on.
                try
                {
                    MainWindow.cbhIsoManuell.Items[0] = Sprachliste[223];
                }
                catch
                {
                }
                try
                {
                    MainWindow.cbhIsoManuell.Items[1] = Sprachliste[224];
                }
                catch
                {
                }
                // Replacing an item does not refresh the text shown for the current selection, so
                // the displayed text is reset from the selected item. With no selection, the text
                // is left as it was.
                if (MainWindow.cbhIsoManuell.SelectedItem != null)
                {
                    MainWindow.cbhIsoManuell.Text = MainWindow.cbhIsoManuell.SelectedItem.ToString();
                }
                MainWindow.sbConnection.Content = Sprachliste[28];
                MainWindow.ckBrand.Content = Sprachliste[229];
                MainWindow.ckFertigteil.Content = Sprachliste[322];
                MainWindow.ckBasic.Content = Sprachliste[29];
                MainWindow.ckWu.Content = Sprachliste[30];
                MainWindow.ckWo.Content = Sprachliste[31];
                MainWindow.ckHV.Content = Sprachliste[32];
                MainWindow.ckUV.Content = Sprachliste[33];
                MainWindow.sbWandWD.Content = Sprachliste[34];
                MainWindow.ckWDVS.Content = Sprachliste[35];
                MainWindow.ckOhneWD.Content = Sprachliste[36];
                MainWindow.sbVZE.Content = Sprachliste[420];
                MainWindow.ckComplete.Content = Sprachliste[421];
                MainWindow.ckVZE.Content = Sprachliste[422];
                MainWindow.sbLager.Content = Sprachliste[37];
                MainWindow.ckContLager.Content = Sprachliste[37];
                MainWindow.ckDiscontLager.Content = Sprachliste[385];
                MainWindow.sbFireProtection.Content = Sprachliste[43];
                MainWindow.ckFireKeine.Content = Sprachliste[180];
                MainWindow.vzeHint.headerInfo.Text = Sprachliste[426];
                MainWindow.vzeHint.textInfo.Text = Sprachliste[427];
                // The suffixes " al" and " ar" are appended untranslated to the same translated
                // entry, so the two labels differ only by their suffix.
                MainWindow.freieLl.Label = Sprachliste[177] + " al";
                MainWindow.freieLr.Label = Sprachliste[177] + " ar";
                MainWindow.lgColumns.Header = Sprachliste[39];
                MainWindow.colDistancex.Label = Sprachliste[158];
                MainWindow.colDistancey.Label = Sprachliste[159];
                MainWindow.btAddCol.Content = Sprachliste[361];
                MainWindow.btDelCol.Content = Sprachliste[362];

                // Loads
                MainWindow.tabLasten.Header = Sprachliste[44];
                MainWindow.lgAreaLoads.Header = Sprachliste[45];
                // These two item replacements have no try block of their own. A combo box with
                // fewer than two items throws here and ends the whole update through the outer
                // catch.
                MainWindow.gAreaCombo.Items[0] = Sprachliste[213];
                MainWindow.gAreaCombo.Items[1] = Sprachliste[214];
                // As above, the visible text is re-read from the selected item after its entry was
                // replaced, so it shows the new language.
                if (MainWindow.gAreaCombo.SelectedItem != null)
                {
                    MainWindow.gAreaCombo.Text = MainWindow.gAreaCombo.SelectedItem.ToString();
                }
                MainWindow.gArea.Label = Sprachliste[46];
                MainWindow.g2Area.Label = Sprachliste[47];
                MainWindow.qArea.Label = Sprachliste[48];
                MainWindow.lgRailingLoads.Header = Sprachliste[52];
                MainWindow.gRailing.Label = Sprachliste[49];
                MainWindow.qRailing.Label = Sprachliste[50];
                MainWindow.ckSurround.Content = Sprachliste[51];
                // The line-load view is guarded separately, so a failure here skips only its three
                // texts.
                try
                {
                    MainWindow.viewLineLoads.gbLineLoads.Header = Sprachliste[188];
                    MainWindow.viewLineLoads.btAddLoad.Content = Sprachliste[363];
                    MainWindow.viewLineLoads.btDelLoad.Content = Sprachliste[364];
                }
                catch
                {
                }
                MainWindow.lgBeiwerte.Header = Sprachliste[183];
                MainWindow.BtGammaDefault.Content = Sprachliste[59];

                // Design
                MainWindow.tabBemessung.Header = Sprachliste[107];
                // Texts inside the results view are reached through its exposed controls, and they
                // are not guarded like the other child views. A null view here ends the update.
                MainWindow.tragstufenResults.lbPos.Content = Sprachliste[391];
                MainWindow.tragstufenResults.ckAlle.Content = Sprachliste[323];
                MainWindow.tragstufenResults.ckVZEonly.Content = Sprachliste[425];
                MainWindow.tragstufenResults.gb_Elementauswahl.Header = Sprachliste[319];
                MainWindow.tragstufenResults.chBezeichnung.Header = Sprachliste[392];

                // Project data
                MainWindow.tabProjectData.Header = Sprachliste[84];
                MainWindow.gbProjectData.Header = Sprachliste[85];
                MainWindow.lbProject.Label = Sprachliste[86];
                MainWindow.lbProjectNumber.Label = Sprachliste[87];
                MainWindow.lbMember.Label = Sprachliste[88];
                MainWindow.lbQuantityMember.Label = Sprachliste[89];
                MainWindow.lbPosName.Label = Sprachliste[90];
                MainWindow.lbQuantityPos.Label = Sprachliste[91];
                MainWindow.lbComment.Label = Sprachliste[92];
                // The comment label also gets a second entry in its Tag, separate from the visible
                // label.
                MainWindow.lbComment.Tag = Sprachliste[381];
                MainWindow.gbCompany.Header = Sprachliste[93];
                MainWindow.lbCompanyLogo.Label = Sprachliste[94];
                MainWindow.lbCompanyName.Label = Sprachliste[95];
                MainWindow.lbCompanyStreet.Label = Sprachliste[96];
                MainWindow.lbCompanyCity.Label = Sprachliste[97];
                MainWindow.lbAnsprechpartner.Label = Sprachliste[227];
                MainWindow.lbCompanyPhone.Label = Sprachliste[98];
                MainWindow.lbCompanyMail.Label = Sprachliste[99];

                #endregion

                #region Views

                MainWindow.tabPosStandard.Header = Sprachliste[100];
                MainWindow.ckCustomEdgeDef.Hint = Sprachliste[353];
                MainWindow.btLater.Content = Sprachliste[434];

                // Free input
                MainWindow.tabFreeInput.Header = Sprachliste[194];
                MainWindow.gbFreeTemplate.Header = Sprachliste[193];
                MainWindow.btLeverFree.Content = Sprachliste[386];
                MainWindow.btLoggiaFree.Content = Sprachliste[17];
                MainWindow.btInnerFree.Content = Sprachliste[18];
                MainWindow.btOuterFree.Content = Sprachliste[19];
                MainWindow.btFreeFree.Content = Sprachliste[195];
                MainWindow.lbGelenkig.Content = Sprachliste[367];
                MainWindow.lbKurzEle.Content = Sprachliste[409];
                MainWindow.lbEingespannt.Content = Sprachliste[368];
                MainWindow.lbFiller.Content = Sprachliste[369];
                MainWindow.lbRand.Content = Sprachliste[370];
                MainWindow.lbBruestung.Content = Sprachliste[371];

                // Result
                MainWindow.tabResult.Header = Sprachliste[101];
                MainWindow.btLoadcase.Content = Sprachliste[372];
                MainWindow.btDeflections.Content = Sprachliste[373];
                MainWindow.btStresses.Content = Sprachliste[374];
                // This reaches one level deeper, into a control nested inside a child control.
                MainWindow.ckCEOuter.ckCE.Content = Sprachliste[429];

                // Print
                MainWindow.tabPrint.Header = Sprachliste[102];
                MainWindow.zoom100.Content = Sprachliste[196];
                MainWindow.zoom100Free.Content = Sprachliste[196];

                #endregion

                #region Status bar

                // The utilisation labels get the translated word followed by a fixed placeholder
                // value, " x,x %", which is the same in every language.
                MainWindow.UtilM.Content = Sprachliste[104] + " x,x %";
                MainWindow.UtilV.Content = Sprachliste[105] + " x,x %";
                MainWindow.headerInfo.Text = Sprachliste[402];
                MainWindow.textInfo.Text = Sprachliste[403];
                MainWindow.Nachricht.Content = Sprachliste[167];
                MainWindow.updateIndicator.Content = Sprachliste[405];
                MainWindow.updateInfoSupertip.Content = Sprachliste[406];
                MainWindow.checkInput.Content = Sprachliste[106];
                MainWindow.checkDesign.Content = Sprachliste[107];

                #endregion

                #region Tooltips

                // IsChecked is a nullable bool, so only an explicit true sets the hints. Unchecked
                // and indeterminate both take the else branch.
                if (MainWindow.ckShowTooltips.IsChecked == true)
                {
                    // The hints and tooltips depend on the checkbox state at the time this method
                    // runs. Changing that checkbox later does not update them unless this method
                    // runs again.
                    MainWindow.SendProject.Hint = Sprachliste[262];
                    MainWindow.SendPos.Hint = Sprachliste[263];
                    MainWindow.Request.Hint = Sprachliste[264];
                    MainWindow.btCalculate.Hint = Sprachliste[275];
                    MainWindow.btResult.Hint = Sprachliste[276];
                    MainWindow.ckHints.Hint = Sprachliste[281];
                    MainWindow.cbhIso.ToolTip = Sprachliste[297];
                    MainWindow.freieLlEdit.ToolTip = Sprachliste[303];
                    MainWindow.freieLrEdit.ToolTip = Sprachliste[304];
                    MainWindow.colDistancexEdit.ToolTip = Sprachliste[306];
                    MainWindow.colDistanceyEdit.ToolTip = Sprachliste[307];
                    MainWindow.gAreaCombo.ToolTip = Sprachliste[308];
                    MainWindow.gAreaEdit.ToolTip = Sprachliste[308];
                    MainWindow.gRailingEdit.ToolTip = Sprachliste[311];
                    MainWindow.qRailingEdit.ToolTip = Sprachliste[312];
                    MainWindow.ckSurround.ToolTip = Sprachliste[313];
                }
                else
                {
                    // Setting the hint or tooltip to null removes it entirely, so turning tooltips
                    // off also drops any hint set by an earlier call in another language.
                    MainWindow.SendProject.Hint = null;
                    MainWindow.SendPos.Hint = null;
                    MainWindow.Request.Hint = null;
                    MainWindow.btCalculate.Hint = null;
                    MainWindow.btResult.Hint = null;
                    MainWindow.ckHints.Hint = null;
                    MainWindow.cbhIso.ToolTip = null;
                    MainWindow.freieLlEdit.ToolTip = null;
                    MainWindow.freieLrEdit.ToolTip = null;
                    MainWindow.colDistancexEdit.ToolTip = null;
                    MainWindow.colDistanceyEdit.ToolTip = null;
                    MainWindow.gAreaCombo.ToolTip = null;
                    MainWindow.gAreaEdit.ToolTip = null;
                    MainWindow.gRailingEdit.ToolTip = null;
                    MainWindow.qRailingEdit.ToolTip = null;
                    MainWindow.ckSurround.ToolTip = null;
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The caller gets no signal of failure. The list may be empty (unknown language)
                // or full (failed UI assignment), and controls may be partly translated.
                Console.WriteLine("The process failed: {0}", ex.ToString());
            }
        }
    }
}
