/*
 * Converts one of the current position's template element lists into an editable free outline,
 * which the user then edits on the ZeichenfeldFree canvas and in two grids. Each template list
 * becomes a FreeEdge. CreateEdgeNodes then puts one EdgeNode at each edge's start, so edge i runs
 * from node i to node i+1 and the last edge closes back to node 0. Dragging a node or column is
 * tracked through the window fields edgeNodeMooving, columnMooving, currentEdgeNode and
 * currentColumn: MouseMove previews a grid-snapped position and MouseLeftButtonUp commits it. Edge
 * edits are followed by Calc.FillEdge and SetPosNrFree, and each completed edit negates
 * FreeInputChanged.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using IsoDesign.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
namespace IsoDesign
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow
    {
        #region Von Template loslösen

        /// <summary>
        /// Shrinks the free-template panel to a fixed 22-unit strip and hides its text when the
        /// pointer leaves; the MouseEnter handler below reverses both steps.
        /// </summary>
        private void gbVorauswahl_MouseLeave(object sender, MouseEventArgs e)
        {
            gbFreeTemplate.Height = 22;
            tbFreeTemplate.Visibility = Visibility.Collapsed;
        }

        private void gbVorauswahl_MouseEnter(object sender, MouseEventArgs e)
        {
            // In WPF a Height of double.NaN means automatic sizing, so the panel grows back to fit
            // its now visible text.
            gbFreeTemplate.Height = double.NaN;
            tbFreeTemplate.Visibility = Visibility.Visible;
        }


        /// <summary>
        /// copy list of element-infos without referencing
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private void copyEleList(List<IsoElementInfo> source, List<IsoElementInfo> target)
        {
            IsoPosition_ currPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            for (int i = 0, iMax = source.Count; i < iMax; i++)
            {
                // target[i] only refers to the element just added if target starts empty, which
                // holds for the fresh list passed in by copyEleListToFreeEdgeList.
                target.Add(new IsoElementInfo(source[i]));
                // Only the Y values of the model start and end points are overwritten with the
                // draw Y values; the X values stay as copied from the source element.
                target[i].startPoint.Y = source[i].drawStartPoint.Y;
                target[i].endPoint.Y = source[i].drawEndPoint.Y;
            }

        }
        /// <summary>
        /// Rebuilds the node ring from FreeEdgeList: one node per edge, placed at the draw start of
        /// that edge's first element. Each edge's start and end are then rewritten to its own node
        /// and to the following node. Every edge must have at least one element in eleLists[0], or
        /// the indexing throws.
        /// </summary>
        public void CreateEdgeNodes()
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // The list is replaced before the empty check, so with no edges the position ends up
            // with an empty node list while gridFreeNodes keeps its previous ItemsSource.
            currentBauteilPosition.FreeEdgeNodes = new List<EdgeNode>();

            int overallCount = currentBauteilPosition.FreeEdgeList.Count;

            if (overallCount == 0)
            {
                return;
            }

            // set nodeList
            for (int i = 0; i < overallCount; i++)
            {
                currentBauteilPosition.FreeEdgeNodes.Add(new EdgeNode());
                // The node, its grabber and its viewCE_Ele all carry the list index, so the mouse
                // handlers and SetFreeEdgesAfterNodeChanged can map a grabbed node back to its
                // edge by ID.
                currentBauteilPosition.FreeEdgeNodes[i].ID = i;
                currentBauteilPosition.FreeEdgeNodes[i].edgeNodeGrabber.ID = i;
                currentBauteilPosition.FreeEdgeNodes[i].viewCE_Ele.nodeID = i;
                currentBauteilPosition.FreeEdgeNodes[i].X = currentBauteilPosition.FreeEdgeList[i].eleLists[0][0].drawStartPoint.X;
                currentBauteilPosition.FreeEdgeNodes[i].Y = currentBauteilPosition.FreeEdgeList[i].eleLists[0][0].drawStartPoint.Y;
            }

            // connect nodes to edges
            for (int i = 0; i < overallCount; i++)
            {

                currentBauteilPosition.FreeEdgeList[i].startPoint.X = currentBauteilPosition.FreeEdgeNodes[i].X;
                currentBauteilPosition.FreeEdgeList[i].startPoint.Y = currentBauteilPosition.FreeEdgeNodes[i].Y;

                // The end node is the next node in the ring. With three edges, edge 0 ends at node
                // 1, edge 1 at node 2, and edge 2 wraps around to node 0.
                int iEndPoint = i + 1;

                if (i + 1 == overallCount)
                {
                    iEndPoint = 0;
                }

                currentBauteilPosition.FreeEdgeList[i].endPoint.X = currentBauteilPosition.FreeEdgeNodes[iEndPoint].X;
                currentBauteilPosition.FreeEdgeList[i].endPoint.Y = currentBauteilPosition.FreeEdgeNodes[iEndPoint].Y;
            }

            // Binding happens only after the ring is connected, so the grid shows the final node
            // coordinates.
            gridFreeNodes.ItemsSource = currentBauteilPosition.FreeEdgeNodes;

        }

        /// <summary>
        /// Euclidean distance between start and end, rounded to 5 decimals, computed separately for
        /// the model points (length) and the draw points (drawLength). For example, (0,0) to (3,4)
        /// gives 5.
        /// </summary>
        private void SetLengthEle(IsoElementInfo ele)
        {
            ele.length = Math.Round(Math.Sqrt(Math.Pow(ele.endPoint.X - ele.startPoint.X, 2) + Math.Pow(ele.endPoint.Y - ele.startPoint.Y, 2)), 5);
            ele.drawLength = Math.Round(Math.Sqrt(Math.Pow(ele.drawEndPoint.X - ele.drawStartPoint.X, 2) + Math.Pow(ele.drawEndPoint.Y - ele.drawStartPoint.Y, 2)), 5);
        }
        /// <summary>
        /// Same distance formula as SetLengthEle, applied to the edge's own start and end points
        /// only.
        /// </summary>
        private void SetLengthEdge(FreeEdge edge)
        {
            edge.length = Math.Round(Math.Sqrt(Math.Pow(edge.endPoint.X - edge.startPoint.X, 2) + Math.Pow(edge.endPoint.Y - edge.startPoint.Y, 2)), 5);
        }

        /// <summary>
        /// Replaces ColumnListFree with new Column objects that copy only X and Y from the template
        /// columns. Each new column's index and grabber ID are set to its list position, and the
        /// result is bound to gridColumns.
        /// </summary>
        private void copyColumns(List<Column> cl)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            currentBauteilPosition.ColumnListFree = new List<Column>();
            int count = cl.Count;
            for (int i = 0; i < count; i++)
            {
                Column col = new Column();
                col.X = cl[i].X;
                col.Y = cl[i].Y;
                col.index = i;
                col.columnGrabber.ID = i;
                currentBauteilPosition.ColumnListFree.Add(col);
            }

            gridColumns.ItemsSource = currentBauteilPosition.ColumnListFree;
        }
        /// <summary>
        /// Builds FreeEdgeList with one FreeEdge per inner list of eleList. Each edge holds a
        /// single element queue (eleLists[0]) copied with copyEleList. The edge runs from the draw
        /// start of the first element to the draw end of the last one.
        /// </summary>
        private void copyEleListToFreeEdgeList(List<List<IsoElementInfo>> eleList)
        {
            try
            {
                IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                int count = eleList.Count;
                currentBauteilPosition.FreeEdgeList = new List<FreeEdge>();
                for (int i = 0; i < count; i++)
                {
                    FreeEdge edge = new FreeEdge();
                    edge.ID = i;
                    // The edge is added before its elements are copied. If a later step throws
                    // (for example on an empty inner list at [0][0]), the catch below leaves
                    // FreeEdgeList holding the edges built so far, including the one that failed.
                    currentBauteilPosition.FreeEdgeList.Add(edge);
                    edge.eleLists = new List<List<IsoElementInfo>>();
                    edge.eleLists.Add(new List<IsoElementInfo>());
                    copyEleList(eleList[i], edge.eleLists[0]);

                    Point p1 = edge.eleLists[0][0].drawStartPoint;
                    Point p2 = edge.eleLists[0].Last().drawEndPoint;
                    edge.startPoint = new Point()
                    {
                        X = p1.X,
                        Y = p1.Y
                    };
                    edge.endPoint = new Point()
                    {
                        X = p2.X,
                        Y = p2.Y
                    };
                    currentBauteilPosition.FreeEdgeList[i].length = currentBauteilPosition.FreeEdgeList[i].GetLength();

                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Shifts the whole free input so that the model start point of the first element of edge 0
        /// becomes the origin. For example, a start point of (2.5, -1) gives offsets (-2.5, +1).
        /// </summary>
        private void SetZeroPoint()
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // The offsets are read once, before any point moves, so shifting the reference element
            // itself inside the loop does not change the offset applied to the rest.
            double x_ = -currentBauteilPosition.FreeEdgeList[0].eleLists[0][0].startPoint.X;
            double y_ = -currentBauteilPosition.FreeEdgeList[0].eleLists[0][0].startPoint.Y;

            foreach (FreeEdge edge in currentBauteilPosition.FreeEdgeList)
            {
                edge.startPoint.X += x_;
                edge.startPoint.Y += y_;
                edge.endPoint.X += x_;
                edge.endPoint.Y += y_;

                foreach (IsoElementInfo ele in edge.eleLists[0])
                {
                    ele.startPoint.X += x_;
                    ele.startPoint.Y += y_;
                    // Draw points receive the same offset as the model points. The draw start
                    // therefore lands on the origin only if it matched the model start beforehand.
                    ele.drawStartPoint.X += x_;
                    ele.drawStartPoint.Y += y_;

                    ele.endPoint.X += x_;
                    ele.endPoint.Y += y_;
                    ele.drawEndPoint.X += x_;
                    ele.drawEndPoint.Y += y_;
                }
            }
            foreach (Column column in currentBauteilPosition.ColumnListFree)
            {
                column.X += x_;
                column.Y += y_;
            }


            // Line loads are shifted through both their start (xa, ya) and end (xe, ye)
            // coordinates, so they keep their place relative to the outline.
            foreach (var item in currentBauteilPosition.LineLoadList)
            {
                item.xa += x_;
                item.ya += y_;
                item.xe += x_;
                item.ye += y_;
            }


        }

        /// <summary>
        /// Detaches from the basic template: it copies BasicEleLists and ColumnListBasic into the
        /// free lists and builds the node ring. Unlike the loggia and inner handlers, it does not
        /// renumber positions with SetPosNrFree.
        /// </summary>
        private void btLeverFree_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // This call sits outside the try block, but copyEleListToFreeEdgeList catches its own
            // exceptions.
            copyEleListToFreeEdgeList(currentBauteilPosition.BasicEleLists);
            try
            {
                copyColumns(currentBauteilPosition.ColumnListBasic);
                CreateEdgeNodes();
                // Negating the value signals a change. Code comparing against the previous value
                // sees a different number each time, except when the value is 0, which stays 0.
                currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;
                // Clears any leftover node-drag state, so that a later mouse-up does not act on a
                // node from the replaced ring.
                edgeNodeMooving = false;
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Same sequence as the basic template, using LoggiaEleLists and ColumnListLoggia, and with
        /// positions renumbered afterwards by SetPosNrFree.
        /// </summary>
        private void btLoggiaFree_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            copyEleListToFreeEdgeList(currentBauteilPosition.LoggiaEleLists);

            try
            {
                copyColumns(currentBauteilPosition.ColumnListLoggia);
                CreateEdgeNodes();
                SetPosNrFree();
                currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;
                edgeNodeMooving = false;
            }
            catch (Exception ex)
            {

            }

        }

        private void btInnerFree_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            copyEleListToFreeEdgeList(currentBauteilPosition.InnerEleLists);

            try
            {

                // The inner template is offset by dIso. The elements of the first edge move left
                // by this gap and those of the last edge move up by it, each with their model
                // coordinates taken over from the shifted draw coordinates.
                double gapX = currentBauteilPosition.dIso;

                foreach (IsoElementInfo item in currentBauteilPosition.FreeEdgeList[0].eleLists[0])
                {
                    item.drawStartPoint.X -= gapX;
                    item.drawEndPoint.X -= gapX;
                    item.startPoint.X = item.drawStartPoint.X;
                    item.endPoint.X = item.drawEndPoint.X;
                }
                // Gives the first element back its original draw start X. If the element then has
                // zero draw length, it is removed, and the edge starts with the next element.
                currentBauteilPosition.FreeEdgeList[0].eleLists[0][0].drawStartPoint.X += gapX;
                if (currentBauteilPosition.FreeEdgeList[0].eleLists[0][0].GetDrawLength() == 0)
                {
                    currentBauteilPosition.FreeEdgeList[0].eleLists[0].RemoveAt(0);
                }
                // The first edge's last element is stretched by gapX at its end, so the edge keeps
                // reaching its original end X.
                currentBauteilPosition.FreeEdgeList[0].eleLists[0].Last().endPoint.X += gapX;
                currentBauteilPosition.FreeEdgeList[0].eleLists[0].Last().drawEndPoint.X += gapX;
                currentBauteilPosition.FreeEdgeList[0].eleLists[0].Last().drawLength += gapX;

                foreach (IsoElementInfo item in currentBauteilPosition.FreeEdgeList.Last().eleLists[0])
                {
                    item.drawStartPoint.Y -= gapX;
                    item.drawEndPoint.Y -= gapX;
                    item.startPoint.Y = item.drawStartPoint.Y;
                    item.endPoint.Y = item.drawEndPoint.Y;
                }
                // On the last edge only its end is moved up by gapX, while its first element's
                // start is moved back down by gapX, so that edge keeps its original start Y. When
                // there is only one edge, it receives both the X and the Y adjustments.
                currentBauteilPosition.FreeEdgeList.Last().endPoint.Y -= gapX;
                currentBauteilPosition.FreeEdgeList.Last().eleLists[0][0].startPoint.Y += gapX;
                currentBauteilPosition.FreeEdgeList.Last().eleLists[0][0].drawStartPoint.Y += gapX;
                currentBauteilPosition.FreeEdgeList.Last().eleLists[0][0].drawLength += gapX;

                // Lengths are recomputed from the shifted points. This also recomputes the
                // drawLength values adjusted just above.
                foreach (FreeEdge edge in currentBauteilPosition.FreeEdgeList)
                {
                    SetLengthEdge(edge);
                }

                foreach (FreeEdge edge in currentBauteilPosition.FreeEdgeList)
                {
                    foreach (IsoElementInfo ele in edge.eleLists[0])
                    {
                        SetLengthEle(ele);
                    }
                }


                // CreateEdgeNodes runs after the shifts and rewrites every edge's start and end
                // from the node ring. The final edge endpoints therefore come from the first
                // elements' draw starts.
                copyColumns(currentBauteilPosition.ColumnListInner);
                CreateEdgeNodes();
                SetPosNrFree();
                currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;
                edgeNodeMooving = false;
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Detaches from the outer template, which needs at least two edges: only FreeEdgeList[0]
        /// and FreeEdgeList[1] are processed, and index 1 throws inside the try block if it is
        /// missing.
        /// </summary>
        private void btOuterFree_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            copyEleListToFreeEdgeList(currentBauteilPosition.OuterEleLists);

            // A trailing element on the first edge shorter than 0.15 is dropped, and the edge end
            // is moved to the new last element. These steps run outside the try block, so an empty
            // FreeEdgeList or an empty first edge makes the handler throw.
            if (currentBauteilPosition.FreeEdgeList[0].eleLists[0].Last().length < 0.15)
            {
                currentBauteilPosition.FreeEdgeList[0].eleLists[0].RemoveAt(currentBauteilPosition.FreeEdgeList[0].eleLists[0].Count() - 1);
            }
            currentBauteilPosition.FreeEdgeList[0].endPoint.X = currentBauteilPosition.FreeEdgeList[0].eleLists[0].Last().endPoint.X;
            currentBauteilPosition.FreeEdgeList[0].endPoint.Y = currentBauteilPosition.FreeEdgeList[0].eleLists[0].Last().endPoint.Y;
            currentBauteilPosition.FreeEdgeList[0].length = currentBauteilPosition.FreeEdgeList[0].GetLength();
            try
            {
                // Model coordinates are set equal to the draw coordinates for both edges before
                // numbering and length calculation.
                foreach (IsoElementInfo ele in currentBauteilPosition.FreeEdgeList[0].eleLists[0])
                {
                    ele.startPoint.X = ele.drawStartPoint.X;
                    ele.endPoint.X = ele.drawEndPoint.X;
                    ele.startPoint.Y = ele.drawStartPoint.Y;
                    ele.endPoint.Y = ele.drawEndPoint.Y;
                }
                foreach (IsoElementInfo ele in currentBauteilPosition.FreeEdgeList[1].eleLists[0])
                {
                    ele.startPoint.X = ele.drawStartPoint.X;
                    ele.endPoint.X = ele.drawEndPoint.X;
                    ele.startPoint.Y = ele.drawStartPoint.Y;
                    ele.endPoint.Y = ele.drawEndPoint.Y;
                }

                // Calc.RenewPosNr receives start number 1 for edge 0 and continues edge 1 right
                // after it. With 4 elements on edge 0, edge 1 starts at 5.
                Calc.RenewPosNr(currentBauteilPosition.FreeEdgeList[0].eleLists, 1);
                Calc.RenewPosNr(currentBauteilPosition.FreeEdgeList[1].eleLists, currentBauteilPosition.FreeEdgeList[0].eleLists[0].Count() + 1);

                foreach (FreeEdge edge in currentBauteilPosition.FreeEdgeList)
                {
                    foreach (IsoElementInfo ele in edge.eleLists[0])
                    {
                        SetLengthEle(ele);
                    }
                }

                copyColumns(currentBauteilPosition.ColumnListOuter);
                CreateEdgeNodes();
                // Node 1 is the corner where edge 0 ends and edge 1 starts, and it takes its hasCE
                // value from the position's CE_Ele.
                currentBauteilPosition.FreeEdgeNodes[1].hasCE = currentBauteilPosition.CE_Ele;
                currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;
                edgeNodeMooving = false;
            }
            catch (Exception ex)
            {

            }


        }

        /// <summary>
        /// set positions number free depending on the edge
        /// </summary>
        public void SetPosNrFree()
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            // Walks every element of every queue of every edge in order. Elements of type
            // bruestung or freierRand are numbered upward from 100, and all others are numbered
            // upward from 1. For example, the types eingespannt, freierRand, eingespannt,
            // bruestung get 1, 100, 2, 101.
            int edgePosNr = 1;
            int scatteringPosNr = 100;
            for (int iEdge = 0, iEdgeMax = currentBauteilPosition.FreeEdgeList.Count; iEdge < iEdgeMax; iEdge++)
            {
                for (int iInsQueue = 0, iInsQueueMax = currentBauteilPosition.FreeEdgeList[iEdge].eleLists.Count; iInsQueue < iInsQueueMax; iInsQueue++)
                {
                    for (int iIso = 0, iIsoMax = currentBauteilPosition.FreeEdgeList[iEdge].eleLists[iInsQueue].Count; iIso < iIsoMax; iIso++)
                    {
                        bool isEdge = true;
                        if (currentBauteilPosition.FreeEdgeList[iEdge].eleLists[iInsQueue][iIso].randTyp == EdgeType.bruestung)
                        {
                            isEdge = false;
                        }
                        if (currentBauteilPosition.FreeEdgeList[iEdge].eleLists[iInsQueue][iIso].randTyp == EdgeType.freierRand)
                        {
                            isEdge = false;
                        }

                        int posnr = scatteringPosNr;
                        if (isEdge)
                        {
                            posnr = edgePosNr;
                            edgePosNr++;
                        }
                        else
                        {
                            scatteringPosNr++;
                        }

                        currentBauteilPosition.FreeEdgeList[iEdge].eleLists[iInsQueue][iIso].posNr = posnr;
                    }
                }
            }


        }

        /// <summary>
        /// Commits a drag started elsewhere. Either the grabbed node or the grabbed column is
        /// snapped to the Raster grid, the model is updated and the drag flag is cleared.
        /// </summary>
        private void ZeichenfeldFree_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {

                if (edgeNodeMooving)
                {
                    Canvas canvas_ = ZeichenfeldFree;
                    IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                    double raster_ = currentBauteilPosition.Raster;

                    double localX = e.GetPosition(canvas_).X;
                    double localY = e.GetPosition(canvas_).Y;
                    // Canvas pixels are converted to model units by subtracting the drawing origin
                    // and dividing by meterToPix. For example, pixel 250 with origin 50 and 100
                    // pixels per unit gives 2.0.
                    currentEdgeNode.edgeNodeGrabber.grabEndPoint.X = (localX - x0_Grundriss) / meterToPix;
                    currentEdgeNode.edgeNodeGrabber.grabEndPoint.Y = (localY - y0_Grundriss) / meterToPix;

                    Polygon balkonPolygonHelper = (Polygon)LogicalTreeHelper.FindLogicalNode(ZeichenfeldFree, "balkonFreeMooving");

                    PolygonHelper pHelp = new PolygonHelper();
                    // A release closer than half a raster step to the grab start returns early.
                    // The drag flag and catch ellipse then stay in place, and the column branch
                    // below is skipped.
                    if (Math.Round(pHelp.distance(currentEdgeNode.edgeNodeGrabber.grabStartPoint, currentEdgeNode.edgeNodeGrabber.grabEndPoint), 5) < raster_ * 0.5)
                    {
                        return;
                    }

                    // Snaps to the nearest raster multiple and rounds to 5 decimals. With raster
                    // 0.25, an X of 2.13 becomes 8.52, then 9 steps, then 2.25.
                    currentEdgeNode.X = Math.Round(Math.Round((currentEdgeNode.edgeNodeGrabber.grabEndPoint.X / raster_), 0) * raster_, 5);
                    currentEdgeNode.Y = Math.Round(Math.Round((currentEdgeNode.edgeNodeGrabber.grabEndPoint.Y / raster_), 0) * raster_, 5);

                    // The node ellipse is positioned by its top-left corner, so half its diameter
                    // is subtracted to center it on the snapped point.
                    currentEdgeNode.elli.SetLeft(x0_Grundriss + currentEdgeNode.X * meterToPix - ViewEdgeNodeGrabber.elliDiameter / 2);
                    currentEdgeNode.elli.SetTop(y0_Grundriss + currentEdgeNode.Y * meterToPix - ViewEdgeNodeGrabber.elliDiameter / 2);

                    int index = currentEdgeNode.ID;
                    Point pBalkon = new Point()
                    {
                        X = x0_Grundriss + currentEdgeNode.X * meterToPix,
                        Y = y0_Grundriss + currentEdgeNode.Y * meterToPix,
                    };
                    // The preview polygon's vertex at the node's index is updated in pixel
                    // coordinates. This relies on the polygon's point order matching the node IDs.
                    balkonPolygonHelper.Points[index] = pBalkon;

                    Point pNode = new Point()
                    {
                        X = currentEdgeNode.X,
                        Y = currentEdgeNode.Y
                    };

                    // The moved node ends the previous edge and starts its own edge. Node 0 ends
                    // the last edge in the list.
                    int currentIndex = currentEdgeNode.ID - 1;
                    if (currentEdgeNode.ID == 0)
                    {
                        currentIndex = currentBauteilPosition.FreeEdgeList.Count - 1;
                    }
                    // Point is a value type, so both edges receive their own copy of pNode.
                    currentBauteilPosition.FreeEdgeList[currentIndex].endPoint = pNode;
                    currentBauteilPosition.FreeEdgeList[currentEdgeNode.ID].startPoint = pNode;



                    currentEdgeNode.edgeNodeGrabber.koordinates.Text = "";
                    canvas_.Children.Remove(currentEdgeNode.edgeNodeGrabber.catchElli);
                    edgeNodeMooving = false;

                    // Refills the two edges touching the node, then renumbers positions, because
                    // the element count on those edges can change.
                    SetFreeEdgesAfterNodeChanged(currentEdgeNode.ID);
                    SetPosNrFree();
                    balkonPolygonHelper.Visibility = Visibility.Collapsed;
                    currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;


                }

                if (columnMooving)
                {
                    Canvas canvas_ = ZeichenfeldFree;
                    IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                    double raster_ = currentBauteilPosition.Raster;
                    double localX = e.GetPosition(canvas_).X;
                    double localY = e.GetPosition(canvas_).Y;
                    Point grabEndPoint = new Point()
                    {
                        X = (localX - x0_Grundriss) / meterToPix,
                        Y = (localY - y0_Grundriss) / meterToPix
                    };
                    PolygonHelper pHelp = new PolygonHelper();
                    if (Math.Round(pHelp.distance(currentColumn.columnGrabber.grabStartPoint, grabEndPoint), 5) < raster_ / 2)
                    {
                        return;
                    }

                    // Column snapping uses the same nearest-raster rounding as node snapping,
                    // computed directly from the pixel position.
                    currentColumn.X = Math.Round(Math.Round((localX - x0_Grundriss) / meterToPix / raster_, 0) * raster_, 5);
                    currentColumn.Y = Math.Round(Math.Round((localY - y0_Grundriss) / meterToPix / raster_, 0) * raster_, 5);

                    currentColumn.columnGrabber.SetLeft(x0_Grundriss + currentColumn.X * meterToPix - ViewColumnGrabber.elliDiameter / 2);
                    currentColumn.columnGrabber.SetTop(y0_Grundriss + currentColumn.Y * meterToPix - ViewColumnGrabber.elliDiameter / 2);

                    currentColumn.columnGrabber.koordinates.Text = "";
                    canvas_.Children.Remove(currentColumn.columnGrabber.catchElli);
                    columnMooving = false;

                    // Clearing ItemsSource before assigning the same list again makes the grid
                    // reload it. Re-assigning the identical list instance alone would not count as
                    // a change.
                    gridColumns.ItemsSource = null;
                    gridColumns.ItemsSource = currentBauteilPosition.ColumnListFree;
                    currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;

                }



            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Node n is the start of edge n and the end of edge n-1 (wrapping to the last edge for
        /// node 0). Both edges are refilled by Calc.FillEdge as EdgeType.eingespannt, replacing
        /// their previous types. For example, node 0 of 5 refills edges 4 and 0.
        /// </summary>
        public void SetFreeEdgesAfterNodeChanged(int nodeID)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            int overallNodes = currentBauteilPosition.FreeEdgeNodes.Count;
            EdgeNode nodeChanged = currentBauteilPosition.FreeEdgeNodes[nodeID];
            int prevNodeIndex = nodeID - 1;
            if (nodeID == 0)
            {
                prevNodeIndex = overallNodes - 1;
            }
            // Indexes by the node's stored ID, which equals nodeID only while node IDs match list
            // positions.
            FreeEdge edgeNew = currentBauteilPosition.FreeEdgeList[nodeChanged.ID];
            Calc.FillEdge(currentBauteilPosition.FreeEdgeList[prevNodeIndex], EdgeType.eingespannt);
            Calc.FillEdge(edgeNew, EdgeType.eingespannt);

            gridFreeNodes.ItemsSource = null;
            gridFreeNodes.ItemsSource = currentBauteilPosition.FreeEdgeNodes;
        }

        private void ZeichenfeldFree_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// mouseMove event for ZeichenfeldFree - designing plan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZeichenfeldFree_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Shows a live, grid-snapped preview while a node or column is dragged. The model
                // itself is only changed on mouse-up.
                IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                double raster = currentBauteilPosition.Raster;
                Canvas canvas_ = (Canvas)sender;

                double localX = e.GetPosition(canvas_).X;
                double localY = e.GetPosition(canvas_).Y;
                Polygon straightLine = (Polygon)LogicalTreeHelper.FindLogicalNode(ZeichenfeldFree, "balkonFreeMooving");

                // Without the preview polygon, neither the node branch nor the column branch runs.
                if (straightLine == null)
                {
                    return;
                }

                //EdgeNodesFree moving
                if (edgeNodeMooving)
                {
                    Point grabEndPoint = new Point()
                    {
                        X = (localX - x0_Grundriss) / meterToPix,
                        Y = (localY - y0_Grundriss) / meterToPix
                    };
                    PolygonHelper pHelp = new PolygonHelper();
                    // Movements within half a raster step of the grab start are ignored, so the
                    // preview does not jitter around the start position.
                    if (Math.Round(pHelp.distance(currentEdgeNode.edgeNodeGrabber.grabStartPoint, grabEndPoint), 5) < raster / 2)
                    {
                        return;
                    }

                    // The label shows the snapped coordinates in model units. It is placed 20
                    // pixels right of and 10 pixels above the catch ellipse.
                    currentEdgeNode.edgeNodeGrabber.koordinates.Text = (Math.Round(grabEndPoint.X / raster, 0) * raster).ToString() + "; " + (Math.Round(grabEndPoint.Y / raster, 0) * raster).ToString();
                    double top = y0_Grundriss + Math.Round(grabEndPoint.Y / raster, 0) * raster * meterToPix - ViewEdgeNodeGrabber.elliDiameter / 2;
                    double left = x0_Grundriss + Math.Round(grabEndPoint.X / raster, 0) * raster * meterToPix - ViewEdgeNodeGrabber.elliDiameter / 2;
                    Canvas.SetLeft(currentEdgeNode.edgeNodeGrabber.catchElli, left);
                    Canvas.SetTop(currentEdgeNode.edgeNodeGrabber.catchElli, top);
                    Canvas.SetLeft(currentEdgeNode.edgeNodeGrabber.koordinates, left + 20);
                    Canvas.SetTop(currentEdgeNode.edgeNodeGrabber.koordinates, top - 10);

                    Point pNewPos = new Point()
                    {
                        X = left - x0_Grundriss + ViewEdgeNodeGrabber.elliDiameter / 2,
                        Y = top - y0_Grundriss + ViewEdgeNodeGrabber.elliDiameter / 2,
                    };
                    straightLine.Points[currentEdgeNode.ID] = pNewPos;
                    straightLine.Visibility = Visibility.Visible;
                }
                else
                {
                    // Any mouse move without a node drag hides the preview polygon again.
                    straightLine.Visibility = Visibility.Collapsed;
                }

                // columns moving
                if (columnMooving)
                {

                    Point grabEndPoint = new Point()
                    {
                        X = (localX - x0_Grundriss) / meterToPix,
                        Y = (localY - y0_Grundriss) / meterToPix
                    };
                    PolygonHelper pHelp = new PolygonHelper();
                    if (Math.Round(pHelp.distance(currentColumn.columnGrabber.grabStartPoint, grabEndPoint), 5) < raster / 2)
                    {
                        return;
                    }

                    // During a column drag, only the catch ellipse and its label follow the
                    // pointer. The column's X and Y change on mouse-up.
                    currentColumn.columnGrabber.koordinates.Text = (Math.Round(grabEndPoint.X / raster, 0) * raster).ToString() + "; " + (Math.Round(grabEndPoint.Y / raster, 0) * raster).ToString();
                    double top = y0_Grundriss + Math.Round(grabEndPoint.Y / raster, 0) * raster * meterToPix - ViewColumnGrabber.elliDiameter / 2;
                    double left = x0_Grundriss + Math.Round(grabEndPoint.X / raster, 0) * raster * meterToPix - ViewColumnGrabber.elliDiameter / 2;

                    Canvas.SetLeft(currentColumn.columnGrabber.koordinates, left + 20);
                    Canvas.SetTop(currentColumn.columnGrabber.koordinates, top - 10);

                    Canvas.SetLeft(currentColumn.columnGrabber.catchElli, left);
                    Canvas.SetTop(currentColumn.columnGrabber.catchElli, top);


                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Deletes the node selected in gridFreeNodes by merging its two adjacent edges into the
        /// previous edge. For example, with 5 edges, deleting node 2 makes edge 1 end at node 3,
        /// and edge 2 and node 2 are removed.
        /// </summary>
        private void btDelNode_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // Deleting requires at least 4 edges, so the remaining ring is at least a triangle.
            if (currentBauteilPosition.FreeEdgeList.Count < 4)
            {
                return;
            }
            int index = gridFreeNodes.GetSelectedRowHandles()[0];
            int prevIndex = index - 1;
            if (index == 0)
            {
                prevIndex = currentBauteilPosition.FreeEdgeList.Count - 1;
            }

            currentBauteilPosition.FreeEdgeList[prevIndex].endPoint.X = currentBauteilPosition.FreeEdgeList[index].endPoint.X;
            currentBauteilPosition.FreeEdgeList[prevIndex].endPoint.Y = currentBauteilPosition.FreeEdgeList[index].endPoint.Y;

            currentBauteilPosition.FreeEdgeList.RemoveAt(index);
            currentBauteilPosition.FreeEdgeNodes.RemoveAt(index);
            // For index 0, the previous edge was the last one. After the removal it has shifted
            // down by one and is again the new last entry: with 5 edges it moves from index 4 to
            // 3.
            if (index == 0)
            {
                prevIndex = currentBauteilPosition.FreeEdgeList.Count - 1;
            }

            SetNodeIDs();
            SetEdgeIDs();
            // The merged edge is refilled with the type of its own first element, so it keeps its
            // edge type.
            Calc.FillEdge(currentBauteilPosition.FreeEdgeList[prevIndex], currentBauteilPosition.FreeEdgeList[prevIndex].eleLists[0][0].randTyp);
            SetPosNrFree();

            gridFreeNodes.ItemsSource = null;
            gridFreeNodes.ItemsSource = currentBauteilPosition.FreeEdgeNodes;
            currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;

        }

        /// <summary>
        /// Splits the selected edge at its midpoint. A new node is inserted after the selected one,
        /// and a new edge from the midpoint to the old end is inserted after the selected edge. For
        /// example, splitting (0,0)–(4,2) adds a node at (2,1).
        /// </summary>
        private void btAddNode_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            if (currentBauteilPosition.FreeEdgeNodes.Count==0)
            {
                return;
            }
            int index = gridFreeNodes.GetSelectedRowHandles()[0];

            double xNew = (currentBauteilPosition.FreeEdgeList[index].endPoint.X + currentBauteilPosition.FreeEdgeList[index].startPoint.X) / 2;
            double yNew = (currentBauteilPosition.FreeEdgeList[index].endPoint.Y + currentBauteilPosition.FreeEdgeList[index].startPoint.Y) / 2;
            EdgeNode pt = new EdgeNode();
            pt.X = xNew;
            pt.Y = yNew;
            currentBauteilPosition.FreeEdgeNodes.Insert(index + 1, pt);

            // Node IDs are renumbered right after the insert, because every node after index + 1
            // has shifted by one.
            SetNodeIDs();
            FreeEdge edge = new FreeEdge();
            edge.startPoint.X = xNew;
            edge.startPoint.Y = yNew;
            // The new edge takes over the old edge's end. If the selected edge is the last one,
            // the new edge closes the ring back to node 0.
            edge.endPoint.X = currentBauteilPosition.FreeEdgeList[index].endPoint.X;
            edge.endPoint.Y = currentBauteilPosition.FreeEdgeList[index].endPoint.Y;

            edge.length = edge.GetLength();
            edge.eleLists = new List<List<IsoElementInfo>>();
            edge.eleLists.Add(new List<IsoElementInfo>());
            currentBauteilPosition.FreeEdgeList.Insert(index + 1, edge);

            SetEdgeIDs();
            // Both halves are first filled with the type of the original edge's first element.
            // SetFreeEdgesAfterNodeChanged below then refills edges index and index + 1 with
            // EdgeType.eingespannt.
            Calc.FillEdge(edge, currentBauteilPosition.FreeEdgeList[index].eleLists[0][0].randTyp);

            currentBauteilPosition.FreeEdgeList[index].endPoint.X = xNew;
            currentBauteilPosition.FreeEdgeList[index].endPoint.Y = yNew;
            Calc.FillEdge(currentBauteilPosition.FreeEdgeList[index], currentBauteilPosition.FreeEdgeList[index].eleLists[0][0].randTyp);
            SetFreeEdgesAfterNodeChanged(index + 1);
            SetPosNrFree();
            gridFreeNodes.ItemsSource = null;
            gridFreeNodes.ItemsSource = currentBauteilPosition.FreeEdgeNodes;
            currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;
        }

        private void btDelColumn_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // With nothing selected, Remove receives null and leaves the list unchanged. The
            // indexes are then renumbered to close the gap left by a removed column.
            currentBauteilPosition.ColumnListFree.Remove((Column)(gridColumns.SelectedItem));
            int count = currentBauteilPosition.ColumnListFree.Count;
            for (int i = 0; i < count; i++)
            {
                currentBauteilPosition.ColumnListFree[i].index = i;
            }
            currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;
            gridColumns.ItemsSource = null;
            gridColumns.ItemsSource = currentBauteilPosition.ColumnListFree;
        }

        /// <summary>
        /// Adds a column at (1, 1). Its index and grabber ID equal the list count before the add,
        /// which is its position once appended.
        /// </summary>
        private void btAddColumn_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            IsoPosition_ currentBauteilPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            Column cl = new Column();
            cl.X = 1;
            cl.Y = 1;
            cl.index = currentBauteilPosition.ColumnListFree.Count;
            cl.columnGrabber.ID = currentBauteilPosition.ColumnListFree.Count;
            currentBauteilPosition.ColumnListFree.Add(cl);
            currentBauteilPosition.FreeInputChanged = 0 - currentBauteilPosition.FreeInputChanged;
            gridColumns.ItemsSource = null;
            gridColumns.ItemsSource = currentBauteilPosition.ColumnListFree;
        }



        #endregion
    }

}
