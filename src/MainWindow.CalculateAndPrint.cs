/*
 * Handles the main window's ribbon commands and editor changes for designing a balcony connection.
 * It switches the balcony type, runs the calculation and design, and builds DevExpress reports.
 * Almost every handler reads and changes the same shared object,
 * Global.projects.CurrentProject.CurrentBauteil.CurrentPosition, so the UI state and that
 * position's fields move together. Reports follow a fixed order: MainReport.FillData, then
 * XRSubreport controls appended to the Detail band, each placed at the bottom of the band's last
 * control, then CreateDocument, then preview. Many handlers wrap their work in try blocks whose
 * catch does nothing, so a failure simply ends the step.
 */
using DevExpress.Xpf.Grid;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Core;

using System;
using Newtonsoft.Json;
using DevExpress.XtraReports.UI;
using IsoDesign.Dialogs;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using DevExpress.Utils;
using DevExpress.XtraReports;

using IsoDesign.Data;
using System.Windows.Forms;

namespace IsoDesign
{
    public partial class MainWindow
    {

        private void ckBalconyType_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The position is read once here, and every branch below writes its BalkonTyp.
                // Until one of the branches runs, BalkonTyp still holds the type chosen before
                // this click.
                var pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                // hVoute's parent group is kept in gr so it can be hidden below and shown again
                // only for a basic balcony in the intern case.
                DevExpress.Xpf.LayoutControl.LayoutGroup gr = hVoute.GetParent() as DevExpress.Xpf.LayoutControl.LayoutGroup;
                // Entering free input from any other type needs the user to confirm in
                // IntroFreeInput. If the user does not confirm, the check box for the stored
                // BalkonTyp is checked again.
                if (ckFreeInput.IsChecked == true && pos.BalkonTyp != IsoDesign.BalconyType.Free)
                {
                    IntroFreeInput intro = new IntroFreeInput();
                    intro.gbIntroFreeInput.Header = Sprachliste[394];
                    intro.hinweisZwang.Text = Sprachliste[404];
                    intro.btConfirm.Content = Sprachliste[408];
                    intro.ShowDialog();
                    if (intro.confirmed)
                        intro.Close();
                    else
                    {
                        // Only the four fixed types get a box back. Other stored types leave the
                        // check boxes as they are.
                        if (pos.BalkonTyp == IsoDesign.BalconyType.Basic)                     
                           ckLever.IsChecked=true;
                        else if (pos.BalkonTyp == IsoDesign.BalconyType.Loggia)                      
                            ckLoggia.IsChecked=true;                       
                        else if (pos.BalkonTyp == IsoDesign.BalconyType.InsideCorner)                      
                            ckInnerCorner.IsChecked=true;                     
                        else if (pos.BalkonTyp == IsoDesign.BalconyType.OutsideCorner)                      
                            ckOuterCorner.IsChecked=true;
                    }

                }

                // Every type-specific layout group and grid column is hidden first. The selection
                // chain below then shows exactly the ones for the chosen type.
                gr.Visibility = Visibility.Hidden;
                lgBasicBalcony.Visibility = Visibility.Hidden;
                lgLoggia.Visibility = Visibility.Hidden;
                lgInnerCorner.Visibility = Visibility.Hidden;
                lgOuterCorner.Visibility = Visibility.Hidden;
                lgFreeInput.Visibility = Visibility.Hidden;

                GridColLever.Visibility = Visibility.Hidden;
                GridColLoggia.Visibility = Visibility.Hidden;
                GridColInner.Visibility = Visibility.Hidden;
                GridColOuter.Visibility = Visibility.Hidden;
                // Bearing selection is enabled again on each click. Only the inner-corner branch
                // disables it.
                sbLager.IsEnabled = true;



                // This swaps the standard layout for the free-input layout: footer zoom, tabs, the
                // column-distance panel, ckSurround and the freieLl/freieLr groups. Because the
                // test is "== false", an unset IsChecked also leads to the free-input layout.
                if (ckFreeInput.IsChecked == false)
                {
                    footerZoom.IsVisible = true;
                    footerZoomFree.IsVisible = false;


                    tabFreeInput.Visibility = Visibility.Hidden;
                    tabPosStandard.Visibility = Visibility.Visible;
                    tabPosStandard.IsSelected = true;

                    panelColumnDistances.Visibility = Visibility.Visible;
                    GridColFree.Visibility = Visibility.Hidden;
                    ckSurround.Visibility= Visibility.Visible;

                    (freieLl.Parent as DevExpress.Xpf.LayoutControl.LayoutGroup).Visibility = Visibility.Visible;
                    (freieLr.Parent as DevExpress.Xpf.LayoutControl.LayoutGroup).Visibility = Visibility.Visible;
                  
                    
                }
                else
                {
                    footerZoom.IsVisible = false;
                    footerZoomFree.IsVisible = true;


                    tabFreeInput.Visibility = Visibility.Visible;
                    tabPosStandard.Visibility = Visibility.Hidden;
                    tabFreeInput.IsSelected = true;

                    panelColumnDistances.Visibility = Visibility.Hidden;
                    GridColFree.Visibility = Visibility.Visible;
                    ckSurround.Visibility = Visibility.Hidden;
                    // Free input always uses custom edge definition, so that box is forced on
                    // before CreateEdgeNodes builds the edge nodes.
                    ckCustomEdgeDef2.IsChecked = true;

                    (freieLl.Parent as DevExpress.Xpf.LayoutControl.LayoutGroup).Visibility = Visibility.Hidden;
                    (freieLr.Parent as DevExpress.Xpf.LayoutControl.LayoutGroup).Visibility = Visibility.Hidden;

                    CreateEdgeNodes();
                }

                // If it is no longer a eingespannt balcony, the winkel projection needs to be hidden
                rgCv50.Visibility = Visibility.Hidden;

                Eingaben.IsEnabled = true;

                // The first checked box wins, tested in this order: lever, loggia, inner corner,
                // outer corner, free input. If none is checked, BalkonTyp is left unchanged and no
                // type group becomes visible.
                if (ckLever.IsChecked == true)
                {
                    // The hVoute group appears only for a basic balcony, and only when intern is
                    // set.
                    if (intern)
                        gr.Visibility = Visibility.Visible;

                    // The ribbon item named BalconyType copies the glyph and caption of the chosen
                    // check item, so the ribbon shows the current choice.
                    BalconyType.LargeGlyph = ckLever.Glyph;
                    BalconyType.Content = ckLever.Content;
                    lgBasicBalcony.Visibility = Visibility.Visible;
                    GridColLever.Visibility = Visibility.Visible;
                    pos.BalkonTyp = IsoDesign.BalconyType.Basic;
                
                }
                else if (ckLoggia.IsChecked == true)
                {
                    BalconyType.LargeGlyph = ckLoggia.Glyph;
                    BalconyType.Content = ckLoggia.Content;
                    lgLoggia.Visibility = Visibility.Visible;
                    GridColLoggia.Visibility = Visibility.Visible;
                    pos.BalkonTyp = IsoDesign.BalconyType.Loggia;
                }
                else if (ckInnerCorner.IsChecked == true)
                {
                    BalconyType.LargeGlyph = ckInnerCorner.Glyph;
                    BalconyType.Content = ckInnerCorner.Content;
                    lgInnerCorner.Visibility = Visibility.Visible;
                    GridColInner.Visibility = Visibility.Visible;
                    rgCv50.Visibility = Visibility.Visible;  // Zeige Winkelprojektion


                    // An inner corner forces continuous bearing. Optimized is reset, ckContLager
                    // is checked, and the bearing button is locked. ckLagerung_ItemClick is then
                    // called with null arguments so the bearing change takes effect right away.
                    // That call runs while pos.BalkonTyp still holds the previous type.
                    pos.Optimized = false;
                    ckContLager.IsChecked=true;
                    sbLager.IsEnabled = false;
                    ckLagerung_ItemClick(null, null);



                    pos.BalkonTyp = IsoDesign.BalconyType.InsideCorner;
                }
                else if (ckOuterCorner.IsChecked == true)
                {
                    BalconyType.LargeGlyph = ckOuterCorner.Glyph;
                    BalconyType.Content = ckOuterCorner.Content;
                    lgOuterCorner.Visibility = Visibility.Visible;
                    GridColOuter.Visibility = Visibility.Visible;
                    rgCv50.Visibility = Visibility.Visible;  // Zeige Winkelprojektion
                    pos.BalkonTyp = IsoDesign.BalconyType.OutsideCorner;
                }
                else if (ckFreeInput.IsChecked == true)
                {
                    BalconyType.LargeGlyph = ckFreeInput.Glyph;
                    BalconyType.Content = ckFreeInput.Content;
                    lgFreeInput.Visibility = Visibility.Visible;
                    pos.BalkonTyp = IsoDesign.BalconyType.Free;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void Calculate_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                // The first message is shown before the calculation starts. If any step of the
                // calculation, tab update or redraw throws, message 208 replaces it.
                Nachricht.Content = Sprachliste[206];

                try
                {
                    // Calc receives this window and runs DoCalc on the current position's inputs.
                    Calc ca = new Calc(this);
                    ca.DoCalc();

                    try
                    {
                        // A failure in Bemessung is ignored on purpose here, so the tab visibility
                        // and the redraw below still run on the DoCalc result.
                        Bemessung();
                    }
                    catch
                    {
                    }

                    // Ergebnis vorhanden, also Reiter "Ergebnis" sichtbar machen und alle anderen entsprechend deaktivieren
                    SetTabVisibility();
                    neuZeichnen();

                }
                catch (Exception gfg) 
                {
                    Nachricht.Content = Sprachliste[208];
                }
                // Wenn bemessung vorhanden, funktionierender Knopf "Aufbau"
                
                if (btResult!=null && pos.ResultAvailable)
                {
                    // The result button is checked after the inner try, whether the calculation
                    // failed or not. This handler can enable the button and set its OK glyph, but
                    // it never disables it.
                    btResult.LargeGlyph = previewOK;
                    btResult.IsEnabled = true;
                }
            
            }
            catch (Exception ex)
            {
            }
        }

        private void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // CreatePosReport catches its own errors. Because of that, the print tab below is
                // shown even when building the report failed.
                CreatePosReport();  //aubau


                // Keine extra Preview mehr, sondern im Reiter "Aufbau"
                DXTabControl1.ShowTabItem(tabPrint, true);
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Builds a preview for the current position only. A MainReport filled with the project
        /// gets one PositionReport appended as a subreport, and the result is handed to
        /// previewPosControl.
        /// </summary>
        public void CreatePosReport()
        {
            try
            {
                IsoProject_ project = Global.projects.CurrentProject;
                IsoPosition_ pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                MainReport rep = new MainReport();

                rep.FillData(project, Data.Language.NotSet);
                // The usable width is the page width minus the left and right margins from
                // Global.options. For example, a width of 850 with margins of 100 each gives 650.
                // This width is passed to every subreport.
                float contentWidth = rep.PageWidth - Global.options.MarginLeft - Global.options.MarginRight;


                // Position reports
                PositionReport position = new PositionReport(contentWidth);
                position.FillData(pos, Data.Language.NotSet);
                
                DevExpress.XtraReports.UI.XRSubreport subreport = new DevExpress.XtraReports.UI.XRSubreport();
                subreport.ReportSource = position;

                // Get the top coordinate for the subreport on the current page
                float rbound = 0.0f;
                // On an empty Detail band, the top stays at 0. Otherwise the subreport starts at
                // BottomF of the last control, so successive subreports stack downward without
                // overlapping.
                if (rep.Detail.Controls.Count > 0)
                    rbound = rep.Detail.Controls[rep.Detail.Controls.Count - 1].BottomF;

                // Add the subreport to the detail
                rep.Detail.Controls.Add(subreport);
                subreport.TopF = rbound;
                // CreateDocument builds the pages after the subreport has been placed. Only then
                // is the report handed to the preview control.
                rep.CreateDocument();
                // Pass Report to Preview
                previewPosControl.SetReport(rep);
            }
            catch (Exception ex)
            {
            }
        }


        private void Result_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The tab must be shown before it can be selected and focused.
                DXTabControl1.ShowTabItem(tabResult, true);      // Show first tabPage
                DXTabControl1.SelectTabItem(tabResult);          // Select tab page
                tabResult.Focus();
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Appends one PositionReport subreport for each position, in every component, that is
        /// marked ReportSelected and has BemessungOK. It does not call CreateDocument;
        /// PrintAll_ItemClick does that after any order part has been added.
        /// </summary>
        private void CreateReport(MainReport rep)
        {
            try
            {
                IsoProject_ project = Global.projects.CurrentProject;
                float contentWidth = rep.PageWidth - Global.options.MarginLeft - Global.options.MarginRight;


                // Position reports
                foreach (IsoBauteil_ bt in project.BauteilList)
                {
                    foreach (IsoPosition_ pos in bt.PositionList)
                    {
                        // The non-short-circuit "&" evaluates both flags, and a position needs
                        // both to be true.
                        if (pos.ReportSelected & pos.BemessungOK)
                        {
                            PositionReport position = new PositionReport(contentWidth);
                            position.FillData(pos, Data.Language.NotSet);

                            DevExpress.XtraReports.UI.XRSubreport subreport = new DevExpress.XtraReports.UI.XRSubreport();
                            subreport.ReportSource = position;

                            // Get the top coordinate for the subreport on the current page
                            float rbound = 0.0f;
                            // Same stacking rule as in CreatePosReport. Each new subreport goes
                            // below whatever the band already holds, including earlier position
                            // reports.
                            if (rep.Detail.Controls.Count > 0)
                                rbound = rep.Detail.Controls[rep.Detail.Controls.Count - 1].BottomF;

                            // Add the subreport to the detail
                            rep.Detail.Controls.Add(subreport);
                            subreport.TopF = rbound;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Builds the parts list for ordering and appends it to rep as one OrderReport subreport.
        /// When posWise is set, pl collects entries per component and position. When sumUp is set,
        /// wi collects totals across the whole project. Either list stays empty if its flag is off.
        /// </summary>
        private void CreateOrder(MainReport rep, bool posWise, bool sumUp)
        {
            try
            {
                IsoProject_ project = Global.projects.CurrentProject;
                List<Parts> pl = new List<Parts>();
                List<Parts> wi = new List<Parts>();

                float contentWidth = rep.PageWidth - Global.options.MarginLeft - Global.options.MarginRight;

                if (posWise)
                {
                    // Create list of different elements
                    foreach (IsoBauteil_ bt in project.BauteilList)
                    {
                        foreach (IsoPosition_ pos in bt.PositionList)
                        {
                            // Fill List
                            if (pos.OrderSelected & pos.BemessungOK)
                            {
                                List<IsoElementInfo> eliPos = new List<IsoElementInfo>();

                                // FillAllEleList fills eliPos with the elements of one position.
                                // Only elements whose edge type is eingespannt, gelenkig or filler
                                // become order lines.
                                Calc.FillAllEleList(eliPos, pos);

                                foreach (IsoElementInfo eli in eliPos)
                                {
                                    if(eli.randTyp == EdgeType.eingespannt || eli.randTyp == EdgeType.gelenkig || eli.randTyp == EdgeType.filler)
                                    { 

                                        bool bAlreadyExits = false;

                                        // The quantity is element length times positions times
                                        // components. For example, a length of 3 with AnzPos 2 and
                                        // AnzBauteil 4 gives 24.
                                        Parts p = new Parts { bauteil = bt.Name, kurzElement = false, position = pos.Name, Name = eli.bezeichnung, anzBauteil = bt.AnzBauteil.ToString(), anzPos = pos.AnzPos.ToString(), anzahl = eli.length * pos.AnzPos * bt.AnzBauteil, sonderNummer = eli.sonderNr };

                                        // ggf. Kurzelement, dann nur einfache Anzahl hinterlegen
                                        if (eli.isKurzEle && eli.randTyp == EdgeType.gelenkig)
                                        {
                                            // A short hinged element is counted in pieces instead
                                            // of by length. With the same numbers, the count is 2
                                            // × 4 = 8, and kurzElement keeps it from merging with
                                            // length-based lines.
                                            p.anzahl = pos.AnzPos * bt.AnzBauteil;
                                            p.kurzElement = true;
                                        }

                                        // Veränderliche WD -Stärke
                                        if (eli.isoTyp is IP120_Var)
                                            p.addWforVar = " WD" + Math.Round(pos.hWand * 1000, 0);        //untopped in ISO PRO 120

                                        // The project code and the two load-level values (moment
                                        // and shear) are passed to Get_BrandschutzKlasse. brand is
                                        // left unset for positions without Brandschutz.
                                        int code = (int)project.Code;
                                        int mtrStufe = eli.momentenTragstufe;
                                        int vtrStufe = eli.querkraftTragstufe;

                                        if (pos.Brandschutz)
                                            p.brand = eli.isoTyp.Get_BrandschutzKlasse(pos.Brandschutz, code, mtrStufe, vtrStufe);

                                        // Fertigteilfähigkeit stehenden Bauteil abfragen
                                        p.fertigteil = eli.isoTyp.isInParts();


                                        // Überprüfen, ob Eintrag schon vorhanden ist
                                        int n = pl.Count;
                                        // Per-position merge key: component, position, designation,
                                        // special number and counting unit. The flag makes only the first match
                                        // absorb the quantity.
                                        for (int i = 0; i < n; i++)
                                        {
                                            // Vorhandenen Eintrag hochzählen
                                            if (bt.Name == pl[i].bauteil && pos.Name == pl[i].position && pl[i].Name == eli.bezeichnung && pl[i].sonderNummer == eli.sonderNr && !bAlreadyExits && pl[i].kurzElement == p.kurzElement)
                                            {
                                                // Merging here ignores brand, fertigteil and
                                                // addWforVar. Those are taken from the first entry
                                                // that was added for the key.
                                                bAlreadyExits = true;
                                                pl[i].anzahl = pl[i].anzahl + p.anzahl;
                                            }
                                        }


                                        // Falls Element noch nicht vorhanden, dann hinzufügen
                                        if (!bAlreadyExits)
                                        {
                                            pl.Add(p);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Create list for sum element
                if (sumUp)
                {
                    // Create list of different elements
                    foreach (IsoBauteil_ bt in project.BauteilList)
                    {
                        foreach (IsoPosition_ pos in bt.PositionList)
                        {
                            // Fill List
                            if (pos.OrderSelected & pos.BemessungOK)
                            {
                                List<IsoElementInfo> eliPos = new List<IsoElementInfo>();

                                Calc.FillAllEleList(eliPos, pos);

                                foreach (IsoElementInfo eli in eliPos)
                                {
                                    if (eli.randTyp == EdgeType.eingespannt || eli.randTyp == EdgeType.gelenkig || eli.randTyp == EdgeType.filler)
                                    {
                                        bool bAlreadyExits = false;

                                        // These fields are filled the same way as the per-position
                                        // entry above, including the short-element count and the
                                        // WD suffix. For example, an hWand of 0.2 gives " WD200".
                                        Parts p = new Parts { bauteil = bt.Name, position = pos.Name, Name = eli.bezeichnung, anzBauteil = bt.AnzBauteil.ToString(), anzPos = pos.AnzPos.ToString(), anzahl = eli.length * pos.AnzPos * bt.AnzBauteil, kurzElement = false, sonderNummer = eli.sonderNr };

                                        // ggf. Kurzelement, dann nur einfache Anzahl hinterlegen
                                        if (eli.isKurzEle & eli.randTyp == EdgeType.gelenkig)
                                        {
                                            p.anzahl = pos.AnzPos * bt.AnzBauteil;
                                            p.kurzElement = true;
                                        }

                                        // Veränderliche WD -Stärke
                                        if (eli.isoTyp is IP120_Var)
                                            p.addWforVar = " WD" + Math.Round(pos.hWand * 1000, 0);        //untopped in ISO PRO 120

                                        int code = (int)project.Code;
                                        int mtrStufe = eli.momentenTragstufe;
                                        int vtrStufe = eli.querkraftTragstufe;

                                        if (pos.Brandschutz)
                                            p.brand = eli.isoTyp.Get_BrandschutzKlasse(pos.Brandschutz, code, mtrStufe, vtrStufe);

                                        // Fertigteilfähigkeit
                                        p.fertigteil = eli.isoTyp.isInParts();


                                        // The total list merges across components and positions.
                                        // Its key is designation, special number, fire class,
                                        // precast ability, WD suffix and counting unit, so two
                                        // parts that differ in any of these stay on separate
                                        // lines. As before, only the first match absorbs the
                                        // quantity.
                                        int n = wi.Count;

                                        for (int i = 0; i < n; i++)
                                        {
                                            // Vorhandenen Eintrag hochzählen
                                            if (wi[i].Name == eli.bezeichnung && wi[i].sonderNummer == eli.sonderNr && !bAlreadyExits && wi[i].brand == p.brand && wi[i].fertigteil == p.fertigteil && wi[i].addWforVar == p.addWforVar && wi[i].kurzElement == p.kurzElement)
                                            {
                                                bAlreadyExits = true;
                                                wi[i].anzahl = wi[i].anzahl + p.anzahl;
                                            }
                                        }

                                        // Falls Element noch nicht vorhanden, dann hinzufügen
                                        if (!bAlreadyExits)
                                        {
                                            wi.Add(p);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                
                // One OrderReport receives both lists and both flags. It is added as a single
                // subreport below the existing content, which may include the position reports
                // from CreateReport.
                OrderReport order = new OrderReport(contentWidth);
                order.FillData(project, pl, posWise, wi, sumUp, Data.Language.NotSet);

                DevExpress.XtraReports.UI.XRSubreport subreport = new DevExpress.XtraReports.UI.XRSubreport();
                subreport.ReportSource = order;

                // Get the top coordinate for the subrepor on the current page
                float rbound = 0.0f;
                if (rep.Detail.Controls.Count > 0)
                    rbound = rep.Detail.Controls[rep.Detail.Controls.Count - 1].BottomF;


                // Add the subreport to the detail
                rep.Detail.Controls.Add(subreport);
                subreport.TopF = rbound;
            }
            catch (Exception ex)
            {
            }
        }

        private void PrintAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The positions of all components are gathered into one list. Both selection grids in
            // the dialog show these same objects.
            IsoProject_ project = Global.projects.CurrentProject;

            // iterate über gesamtes projekt
            List<IsoPosition_> liPos = new List<IsoPosition_>();
            foreach (IsoBauteil_ bt in project.BauteilList)
            {
                foreach (IsoPosition_ pos in bt.PositionList)
                {
                    liPos.Add(pos);
                }
            }

            // The selection window is created once, owned by this window, and reused on later
            // calls. Its captions are still set on every call.
            if(printSelection == null)
                printSelection = new BatchReportWindow() { Owner = this };
            

            printSelection.Title = btPrintAll.Content.ToString();
            printSelection.gbAuswahl.Header = Sprachliste[349];
            printSelection.rbStatik.Content = Sprachliste[350];
            printSelection.rbOrder.Content = Sprachliste[351];
            printSelection.ckPosWise.Content = Sprachliste[389];
            printSelection.ckFullPartList.Content = Sprachliste[390];
            printSelection.chPos.Header = Sprachliste[7];
            printSelection.btCancel.Content = Sprachliste[352];

            // clear bindings
            printSelection.listPrintResults.ItemsSource = null;
            // Both grids are unbound first and then bound again to the new list. AddNew only adds
            // columns for fields the grid does not have yet.
            printSelection.listPrintPartlist.ItemsSource = null;

            printSelection.listPrintResults.AutoGenerateColumns = DevExpress.Xpf.Grid.AutoGenerateColumnsMode.AddNew;
            printSelection.listPrintResults.ItemsSource = liPos;

            printSelection.listPrintPartlist.AutoGenerateColumns = DevExpress.Xpf.Grid.AutoGenerateColumnsMode.AddNew;
            printSelection.listPrintPartlist.ItemsSource = liPos;

            try
            {
                // The dialog's PrintReport and PrintOrder flags decide the content. Nothing is
                // previewed unless OK was pressed.
                printSelection.ShowDialog();
                if (!printSelection.Print)
                    return;
                MainReport rep = new MainReport();
                rep.FillData(project, Data.Language.NotSet);
                float contentWidth = rep.PageWidth - Global.options.MarginLeft - Global.options.MarginRight;

                // The statics report and the order list can both be chosen. When both are, the
                // position reports come first, because CreateOrder stacks below them.
                if (printSelection.PrintReport)
                    CreateReport(rep);

                if (printSelection.PrintOrder)
                    CreateOrder(rep, (bool)printSelection.ckPosWise.IsChecked, (bool)printSelection.ckFullPartList.IsChecked);


                // CreateDocument runs once, after all subreports are in place, and then the
                // preview opens as a modal dialog.
                rep.CreateDocument();
                rep.ShowPreviewDialog();
            }
            catch
            {
            }
        }

        private void BtUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            try {
                // UseShellExecute lets the operating system open each address with its default
                // handler. If either start throws, only the downloads page is opened, and a
                // failure of that call is not caught.
                Process.Start(new ProcessStartInfo("http://www.vendor-downloads.example/downloads/ISODESIGN.msi") { UseShellExecute = true });
                Process.Start(new ProcessStartInfo("https://www.vendor-downloads.example/downloads/") { UseShellExecute = true });
            }
            catch {
                Process.Start(new ProcessStartInfo("https://www.vendor-downloads.example/downloads/") { UseShellExecute = true });
            }
        }

        private void HideHintUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateInfo.Visibility = Visibility.Hidden;
        }

        // If hBalkon has changed to automatic width, then update gArea
        private void hBalkon_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            IsoPosition_ pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            // The automatic area field shows hBalkon × 25 with two decimals in the current
            // culture. For example, an hBalkon of 0.2 shows 5.00. After that, the element height
            // index and the area combo are recomputed.
            gAreaAuto.EditValue = string.Format("{0:#0.00}",pos.hBalkon * 25);
            // Automatic Isokorb selection
            SetAutoIsoSelectedIndex();

            gAreaCombo_SelectedIndexChanged(null, null);
        }


        private void offset_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            try
            {
                // A change in offset simply reruns the connection-type handler with a null event
                // argument.
                ckConType_ItemClick(sender, null);
            }
            catch (Exception ex)
            {
            }
        }

        private void cbConcreteCover_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            IsoPosition_ pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            try
            {
                // The displayed cover value is converted with the invariant culture and matched as
                // exact text to index 0, 1 or 2. Any other text leaves BetondeckungIndex
                // unchanged.
                string test = (Convert.ToString(e.NewValue, CultureInfo.InvariantCulture));
                switch (test)
                {
                    case "30 mm":
                        pos.BetondeckungIndex = 0;
                        break;
                    case "35 mm":
                        pos.BetondeckungIndex = 1;
                        break;
                    case "50 mm":
                        pos.BetondeckungIndex = 2;
                    
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void hDecke_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // A change in slab height affects the automatic element height only for a balcony
            // slab, where the smaller of the two heights is used.
            SetAutoIsoSelectedIndex();
        }

        private void SetAutoIsoSelectedIndex()
        {
            IsoPosition_ pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            try
            {
                double h = pos.hBalkon;
                if (pos.AnschlussTyp == MemberType.BalkonPlatte)
                    h = Math.Min(h, pos.hDecke);
                // The index is the height above 0.16 in centimetres, rounded to one decimal,
                // clamped to 0 to 12, then cut to an int. For example, 0.20 gives 4, 0.30 gives 14
                // and is capped at 12, and 0.15 gives -1 and is raised to 0.
                int i = (int)Math.Max(0, Math.Min(Math.Round((h-0.16) * 100, 1), 12));                // index so anpassen, das auf IP80 gemappt wird

                int sIdx = i;
                if (pos.VZE)
                {
                    // anpassung auf größte Stärke ISO PRO 80
                    if (pos.DaemmungTyp == DampingType.ISOPRO120 || pos.DaemmungTyp == DampingType.ISOPRO80)
                    {
                        // With VZE and an ISOPRO80 or ISOPRO120 insulation type, i becomes the
                        // last entry in IP120.hEle_ that is no greater than the computed index. If
                        // no entry qualifies, i keeps the computed value.
                        for (int j = 0; j < IP120.hEle_.Count(); j++)
                        {
                            if(IP120.hEle_[j] <= sIdx)
                            {
                                i = IP120.hEle_[j];
                            }
                        }
                    }
                }

                cbhIso.SelectedIndex = i;
            }
            catch (Exception ex)
            {
            }
        }

        private void ckFertigteil_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // This only sets forceCreateEle. Nothing is recalculated or redrawn in this handler.
            forceCreateEle = true;
        }
    }
}
