/*
 * Checks the current position's plan drawing for collisions, turns its design result into
 * utilisation percentages and print enablement, redraws the drawing canvases, and handles
 * creating, opening, saving, exporting and sending projects. neuZeichnen draws the system onto the
 * standard or free canvas plus a result preview, then refreshes the support-stage results and runs
 * TestKollision. TestKollision writes the KollisionGrundriss message, which SetResultState later
 * reads to decide whether printing is allowed; Bemessung runs the design and then calls
 * SetResultState. All of these methods work on the shared Global.projects.CurrentProject and its
 * current component and position. Opening or loading a file adds the project, makes its first
 * component and position current, and drops a lone unsaved, unchanged project.
 */
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Shapes;
using IsoDesign.Data;
using IsoDesign.Views;

namespace IsoDesign
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow
    {

        /// <summary>
        /// Marks overlapping support elements in the plan view and elements that leave the balcony
        /// outline, and sets KollisionGrundriss to the message text. It is skipped while a result
        /// is available, so an existing result keeps its colouring and message. Any exception is
        /// swallowed and records the collision message, so printing stays blocked.
        /// </summary>
        private void TestKollision()
        {
            // Declared outside the try so the catch can still record the collision message when a
            // later step fails; if fetching the position itself throws, it stays null and nothing
            // is recorded.
            IsoPosition_ Position_ = null;
            try
            {
                Position_ = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                if (Position_.ResultAvailable == true)
                    return;

                // Cleared first so that only collisions found in this run leave a message;
                // SetResultState treats any non-null value as blocking.
                Position_.inputFehler.KollisionGrundriss = null;


                List<List<IsoElementInfo>> eleLists = new List<List<IsoElementInfo>>();
                // Calc.FillEleLists fills eleLists with groups of elements for this position; they
                // are flattened below into one list.
                Calc.FillEleLists(eleLists, Position_);

                List<IsoElementInfo> kollEleList = new List<IsoElementInfo>();


                foreach (List<IsoElementInfo> eleList in eleLists)
                {
                    foreach (IsoElementInfo ele in eleList)
                    {
                        // Only elements with edge type 0 or eingespannt take part; elements with
                        // other edge types are neither compared nor recoloured here.
                        if (ele.randTyp == 0 || ele.randTyp == EdgeType.eingespannt)
                        {
                            kollEleList.Add(ele);
                        }
                    }
                }
                var maxEle = kollEleList.Count();

                // lastPos trails i by one and starts at the last index, so each element takes the
                // lastPos role exactly once; for 3 elements lastPos runs 2, 0, 1. With an empty
                // list maxEle is 0 and the loop body never runs.
                for (int i = 0, lastPos = maxEle - 1; i < maxEle; lastPos = i++)
                {
                    // The inner fill is cleared before the comparisons, so a colouring from an
                    // earlier run disappears once the overlap is gone; it is set again only when
                    // an intersection is found.
                    kollEleList[lastPos].polygonBewInnen.Fill = null;
                    for (int j = 0; j < maxEle; ++j)
                    {
                        // Comparing an element with itself would always give its own area, so that
                        // pair is skipped.
                        if (lastPos != j)
                        {
                            // Only elements with equal cv are compared; elements whose cv differs
                            // are never marked, even when their shapes overlap.
                            if (kollEleList[j].cv == kollEleList[lastPos].cv)
                            {
                                CombinedGeometry combo = new CombinedGeometry();
                                // UpdateLayout is called so that RenderedGeometry reflects the
                                // polygons' current points before they are intersected.
                                kollEleList[j].polygonBewInnen.UpdateLayout();
                                kollEleList[lastPos].polygonBewInnen.UpdateLayout();


                                combo.Geometry1 = kollEleList[j].polygonBewInnen.RenderedGeometry;
                                combo.Geometry2 = kollEleList[lastPos].polygonBewInnen.RenderedGeometry;
                                combo.GeometryCombineMode = GeometryCombineMode.Intersect;


                                // Any positive intersection area marks only the element at
                                // lastPos, but because every element takes that role once, both
                                // members of an overlapping pair end up marked.
                                if (combo.GetArea() > 0)
                                {
                                    kollEleList[lastPos].polygonBewInnen.Fill = Data.Const.farbeKollision;
                                    Position_.inputFehler.KollisionGrundriss = Sprachliste[348];
                                }
                            }
                        }
                    }
                }

                // The same pairwise pass is repeated for the outer polygons, so an element can be
                // marked on its inner polygon, its outer polygon, or both.
                for (int i = 0, lastPos = maxEle - 1; i < maxEle; lastPos = i++)
                {
                    kollEleList[lastPos].polygonBewAussen.Fill = null;
                    for (int j = 0; j < maxEle; ++j)
                    {
                        if (lastPos != j)
                        {
                            if (kollEleList[j].cv == kollEleList[lastPos].cv)
                            {
                                CombinedGeometry combo = new CombinedGeometry();
                                kollEleList[j].polygonBewAussen.UpdateLayout();
                                kollEleList[lastPos].polygonBewAussen.UpdateLayout();

                                combo.Geometry1 = kollEleList[j].polygonBewAussen.RenderedGeometry;
                                combo.Geometry2 = kollEleList[lastPos].polygonBewAussen.RenderedGeometry;
                                combo.GeometryCombineMode = GeometryCombineMode.Intersect;

                                if (combo.GetArea() > 0)
                                {
                                    kollEleList[lastPos].polygonBewAussen.Fill = Data.Const.farbeKollision;
                                    Position_.inputFehler.KollisionGrundriss = Sprachliste[348];
                                }
                            }
                        }
                    }
                }


                // Free balconies are drawn on ZeichenfeldFree and all others on
                // ZeichenfeldStandard, matching the canvas that neuZeichnen uses.
                Canvas Zeichenfeld = ZeichenfeldStandard;
                if (Position_.BalkonTyp == IsoDesign.BalconyType.Free)
                {
                    Zeichenfeld = ZeichenfeldFree;
                }

                foreach (IsoElementInfo Ele in kollEleList)
                {

                    if (Ele.randTyp == EdgeType.eingespannt || Ele.randTyp == 0)
                    {
                        CombinedGeometry combo = new CombinedGeometry();
                        Ele.polygonBewAussen.UpdateLayout();
                        combo.Geometry1 = Ele.polygonBewAussen.RenderedGeometry;
                        // This is the area of the element's own outer polygon; it is compared
                        // below with the area it shares with the balcony outline.
                        double aEle = combo.Geometry1.GetArea();


                        // The outline is looked up by its name "balkon"; if no such node exists
                        // the cast yields null, and the UpdateLayout call then throws into the
                        // catch, which records message 348.
                        Polygon balkon = (Polygon)LogicalTreeHelper.FindLogicalNode(Zeichenfeld, "balkon");
                        balkon.UpdateLayout();
                        combo.Geometry2 = balkon.RenderedGeometry;
                        combo.GeometryCombineMode = GeometryCombineMode.Intersect;
                        var aInter = combo.GetArea();
                        // Both areas are rounded to whole units, so small rendering differences
                        // are ignored. For example, an element area of 200.4 and an intersection
                        // of 199.6 both round to 200 and count as inside, while an intersection of
                        // 150 marks the element as partly outside.
                        if (Math.Round(aInter, 0) != Math.Round(aEle, 0))// wenn Fläche komplett innerhalb liegt, ist es egal sonst Kollision
                        {
                            // The outer-polygon pass above has already cleared every outer fill,
                            // so this step can only add colour.
                            Ele.polygonBewAussen.Fill = Data.Const.farbeKollision;
                            Position_.inputFehler.KollisionGrundriss = Sprachliste[348];
                            // An intersection that rounds to 0 means the element lies wholly
                            // outside the outline, and message 436 replaces 348. A later element
                            // that is only partly outside sets 348 again, so the final text
                            // depends on the last offending element in the list.
                            if (Math.Round(aInter, 0) == 0)
                            {
                                Position_.inputFehler.KollisionGrundriss = Sprachliste[436];
                            }
                        }
                    }

                }

            }
            catch
            {
                // Colourings made before the failure stay in place; recording 348 keeps
                // SetResultState from enabling printing.
                if (Position_ != null)
                {
                    Position_.inputFehler.KollisionGrundriss = Sprachliste[348];
                }
            }
        }

        /// <summary>
        /// Starts by setting every indicator to not-OK (labels without a percentage, printing
        /// disabled, BemessungOK false) and improves them only when a result exists and all checks
        /// pass. The VZE height hint is then set, whether or not a result exists.
        /// </summary>
        private void SetResultState()
        {
            IsoPosition_ Position_ = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            UtilM.Content = Sprachliste[104];   //Momentenausnutzung
            UtilV.Content = Sprachliste[105];   //Querkraftausnutzung
            // If no result is available, this disabled, not-OK state is what remains.
            btPrint.IsEnabled = false;
            checkDesign.Glyph = imageNotOK;
            Position_.BemessungOK = false;
            

            UtilM.Glyph = imageNotOK;
            UtilV.Glyph = imageNotOK;




            if (Position_.ResultAvailable == true)
            {
                List<List<IsoElementInfo>> eleLists = new List<List<IsoElementInfo>>();
                Calc.FillEleLists(eleLists, Position_);

                // Both utilisations start at 0 and keep the highest ratio found over all
                // qualifying elements; with no qualifying elements they stay 0 and are shown as 0
                // %.
                double utilM = 0;
                double utilV = 0;

                foreach (List<IsoElementInfo> eleList in eleLists)
                {
                    foreach (IsoElementInfo ele in eleList)
                    {
                        if (ele.randTyp == EdgeType.eingespannt || ele.randTyp == 0)
                        {
                            Bemessung aktuell =  new Bemessung();
                            // Each action value is multiplied by the factor that GetScaleLoad
                            // returns for this element and its querkraftTragstufe before it is
                            // divided by the resistance.
                            double scale = aktuell.GetScaleLoad(ele, ele.querkraftTragstufe);

                            // A resistance that rounds to zero at 8 decimals is not used as a
                            // divisor; any positive moment then pushes the utilisation to
                            // double.MaxValue. For example, mEd 12 with scale 1 and mRd 15 gives
                            // 0.8, shown as 80 %.
                            if (Math.Round(ele.mRd_GZT_max, 8) != 0)
                            {
                                utilM = Math.Max(ele.mEd_GZT_max * scale / ele.mRd_GZT_max, utilM);
                            }
                            else
                            {
                                if (Math.Round(ele.mEd_GZT_max, 8) > 0)
                                {
                                    utilM = double.MaxValue;
                                }
                            }

                            if (Math.Round(ele.vRd_GZT_max, 8) != 0)
                            {
                                utilV = Math.Max(ele.vEd_GZT_max * scale / ele.vRd_GZT_max, utilV);
                            }
                            else
                            {
                                if (Math.Round(ele.vEd_GZT_max, 8) > 0)
                                {
                                    utilV = double.MaxValue;
                                }
                            }

                            // Negative minimum shears lying between Const.zulaessigVminus and zero
                            // are treated as zero. The clamped value is used only in the
                            // zero-resistance fallback and in the marker check further down; the
                            // ratio below uses the unclamped vEd_GZT_min.
                            double minVEd = ele.vEd_GZT_min;
                            if (minVEd < 0 && minVEd > Const.zulaessigVminus)
                            {
                                minVEd = 0;
                            }

                            if (Math.Round(ele.vRd_GZT_min, 8) != 0)
                            {
                                // A negative action over a negative resistance gives a positive
                                // ratio; for example, vEd_min -6 over vRd_min -20 with scale 1
                                // gives 0.3.
                                utilV = Math.Max(ele.vEd_GZT_min * scale / ele.vRd_GZT_min, utilV);
                            }
                            else
                            {
                                if (Math.Round(minVEd, 8) < 0)
                                {
                                    utilV = double.MaxValue;
                                }
                            }


                            // Both position markers are reset for every element and turned red if
                            // any of the three checks below is exceeded, so the two lists always
                            // show the same colour.
                            ele.productList.PosElli.Fill = System.Windows.Media.Brushes.WhiteSmoke;
                            ele.productListPos.PosElli.Fill = System.Windows.Media.Brushes.WhiteSmoke;
                            // The resistance is clipped to at least 0 and multiplied by the
                            // allowed ratio, then compared with the scaled action, both at 8
                            // decimals. For example, if maxEtaM were 1, then mRd 10 against a
                            // scaled mEd of 10.5 turns the marker red.
                            if (Math.Max(0, Math.Round(ele.mRd_GZT_max, 8)) * Const.maxEtaM < Math.Round(ele.mEd_GZT_max * scale, 8))
                            {
                                ele.productList.PosElli.Fill = System.Windows.Media.Brushes.Red;
                                ele.productListPos.PosElli.Fill = System.Windows.Media.Brushes.Red;
                            }
                            if (Math.Max(0, Math.Round(ele.vRd_GZT_max, 8)) * Const.maxEtaV < Math.Round(ele.vEd_GZT_max * scale, 8))
                            {
                                ele.productList.PosElli.Fill = System.Windows.Media.Brushes.Red;
                                ele.productListPos.PosElli.Fill = System.Windows.Media.Brushes.Red;
                            }

                            // This mirrors the positive checks for the negative side: the
                            // resistance is clipped to at most 0, and the marker turns red when
                            // the clamped, scaled minimum shear lies below that resistance times
                            // maxEtaV.
                            if (Math.Min(0, Math.Round(ele.vRd_GZT_min, 8)) * Const.maxEtaV > Math.Round(minVEd * scale, 8))
                            {
                                ele.productList.PosElli.Fill = System.Windows.Media.Brushes.Red;
                                ele.productListPos.PosElli.Fill = System.Windows.Media.Brushes.Red;
                            }
                        }
                    }
                }


                // If formatting fails, the label keeps the plain text set at the start. With f0, a
                // utilisation of 0.834 is shown as "83 %".
                try
                {
                    UtilM.Content = string.Format("{0}: {1:f0} %", Sprachliste[104], utilM * 100);
                }
                catch { }

                // The comparison is strictly greater, so a utilisation exactly at the limit still
                // passes.
                if (utilM > Const.maxEtaM)
                {
                    UtilM.Glyph = imageNotOK;
                }
                else
                {
                    UtilM.Glyph = imageOK;
                }

                try
                {
                    UtilV.Content = string.Format("{0}: {1:f0} %", Sprachliste[105], utilV * 100);
                }
                catch { }
                if (utilV > Const.maxEtaV)
                {
                    UtilV.Glyph = imageNotOK;
                }
                else
                {
                    UtilV.Glyph = imageOK;
                }

                // TestKollision leaves KollisionGrundriss untouched while a result is available,
                // so the message checked here is the one from its last run before the result
                // existed.
                if (utilM > Const.maxEtaM || utilV > Const.maxEtaV || Position_.inputFehler.KollisionGrundriss != null)
                {
                    btPrint.IsEnabled = false;
                    checkDesign.Glyph = imageNotOK;
                    Position_.BemessungOK = false;
                }
                else
                {
                    checkDesign.Glyph = imageOK;
                    btPrint.IsEnabled = true;
                    Position_.BemessungOK = true;
                }
            }
            // The hint is hidden and the popup closed on every call. They are shown again only for
            // VZE with a nonzero manual height, insulation type ISOPRO120 or ISOPRO80, and an
            // hIsoIndexMan value missing from IP120.hEle_; in that case the supports tab is also
            // selected.
            vzeHint.Visibility = Visibility.Hidden;
            cbhIsoMan.IsPopupOpen = false;
            if (Position_.VZE == true && Position_.hIsoManuell != 0)
            {
                if (Position_.DaemmungTyp == DampingType.ISOPRO120 || Position_.DaemmungTyp == DampingType.ISOPRO80)
                {
                    if (IP120.hEle_.Contains(Position_.hIsoIndexMan) == false)
                    {
                        vzeHint.Visibility = Visibility.Visible;
                        DXTabControlInput.SelectedItem = tabSupports;
                        cbhIsoMan.IsPopupOpen = true;
                    }
                }
            }
        }

        /// <summary>
        /// Even-odd ray test on coordinates rounded to whole numbers: it returns true when the
        /// point is inside, or when it lies on an edge whose ends share the point's X or share its
        /// Y. For a square from 0 to 10, point (5,5) crosses once and is inside, (0,5) counts
        /// through the edge rule, and (15,5) is outside.
        /// </summary>
        private bool pointOnPolyTest(Polygon poly, double pnt_x, double pnt_y)
        {
            int i;
            int j;
            int nvert = poly.Points.Count();
            bool oddNodes = false;
            bool onBoundary = false;


            for (i = 0, j = nvert - 1; i < nvert; j = i++)
            {
                double aktPointXi = Math.Round(poly.Points[i].X);
                double aktPointXj = Math.Round(poly.Points[j].X);

                double aktPointYi = Math.Round(poly.Points[i].Y);
                double aktPointYj = Math.Round(poly.Points[j].Y);


                double aktTestPntX = Math.Round(pnt_x);
                double aktTestPntY = Math.Round(pnt_y);

                // Despite its name, this detects an edge whose two ends share the test X, that is
                // a vertical edge, with the test Y at Yi or within the edge's Y span.
                bool onBoundryHor = (aktTestPntX == aktPointXi) && (aktTestPntX == aktPointXj)
                && (aktTestPntY == aktPointYi
                || (aktTestPntY > aktPointYi) != (aktTestPntY >= aktPointYj));
                // This is the counterpart for an edge whose ends share the test Y, with the test X
                // at Xi or within the edge's X span.
                bool onBoundryVer = (aktTestPntY == aktPointYi) && (aktTestPntY == aktPointYj)
                && (aktTestPntX == aktPointXi
                || (aktTestPntX > aktPointXi) != (aktTestPntX >= aktPointXj));

                // A crossing is counted only for a non-degenerate edge that has one end above the
                // test Y and the other not.
                bool notOnBoundry = ((aktPointXi != aktPointXj) || (aktPointYi != aktPointYj)) &&
                ((aktPointYi > aktTestPntY) != (aktPointYj > aktTestPntY));

                // This is the X of the edge at the test Y. It is computed for every edge, but it
                // is used only together with notOnBoundry, which requires Yi != Yj, so a division
                // by zero on a horizontal edge never affects the result.
                bool aboveBoundry = aktTestPntX <= (aktPointXj - aktPointXi) * (aktTestPntY - aktPointYi) / (aktPointYj - aktPointYi) + aktPointXi;
                if (onBoundryHor || onBoundryVer)
                {
                    onBoundary = true;
                }

                if (notOnBoundry & aboveBoundry)
                {
                    oddNodes = !oddNodes;
                }
            }
            // Lying on an axis-parallel edge overrides the parity, so such points always count as
            // inside.
            if (onBoundary)
            {
                oddNodes = true;
            }
            return oddNodes;
        }

        /// <summary>
        /// Each drawing call has its own empty catch, so a failing surface drawing still lets the
        /// result preview run. The support-stage refresh and TestKollision sit outside the outer
        /// try and run even if drawing failed.
        /// </summary>
        public void neuZeichnen()
        {
            try
            {
                IsoPosition_ Position_ = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                if (Position_.BalkonTyp != IsoDesign.BalconyType.Free)
                {
                    Zeichnen zeichnen = new Zeichnen();
                    zeichnen.MainWindow = this;
                    try
                    {
                        zeichnen.zeichnenSystemOberflaeche(ZeichenfeldStandard, Position_);
                    }
                    catch
                    {
                    }
                    // The result preview goes to ZeichenfeldErgebnis for both balcony types, and
                    // only when a result is available.
                    if (Position_.ResultAvailable == true)
                    {
                        try
                        {
                            zeichnen.zeichnenErgebnisVorschau(ZeichenfeldErgebnis, Position_);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    Zeichnen zeichnen = new Zeichnen();
                    zeichnen.MainWindow = this;
                    try
                    {
                        zeichnen.zeichnenSystemOberflaeche(ZeichenfeldFree, Position_);
                    }
                    catch
                    {
                    }

                    if (Position_.ResultAvailable == true)
                    {
                        try
                        {
                            zeichnen.zeichnenErgebnisVorschau(ZeichenfeldErgebnis, Position_);
                        }
                        catch
                        {
                        }
                    }
                }

            }
            catch (Exception ex)
            {
            }

            // Called with null sender and arguments. TestKollision runs after the drawing steps,
            // so its geometry checks read the canvas state they leave behind.
            tragstufenResults.ckAlle_EditValueChanged(null, null);
            TestKollision();

        }

        private void DXTabControl1_Loaded(object sender, RoutedEventArgs e)
        {

            // Draws when the tab control loads, so the canvases and the collision state are filled
            // without any user action.
            neuZeichnen();

        }

        private void DXTabControl1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Fires on every resize, so the drawing and the collision test are repeated each time
            // the size changes.
            neuZeichnen();
        }

        private void btDraw_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // The ribbon command forces the same redraw and collision test as a resize.
            neuZeichnen();
        }

        private void Bemessung()
        {
            // The position is fetched outside the try, so a failure here is not turned into
            // message 208.
            IsoPosition_ Position_ = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;




            try
            {
                Bemessung aktBemessung = new Bemessung();
                aktBemessung.bemessen();
                


                // The result state is set before SetErrorState(null) is called; if bemessen
                // throws, neither runs and only message 208 is shown.
                SetResultState();
                SetErrorState(null);

                if (Position_.ResultAvailable == true)
                {
                    // The input tab control switches to the tab at index 3 only when the design
                    // produced a result.
                    DXTabControlInput.SelectedIndex = 3;
                }
            }
            catch (Exception ex)
            {
                Nachricht.Content = Sprachliste[208];
            }
        }

        /// <summary>
        /// Builds a project with one component and one position, all named from Sprachliste, adds
        /// it to the global list and selects it in the tree. Projekt_ItemClick toggles the tree's
        /// visibility, so calling it only when the tree is not visible ends with the tree shown.
        /// </summary>
        private void newProject_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                IsoProject_ project = new IsoProject_();
                project.Name = Sprachliste[1];

                IsoBauteil_ bauteil = new IsoBauteil_();
                bauteil.Name = Sprachliste[88];

                IsoPosition_ pos = new IsoPosition_();
                pos.Name = Sprachliste[7];

                bauteil.PositionList.Add(pos);
                project.BauteilList.Add(bauteil);
                Global.projects.ProjectList.Add(project);
                treeListProject.SelectedItem = project;
                treeListProject.View.ExpandAllNodes();
                CreateNodeImages();
                if (projectTree.Visibility != System.Windows.Visibility.Visible)
                {
                    Projekt_ItemClick(null, null);
                }
            }
            catch (Exception ex)
            {

            }

        }

        private void openProject_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                // LoadProjectFile receives the project by ref and fills it from the chosen file;
                // the filter offers only *.isoprj files.
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "IsoDesign Projekt (*.isoprj)|*.isoprj";
                if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    String filename = open.FileName;
                    IsoProject_ project = new IsoProject_();


                    if (IsoProject_.LoadProjectFile(ref project, filename))
                    {
                        IsoProject_ projektRemove = null;
                        // A lone project with no file name and no changes is treated as a
                        // placeholder. It is removed only after the loaded project has been added
                        // and selected, so the list is never empty in between. The check reads
                        // CurrentProject, but the removal takes ProjectList[0].
                        if (Global.projects.ProjectList.Count == 1 && Global.projects.CurrentProject.filename == "" && Global.projects.CurrentProject.HasChanged == false)
                        {
                            projektRemove = Global.projects.ProjectList[0];
                        }

                        project.filename = filename;
                        project.HasChanged = false;
                        Global.projects.ProjectList.Add(project);
                        Global.projects.CurrentProject = project;
                        // This assumes at least one component with at least one position.
                        // Otherwise the indexing throws, the empty catch swallows it, and the
                        // project stays in the list without being selected.
                        Global.projects.CurrentProject.CurrentBauteil = project.BauteilList[0];
                        Global.projects.CurrentProject.CurrentBauteil.CurrentPosition = project.BauteilList[0].PositionList[0];
                        treeListProject.SelectedItem = project;
                        if (projektRemove != null)
                        {
                            Global.projects.ProjectList.Remove(projektRemove);
                        }
                        treeListProject.View.ExpandAllNodes();
                        CreateNodeImages();
                        // Passes the file name to Global.options.UpdateFile together with the
                        // recent-files toolbar, after the project has been selected.
                        Global.options.UpdateFile(filename, ToolBarRecent, this);
                    }
                    else
                    {
                        // Any load failure reported by LoadProjectFile produces the same "File not
                        // found" message.
                        DevExpress.Xpf.Core.ThemedMessageBox.Show("Error", "File not found", MessageBoxButton.OK, MessageBoxImage.Error);
                    }


                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Follows the same steps as the dialog path but takes the name from the caller; a file
        /// that does not exist returns silently without any message.
        /// </summary>
        private void LoadProject(String filename)
        {
            try
            {
                if (File.Exists(filename) == false)
                    return;

                IsoProject_ project = new IsoProject_();


                if (IsoProject_.LoadProjectFile(ref project, filename))
                {
                    IsoProject_ projektRemove = null;
                    if (Global.projects.ProjectList.Count == 1 && Global.projects.CurrentProject.filename == "" && Global.projects.CurrentProject.HasChanged == false)
                    {
                        projektRemove = Global.projects.ProjectList[0];
                    }

                    project.filename = filename;
                    project.HasChanged = false;
                    Global.projects.ProjectList.Add(project);
                    Global.projects.CurrentProject = project;
                    Global.projects.CurrentProject.CurrentBauteil = project.BauteilList[0];
                    Global.projects.CurrentProject.CurrentBauteil.CurrentPosition = project.BauteilList[0].PositionList[0];
                    treeListProject.SelectedItem = project;
                    if (projektRemove != null)
                    {
                        Global.projects.ProjectList.Remove(projektRemove);
                    }
                    treeListProject.View.ExpandAllNodes();
                    CreateNodeImages();
                    Global.options.UpdateFile(filename, ToolBarRecent, this);
                }
                else
                {
                    DevExpress.Xpf.Core.ThemedMessageBox.Show("Error", "File not found", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Assigns images by depth: project nodes, then component nodes, then position nodes;
        /// deeper nodes are left unchanged.
        /// </summary>
        private void CreateNodeImages()
        {
            try
            {
                foreach (TreeListNode node in treeListProject.View.Nodes)
                {
                    node.Image = Open_16;

                    foreach (TreeListNode node2 in node.Nodes)
                    {
                        node2.Image = NodeMember_16;

                        foreach (TreeListNode node3 in node2.Nodes)
                        {
                            node3.Image = NodePos_16;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void HighlightCurrent()
        {

        }

        /// <summary>
        /// cancel is only ever set to true, never reset, so the caller must pass false. An empty
        /// file name brings up the save dialog; otherwise the file is written to the stored name.
        /// </summary>
        private void SaveProject(IsoProject_ project, ref bool cancel)
        {
            try
            {
                if (project.filename == "")
                {
                    SaveFileDialog save = new SaveFileDialog();
                    save.Filter = "IsoDesign Projekt (*.isoprj)|*.isoprj";
                    var ret = save.ShowDialog();
                    // Cancelling sets cancel so that callers such as saveAsItem_ItemClick can
                    // restore the previous file name.
                    if (ret == System.Windows.Forms.DialogResult.Cancel)
                    {
                        cancel = true;
                        return;
                    }
                    else if (ret == System.Windows.Forms.DialogResult.OK)
                    {


                        if (IsoProject_.SaveProjectFile(project, save.FileName) == true)
                        {
                            // The file name and the clean state are stored only after
                            // SaveProjectFile reports success.
                            project.filename = save.FileName;
                            project.HasChanged = false;
                            Global.options.UpdateFile(save.FileName, ToolBarRecent, this);
                        }
                        else
                        {

                            DevExpress.Xpf.Core.ThemedMessageBox.Show("Error", "Unable to save file", MessageBoxButton.OK, MessageBoxImage.Error);
                            cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    if (IsoProject_.SaveProjectFile(project, project.filename) == true)
                    {
                        project.HasChanged = false;
                        Global.options.UpdateFile(project.filename, ToolBarRecent, this);
                    }
                    else
                    {
                        DevExpress.Xpf.Core.ThemedMessageBox.Show("Error", "Unable to save file", MessageBoxButton.OK, MessageBoxImage.Error);
                        cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception counts as a cancel, so save-as restores the old file name.
                cancel = true;
            }
        }


        private void Previous1_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                // Indices 0 to 4 of RecentFiles map to Previous1 through Previous5; an index
                // outside the list throws and is swallowed, and LoadProject ignores a missing
                // file.
                LoadProject(Global.options.RecentFiles[0]);
            }
            catch (Exception ex)
            {

            }
        }

        private void Previous2_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                LoadProject(Global.options.RecentFiles[1]);
            }
            catch (Exception ex)
            {

            }
        }

        private void Previous3_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                LoadProject(Global.options.RecentFiles[2]);
            }
            catch (Exception ex)
            {

            }
        }

        private void Previous4_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                LoadProject(Global.options.RecentFiles[3]);
            }
            catch (Exception ex)
            {

            }
        }

        private void Previous5_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                LoadProject(Global.options.RecentFiles[4]);
            }
            catch (Exception ex)
            {

            }
        }

        private void save_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                bool cancel = false;
                // A cancel or failure reported through the flag is ignored here; SaveProject has
                // already shown any error message.
                SaveProject(Global.projects.CurrentProject, ref cancel);
            }
            catch (Exception ex)
            {

            }
        }

        private void saveAsItem_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                bool cancel = false;
                string filename = Global.projects.CurrentProject.filename;
                // Clearing the file name forces SaveProject to show the dialog; the old name is
                // put back if the save is cancelled or fails, and on success SaveProject stores
                // the new one.
                Global.projects.CurrentProject.filename = "";
                SaveProject(Global.projects.CurrentProject, ref cancel);
                if (cancel == true)
                {
                    Global.projects.CurrentProject.filename = filename;
                }


                CreateNodeImages();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Toggles the project tree, then docks any floating panel of the three (inputs, tree,
        /// program info) back to the left of layoutGroup1. newProject_ItemClick also calls it with
        /// null arguments.
        /// </summary>
        private void Projekt_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                if (projectTree.Visibility == System.Windows.Visibility.Visible)
                {
                    projectTree.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    projectTree.Visibility = System.Windows.Visibility.Visible;
                }

                if (Eingaben.DockItemState == DevExpress.Xpf.Docking.DockItemState.Floating)
                {
                    Dockmanager1.DockController.Dock(Eingaben, layoutGroup1, DevExpress.Xpf.Layout.Core.DockType.Left);
                }
                if (projectTree.DockItemState == DevExpress.Xpf.Docking.DockItemState.Floating)
                {
                    Dockmanager1.DockController.Dock(projectTree, layoutGroup1, DevExpress.Xpf.Layout.Core.DockType.Left);
                }
                if (ProgrammInfo.DockItemState == DevExpress.Xpf.Docking.DockItemState.Floating)
                {
                    Dockmanager1.DockController.Dock(ProgrammInfo, layoutGroup1, DevExpress.Xpf.Layout.Core.DockType.Left);
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void Position_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                // Toggles the input panel, applies the same docking rule as Projekt_ItemClick, and
                // finally selects the components tab.
                if (Eingaben.Visibility == System.Windows.Visibility.Visible)
                {
                    Eingaben.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    Eingaben.Visibility = System.Windows.Visibility.Visible;
                }

                if (Eingaben.DockItemState == DevExpress.Xpf.Docking.DockItemState.Floating)
                {
                    Dockmanager1.DockController.Dock(Eingaben, layoutGroup1, DevExpress.Xpf.Layout.Core.DockType.Left);
                }
                if (projectTree.DockItemState == DevExpress.Xpf.Docking.DockItemState.Floating)
                {
                    Dockmanager1.DockController.Dock(projectTree, layoutGroup1, DevExpress.Xpf.Layout.Core.DockType.Left);
                }
                if (ProgrammInfo.DockItemState == DevExpress.Xpf.Docking.DockItemState.Floating)
                {
                    Dockmanager1.DockController.Dock(ProgrammInfo, layoutGroup1, DevExpress.Xpf.Layout.Core.DockType.Left);
                }
                tabBauteile.IsSelected = true;
            }
            catch (Exception ex)
            {

            }
        }

        private void ExportParts_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // A single BatchRequestWindow is created once and reused, so its state carries over
            // between exports.
            if (requestSelection == null)
            {
                requestSelection = new BatchRequestWindow();
            }
        
            IsoProject_ aktProject = Global.projects.CurrentProject;
            List<IsoPosition_> posList = new List<IsoPosition_>();


            // Every position of every component is listed, in component order, for selection in
            // the dialog.
            foreach (IsoBauteil_ aktBauteil in aktProject.BauteilList)
            {
                foreach (IsoPosition_ aktPos in aktBauteil.PositionList)
                {
                    posList.Add(aktPos);
                }
            }



            requestSelection.Title = ExportParts.Content.ToString();
            requestSelection.gbAuswahl.Header = "";
            requestSelection.ckPosWise.Content = Sprachliste[389];
            requestSelection.ckFullPartList.Content = Sprachliste[390];
            requestSelection.chPos.Header = Sprachliste[7];
            requestSelection.chSelect.Header = Sprachliste[11];
            requestSelection.btCancel.Content = Sprachliste[352];

            requestSelection.listPrintPartlist.AutoGenerateColumns = AutoGenerateColumnsMode.None;
            requestSelection.listPrintPartlist.ItemsSource = posList;


            // Only the dialog and the export are inside this try; failures in the window setup
            // above are not caught here.
            try
            {
                requestSelection.ShowDialog();
                if (requestSelection.PrintRequest)
                {
                    List<Data.Parts> partList = new List<Data.Parts>();
                    // The part list is built before a path is chosen, using the position-wise
                    // checkbox; a null IsChecked makes the cast throw into the outer catch.
                    CreateOrderPartList(partList, (bool)requestSelection.ckPosWise.IsChecked);

                  

                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.DefaultExt = "xlsx";
                    saveFileDialog1.Filter = "excel file (*.xlsx)|*.xlsx";
                    saveFileDialog1.AddExtension = true;
                    var result = saveFileDialog1.ShowDialog();

                    // An empty file name and a Cancel result both return before anything is
                    // written, and the part list that was built is discarded.
                    if (saveFileDialog1.FileName == "")
                    {
                        return;
                    }
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }

                    ExcelWriter writer = new ExcelWriter();
                    writer.WritePartsToExcelFile(partList, saveFileDialog1.FileName, (bool)requestSelection.ckPosWise.IsChecked, aktProject.Name, Sprachliste);
                    try
                    {
                        // With UseShellExecute the saved workbook opens in its associated
                        // application; a failure to open is ignored, and the file stays written.
                        System.Diagnostics.Process proc = new System.Diagnostics.Process
                        {
                            EnableRaisingEvents = false,
                            StartInfo = { FileName = saveFileDialog1.FileName, UseShellExecute = true }
                        };
                        proc.Start();
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Creates an empty file with a random name and the given extension in the temp folder and
        /// returns its path. CreateNew throws an IOException if the name already exists, and after
        /// 10 such failures the method gives up and throws. The returned file exists, so deleting
        /// it is up to the caller.
        /// </summary>
        public static string GetTempFileName(string extension)
        {
            int attempt = 0;
            while (true)
            {
                string fileName = System.IO.Path.GetRandomFileName();
                fileName = System.IO.Path.ChangeExtension(fileName, extension);
                fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileName);

                try
                {
                    using (new FileStream(fileName, FileMode.CreateNew)) { }
                    return fileName;
                }
                catch (IOException ex)
                {
                    if (++attempt == 10)
                        throw new IOException("No unique temporary file name is available.", ex);
                }
            }
        }

        private void SendProject_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                IsoProject_ aktProject = Global.projects.CurrentProject;


                // The mail window is created once; the contact fields are prefilled from
                // Global.options only at creation, so later calls keep the user's edits.
                if (sendMail == null)
                {
                    sendMail = new Views.SendMailattachment(true);
                    sendMail.Owner = this;
                    sendMail.editCompany.EditValue = Global.options.CompanyName;
                    sendMail.editPerson.EditValue = Global.options.Ansprechpartner;
                    sendMail.editMail.EditValue = Global.options.CompanyEmail;
                    sendMail.editPhone.EditValue = Global.options.CompanyPhone;
                }
                // The flag is set on every call, after the window exists, before the labels are
                // refreshed from Sprachliste and the dialog is shown.
                sendMail._sendFullProject = true;

                sendMail.gbSendMail.Header = Sprachliste[9];
                sendMail.lbCompanyName.Label = Sprachliste[95];
                sendMail.lbAnsprechpartner.Label = Sprachliste[227];
                sendMail.lbCompanyPhone.Label = Sprachliste[98];
                sendMail.lbCompanyMail.Label = Sprachliste[99];
                sendMail.lbComment.Label = Sprachliste[92];
                sendMail.Visibility = Visibility.Hidden;
                sendMail.ShowDialog();
            }
            catch (Exception ex)
            {

            }
        }
    }
}
