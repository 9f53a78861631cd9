/*
 * Turns the current position's balcony geometry into a plate finite element model, solves it under
 * linear static loads and keeps the edge results on the position. DoCalc first builds an outline
 * polygon for the balcony type. When a wall element is clamped it shifts the wall lines and
 * rewrites element end points. It then refines and meshes that outline together with the column
 * points and hangs a spring support under every column that lands on a mesh node. Self weight,
 * finishing, traffic, railing and line loads go into numbered load cases before the system is
 * checked, initialised and solved. The class fields meshTopBorder and meshSideBorder are set while
 * the outline is built and read again when railing nodes are looked up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleTo;

namespace IsoDesign
{
    public partial class Calc
    {
        /// <summary>
        /// Builds the slab model for the current position, solves it linearly and stores edge
        /// displacements and rotations in position1.FEResult. Every early exit leaves the previous
        /// result in place unless it explicitly sets ResultAvailable to false, and any exception is
        /// passed on to the caller, which shows the failure.
        /// </summary>
        public void DoCalc()
        {
            try
            {
                // system1 collects nodes, materials, elements, bearings and loads for the whole
                // run; the mesher fills it through a ref parameter and it is solved near the end.
                SharpFELib.FESystem system1 = new SharpFELib.FESystem();
                // position1 is input and output at once: element start and end points on it are
                // rewritten below, and FEResult and ResultAvailable are set on it at the end.
                IsoPosition_ position1 = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                // Outline points in order. Each case closes the ring so that the last point equals
                // the first, until the duplicate is removed right after dividing.
                DoublePolygon polygon = new DoublePolygon();
                // Column positions collected by the balcony type's case; they go to the mesher and
                // are later matched to mesh nodes to attach springs.
                List<Point> columnList = new List<Point>();
                List<Point> pointList = new List<Point>();

                List<List<IsoElementInfo>> eleLists = new List<List<IsoElementInfo>>();
                FillEleLists(eleLists, position1);

                double dCol100 = position1.ColDistanceX;
                double dCol50 = position1.ColDistanceY;
                double dIso = position1.dIso;
                // With WDVS the outline stays on the wall line; otherwise wall lines move by dIso
                // toward negative coordinates. Example: dIso 0.08 and no WDVS move a wall line at
                // Y 0 to Y -0.08.
                double dIsoOffset = 0;
                if (!position1.WDVS) dIsoOffset = dIso;

                double lx1 = position1.LaengeX1;
                double ly1 = position1.LaengeY1;
                double lx2 = position1.LaengeX2;
                // ly2 includes the cantilever length KragarmY2, while ly2orKragarmY2ohneKragarm
                // leaves it out; the two differ only when KragarmY2 is nonzero, which adds extra
                // outline corners in the Loggia case.
                double ly2 = position1.LaengeY2 + position1.KragarmY2;
                double ly2orKragarmY2ohneKragarm = position1.LaengeY2;
                double lx3 = position1.LaengeX3;
                double ly3 = position1.LaengeY3;
                double dx3 = position1.KragarmX3;
                double dy3 = position1.KragarmY3;
                double lx4 = position1.LaengeX4;
                double ly4 = position1.LaengeY4;
                double dx4 = position1.KragarmX4;
                double dy4 = position1.KragarmY4;
                // Offset applied to a wall line only when an element on it is clamped; -0.08 holds
                // unless the insulation type sets another value below.
                double meshOffset = -0.08;
                if (position1.DaemmungTyp == DampingType.ISOPRO120)
                {
                    Bemessung berechnen = new Bemessung();
                    // Worked example: if the looked-up Elementhoehe is 200, then 200 - 35 - 37 =
                    // 128, divided by 1000 gives 0.128, divided by tan 40° (about 0.839) gives
                    // about 0.1525, and negating and adding 0.12 gives about -0.0325.
                    meshOffset = -((IsoTyp.Elementhoehe[berechnen.Get_hEle(position1)] - 35 - 37) / 1000d / Math.Tan(40d * (Math.PI / 180))) + 0.12;
                }
                if (position1.DaemmungTyp == DampingType.ISOPRO80)
                {
                    Bemessung berechnen = new Bemessung();
                    meshOffset = -((IsoTyp.Elementhoehe[berechnen.Get_hEle(position1)] - 35 - 37) / 1000d / Math.Tan(40d * (Math.PI / 180))) + 0.08;
                    throw new Exception("Auflagerlinie definieren!");
                }

                // Each case sets the border offsets from clamped elements, rewrites the element
                // end points from their drawn positions, adds the outline points and collects the
                // columns for that type.
                switch (position1.BalkonTyp)
                {
                    case BalconyType.Basic:
                        // meshTopBorder is a field, so it is reset here; otherwise an offset from
                        // an earlier run or another type would carry over.
                        meshTopBorder = 0;
                        foreach (IsoElementInfo ele in position1.BasicEleList)
                        {
                            // One clamped element anywhere on the wall edge is enough to move the
                            // whole wall line by meshOffset.
                            if (ele.randTyp == EdgeType.eingespannt)
                            {
                                meshTopBorder = meshOffset;
                            }
                        }
                        foreach (IsoElementInfo ele in position1.BasicEleList)
                        {
                            // The Y values come from drawStartPoint and drawEndPoint, not from the
                            // current start and end points. Running the calculation again
                            // therefore sets the same shifted values instead of adding the offset
                            // a second time.
                            ele.startPoint.Y = ele.drawStartPoint.Y + meshTopBorder;
                        }
                        foreach (IsoElementInfo ele in position1.BasicEleList)
                        {
                            ele.endPoint.Y = ele.drawEndPoint.Y + meshTopBorder;
                        }

                        // Example: lx1 3, ly1 2, meshTopBorder -0.08, dIso 0.08 and no WDVS give
                        // (0,-0.16), (3,-0.16), (3,2), (0,2) and back to (0,-0.16).
                        polygon.Add(new Point(0, meshTopBorder - dIsoOffset));
                        polygon.Add(new Point(lx1, meshTopBorder - dIsoOffset));
                        polygon.Add(new Point(lx1, ly1));
                        polygon.Add(new Point(0, ly1));
                        polygon.Add(new Point(0, meshTopBorder - dIsoOffset));

                        foreach (Column col in position1.ColumnListBasic)
                        {
                            columnList.Add(new Point(col.X, col.Y));
                        }
                        break;
                    case BalconyType.Loggia:
                        meshTopBorder = 0;
                        foreach (IsoElementInfo ele in position1.LoggiaTopEleList)
                        {
                            if (ele.randTyp == EdgeType.eingespannt)
                            {
                                meshTopBorder = meshOffset;
                            }
                        }
                        foreach (IsoElementInfo ele in position1.LoggiaTopEleList)
                        {
                            ele.startPoint.Y = ele.drawStartPoint.Y + meshTopBorder;
                        }
                        foreach (IsoElementInfo ele in position1.LoggiaTopEleList)
                        {
                            ele.endPoint.Y = ele.drawEndPoint.Y + meshTopBorder;
                        }
                        // The side pieces' wall ends move with the wall line, so that they stay
                        // outline nodes when a wall element is clamped.
                        position1.LoggiaLeftEleList.Last().endPoint.Y = position1.LoggiaLeftEleList.Last().drawEndPoint.Y + meshTopBorder;
                        // Last() and [0] need both side lists to hold at least one element; an
                        // empty list throws and ends the calculation through the caller.
                        position1.LoggiaRightEleList[0].startPoint.Y = position1.LoggiaRightEleList[0].drawStartPoint.Y + meshTopBorder;

                        // The Loggia wall line reaches from -dIsoOffset to lx2 + dIsoOffset, so it
                        // is widened at both ends as well as shifted. Each side edge carries two
                        // extra points, 0.4 and 0.2 before LaengeY2.
                        polygon.Add(new Point(-dIsoOffset, meshTopBorder - dIsoOffset));
                        polygon.Add(new Point(lx2 + dIsoOffset, meshTopBorder - dIsoOffset));
                        polygon.Add(new Point(lx2 + dIsoOffset, ly2orKragarmY2ohneKragarm - 0.4));
                        polygon.Add(new Point(lx2 + dIsoOffset, ly2orKragarmY2ohneKragarm - 0.2));
                        polygon.Add(new Point(lx2 + dIsoOffset, ly2orKragarmY2ohneKragarm));
                        // Example: LaengeY2 1.5 and KragarmY2 0.5 run the right side up to 1.5, on
                        // to 2.0, across to -dIsoOffset at 2.0 and back to 1.5. With KragarmY2 0
                        // both ifs are skipped and the side points meet at 1.5.
                        if (ly2 != ly2orKragarmY2ohneKragarm)
                        {
                            polygon.Add(new Point(lx2 + dIsoOffset, ly2));
                        }
                        if (ly2 != ly2orKragarmY2ohneKragarm)
                        {
                            polygon.Add(new Point(-dIsoOffset, ly2));
                        }
                        polygon.Add(new Point(-dIsoOffset, ly2orKragarmY2ohneKragarm));
                        polygon.Add(new Point(-dIsoOffset, ly2orKragarmY2ohneKragarm - 0.2));
                        polygon.Add(new Point(-dIsoOffset, ly2orKragarmY2ohneKragarm - 0.4));
                        polygon.Add(new Point(-dIsoOffset, meshTopBorder - dIsoOffset));
                        foreach (Column col in position1.ColumnListLoggia)
                        {
                            columnList.Add(new Point(col.X, col.Y));
                        }
                        break;
                    case BalconyType.InsideCorner:
                        meshTopBorder = 0;
                        foreach (IsoElementInfo ele in position1.InnerTopEleList)
                        {
                            if (ele.randTyp == EdgeType.eingespannt)
                            {
                                meshTopBorder = meshOffset;
                            }
                        }
                        foreach (IsoElementInfo ele in position1.InnerTopEleList)
                        {
                            ele.startPoint.Y = ele.drawStartPoint.Y + meshTopBorder;
                        }
                        foreach (IsoElementInfo ele in position1.InnerTopEleList)
                        {
                            ele.endPoint.Y = ele.drawEndPoint.Y + meshTopBorder;
                        }
                        // meshSideBorder is found the same way from the left wall list and moves X
                        // instead of Y, independently of the top offset, so only the clamped wall
                        // line shifts.
                        meshSideBorder = 0;
                        foreach (IsoElementInfo ele in position1.InnerLeftEleList)
                        {
                            if (ele.randTyp == EdgeType.eingespannt)
                            {
                                meshSideBorder = meshOffset;
                            }
                        }
                        foreach (IsoElementInfo ele in position1.InnerLeftEleList)
                        {
                            ele.startPoint.X = ele.drawStartPoint.X + meshSideBorder;
                        }
                        foreach (IsoElementInfo ele in position1.InnerLeftEleList)
                        {
                            ele.endPoint.X = ele.drawEndPoint.X + meshSideBorder;
                        }

                        // The first point lies where the two wall lines meet, so it carries both
                        // offsets.
                        polygon.Add(new Point(meshSideBorder - dIsoOffset, meshTopBorder - dIsoOffset));
                        polygon.Add(new Point(lx3, meshTopBorder - dIsoOffset));
                        // With dx3 0 this point would equal the one before; the condition keeps a
                        // duplicate out of the outline. The dy3 check below does the same for the
                        // other side.
                        if (dx3 != 0)
                        {
                            polygon.Add(new Point(lx3 + dx3, meshTopBorder - dIsoOffset));
                        }
                        // Far corner of the inside corner balcony, including both cantilever
                        // lengths.
                        polygon.Add(new Point(lx3 + dx3, ly3 + dy3));
                        if (dy3 != 0)
                        {
                            polygon.Add(new Point(meshSideBorder - dIsoOffset, ly3 + dy3));
                        }
                        polygon.Add(new Point(meshSideBorder - dIsoOffset, ly3));
                        // The closing point repeats the first point.
                        polygon.Add(new Point(meshSideBorder - dIsoOffset, meshTopBorder - dIsoOffset));
                        foreach (Column col in position1.ColumnListInner)
                        {
                            columnList.Add(new Point(col.X, col.Y));
                        }
                        break;
                    case BalconyType.OutsideCorner:
                        meshTopBorder = 0;
                        foreach (IsoElementInfo ele in position1.OuterTopEleList)
                        {
                            if (ele.randTyp == EdgeType.eingespannt)
                            {
                                meshTopBorder = meshOffset;
                            }
                        }
                        foreach (IsoElementInfo ele in position1.OuterTopEleList)
                        {
                            ele.startPoint.Y = ele.drawStartPoint.Y + meshTopBorder;
                        }
                        foreach (IsoElementInfo ele in position1.OuterTopEleList)
                        {
                            ele.endPoint.Y = ele.drawEndPoint.Y + meshTopBorder;
                        }
                        // The outside corner pairs the top wall list with the right wall list; the
                        // right list sets meshSideBorder.
                        meshSideBorder = 0;
                        foreach (IsoElementInfo ele in position1.OuterRightEleList)
                        {
                            if (ele.randTyp == EdgeType.eingespannt)
                            {
                                meshSideBorder = meshOffset;
                            }
                        }
                        foreach (IsoElementInfo ele in position1.OuterRightEleList)
                        {
                            ele.startPoint.X = ele.drawStartPoint.X + meshSideBorder;
                        }
                        foreach (IsoElementInfo ele in position1.OuterRightEleList)
                        {
                            ele.endPoint.X = ele.drawEndPoint.X + meshSideBorder;
                        }

                        // Ties the corner elements to the shifted wall lines. The second to last
                        // top element ends on the shifted right line, and the first right element
                        // starts on the shifted top line. OuterTopEleList needs at least two
                        // entries, or the index is out of range.
                        position1.OuterTopEleList[position1.OuterTopEleList.Count() - 2].endPoint.X = position1.OuterRightEleList[0].drawEndPoint.X + meshSideBorder;
                        position1.OuterRightEleList[0].startPoint.Y = position1.OuterTopEleList[0].drawEndPoint.Y + meshTopBorder;

                        // Example with both offsets and dIsoOffset 0, lx4 2, ly4 2, dx4 1.5, dy4
                        // 1.5: (-2,0), (0,0), (0,-2), (1.5,-2), (1.5,0), (1.5,1.5), (0,1.5),
                        // (-2,1.5), (-2,0); (0,0) is the corner where the two wall lines meet.
                        polygon.Add(new Point(-lx4, meshTopBorder - dIsoOffset));
                        polygon.Add(new Point(meshSideBorder - dIsoOffset, meshTopBorder - dIsoOffset));
                        polygon.Add(new Point(meshSideBorder - dIsoOffset, -ly4));
                        polygon.Add(new Point(dx4, -ly4));
                        polygon.Add(new Point(dx4, meshTopBorder - dIsoOffset));
                        polygon.Add(new Point(dx4, dy4));
                        polygon.Add(new Point(meshSideBorder - dIsoOffset, dy4));
                        polygon.Add(new Point(-lx4, dy4));
                        polygon.Add(new Point(-lx4, meshTopBorder - dIsoOffset));
                        foreach (Column col in position1.ColumnListOuter)
                        {
                            columnList.Add(new Point(col.X, col.Y));
                        }
                        break;
                    case BalconyType.Free:
                        // The free outline starts at the last edge's end point. Points here are
                        // rounded to 5 decimals, so the Contains checks below find points that
                        // differ only by floating noise.
                        polygon.Add(new Point(Math.Round(position1.FreeEdgeList.Last().endPoint.X, 5), Math.Round(position1.FreeEdgeList.Last().endPoint.Y, 5)));

                        // Each pass handles the corner between the previous edge (startItem) and
                        // the current edge (endItem) and appends points for the current edge only;
                        // at i = 0 the previous edge wraps to the last one.
                        int itemCount = position1.FreeEdgeList.Count();
                        for (int i = 0; i < itemCount; i++)
                        {
                            int start = i - 1;
                            if (i == 0) start = itemCount - 1;
                            FreeEdge startItem = position1.FreeEdgeList[start];
                            FreeEdge endItem = position1.FreeEdgeList[i];
                            // VectorStart points from the corner back along the previous edge, and
                            // VectorEnd points forward along the current edge. A straight
                            // continuation gives 180 degrees and stays parallel, as does 0.
                            Vector VectorStart = (new Vector(-startItem.endPoint.X + startItem.startPoint.X, -startItem.endPoint.Y + startItem.startPoint.Y));
                            Vector VectorEnd = (new Vector(endItem.endPoint.X - endItem.startPoint.X, endItem.endPoint.Y - endItem.startPoint.Y));
                            // Vector.AngleBetween gives signed degrees. Example: a previous edge
                            // along +x reverses to (-1,0). A current edge along +y (0,1) gives
                            // -90, an innerEdge. A current edge along -y gives +90, an outerEdge.
                            double angle = Vector.AngleBetween(VectorStart, VectorEnd);

                            AngleType angleType = AngleType.parallel;
                            if (angle > 0 && angle < 180) angleType = AngleType.outerEdge;
                            if (angle < 0 && angle > -180) angleType = AngleType.innerEdge;

                            // Auflager am Startpunkt der Kante?
                            bool startHasAuflager = false;
                            foreach (List<IsoElementInfo> eleList in startItem.eleLists)
                            {
                                foreach (IsoElementInfo ele in eleList)
                                {
                                    if (ele.randTyp == EdgeType.eingespannt) startHasAuflager = true;
                                }
                            }

                            // Auflager am Endpunkt der Kante?
                            bool endHasAuflager = false;
                            foreach (List<IsoElementInfo> eleList in endItem.eleLists)
                            {
                                foreach (IsoElementInfo ele in eleList)
                                {
                                    if (ele.randTyp == EdgeType.eingespannt) endHasAuflager = true;
                                }
                            }

                            double fromX = startItem.startPoint.X;
                            double fromY = startItem.startPoint.Y;
                            double toX = startItem.endPoint.X;
                            double toY = startItem.endPoint.Y;

                            double fromX2 = endItem.startPoint.X;
                            double fromY2 = endItem.startPoint.Y;
                            double toX2 = endItem.endPoint.X;
                            double toY2 = endItem.endPoint.Y;

                            // Unit direction of each edge. Shifting a line by isoAbstand moves it
                            // along the normal (-dy, dx).
                            double fromdx = (toX - fromX) / startItem.GetLength();
                            double fromdy = (toY - fromY) / startItem.GetLength();

                            double to2dx = (toX2 - fromX2) / endItem.GetLength();
                            double to2dy = (toY2 - fromY2) / endItem.GetLength();

                            // At an inner corner the current edge's points are appended directly.
                            // A clamped edge also gets the drawn end of its last element if that
                            // point is not yet present.
                            if (angleType == AngleType.innerEdge)
                            {
                                if (endHasAuflager)
                                {
                                    foreach (List<IsoElementInfo> eleList in endItem.eleLists)
                                    {
                                        InsertEdgePolyPointsForWD(ref polygon, eleList, to2dx, to2dy, true);
                                    }
                                    Point pointLastItemLastEle = new Point(Math.Round(endItem.eleLists.Last().Last().drawEndPoint.X, 5), Math.Round(endItem.eleLists.Last().Last().drawEndPoint.Y, 5));
                                    if (!polygon.Contains(pointLastItemLastEle))
                                    {
                                        polygon.Add(new Point(pointLastItemLastEle.X, pointLastItemLastEle.Y));
                                    }
                                }
                                else
                                {
                                    foreach (List<IsoElementInfo> eleList in endItem.eleLists)
                                    {
                                        InsertEdgePolyPointsForWD(ref polygon, eleList, to2dx, to2dy, false);
                                    }
                                }
                            }
                            else if (angleType == AngleType.outerEdge || angleType == AngleType.parallel)
                            {
                                if (endHasAuflager)
                                {
                                    // isoAbstand is the distance between the two newest outline
                                    // points, taken negative, or 0 with fewer than two points.
                                    // Example: points 0.08 apart give -0.08; points 0.3 apart
                                    // exceed 0.15 and give 0, so no shift.
                                    double isoAbstand = polygon.Count > 1 ? -Math.Abs((new PolygonHelper()).distance(polygon[polygon.Count - 1], polygon[polygon.Count - 2])) : 0;
                                    if (isoAbstand < -0.15) isoAbstand = 0;
                                    // Both edges clamped: the previous edge's last point is
                                    // dropped. At an outer corner the point before it is dropped
                                    // too, and the corner is rebuilt from the shifted lines.
                                    if (startHasAuflager)
                                    {
                                        if (polygon.Count() > 0) polygon.Remove(polygon.Last());

                                        Point inter = new Point(0, 0);
                                        if (angleType == AngleType.outerEdge)
                                        {
                                            if (polygon.Count() > 0) polygon.Remove(polygon.Last());
                                            // Shift example: an edge along +x has fromdx 1 and
                                            // fromdy 0. With isoAbstand -0.08 its X values stay
                                            // and its Y values move by -0.08.
                                            fromX = Math.Round(fromX - fromdy * isoAbstand, 8);
                                            toX = Math.Round(toX - fromdy * isoAbstand, 8);
                                            fromY = Math.Round(fromY + fromdx * isoAbstand, 8);
                                            toY = Math.Round(toY + fromdx * isoAbstand, 8);
                                            fromX2 = Math.Round(fromX2 - to2dy * isoAbstand, 8);
                                            toX2 = Math.Round(toX2 - to2dy * isoAbstand, 8);
                                            fromY2 = Math.Round(fromY2 + to2dx * isoAbstand, 8);
                                            toY2 = Math.Round(toY2 + to2dx * isoAbstand, 8);

                                            // The corner becomes the intersection of the two
                                            // shifted edge lines; it is added rounded to 5
                                            // decimals.
                                            inter = GetIntersectionPoint(
                                                    fromX,
                                                    fromY,
                                                    toX,
                                                    toY,
                                                    fromX2,
                                                    fromY2,
                                                    toX2,
                                                    toY2);
                                            polygon.Add(new Point(Math.Round(inter.X, 5), Math.Round(inter.Y, 5)));
                                        }

                                        // Records where the current edge's first point will land.
                                        // At outer corners that point is removed again below,
                                        // because the intersection already marks the corner.
                                        int insertInternalEdgePointsHere = polygon.Count();

                                        foreach (List<IsoElementInfo> eleList in endItem.eleLists)
                                        {
                                            InsertEdgePolyPointsForWD(ref polygon, eleList, to2dx, to2dy, true);
                                        }
                                        Point pointLastItemLastEle = new Point(Math.Round(endItem.endPoint.X, 5), Math.Round(endItem.endPoint.Y, 5));
                                        if (!polygon.Contains(pointLastItemLastEle))
                                        {
                                            polygon.Add(new Point(pointLastItemLastEle.X, pointLastItemLastEle.Y));
                                        }

                                        // The meeting elements are moved onto the intersection, so
                                        // the element geometry and the outline agree at the
                                        // corner.
                                        if (angleType == AngleType.outerEdge)
                                        {
                                            startItem.eleLists.Last().Last().endPoint.X = inter.X;
                                            startItem.eleLists.Last().Last().endPoint.Y = inter.Y;
                                            endItem.eleLists[0][0].startPoint.X = inter.X;
                                            endItem.eleLists[0][0].startPoint.Y = inter.Y;

                                            polygon.RemoveAt(insertInternalEdgePointsHere);
                                        }
                                    }
                                    else
                                    {
                                        // Only the current edge is clamped, and the corner is
                                        // exactly 90 degrees. The previous edge stays where it is,
                                        // the current edge line is shifted, and the corner is
                                        // their intersection.
                                        if (angle == 90)
                                        {
                                            if (polygon.Count() > 0) polygon.Remove(polygon.Last());
                                            Point inter = new Point(0, 0);
                                            {
                                                fromX2 = Math.Round(fromX2 - to2dy * isoAbstand, 8);
                                                toX2 = Math.Round(toX2 - to2dy * isoAbstand, 8);
                                                fromY2 = Math.Round(fromY2 + to2dx * isoAbstand, 8);
                                                toY2 = Math.Round(toY2 + to2dx * isoAbstand, 8);
                                                inter = GetIntersectionPoint(
                                                        fromX,
                                                        fromY,
                                                        toX,
                                                        toY,
                                                        fromX2,
                                                        fromY2,
                                                        toX2,
                                                        toY2);
                                                if (!polygon.Contains(inter)) polygon.Add(new Point(Math.Round(inter.X, 5), Math.Round(inter.Y, 5)));
                                            }
                                        }

                                        foreach (List<IsoElementInfo> eleList in endItem.eleLists)
                                        {
                                            InsertEdgePolyPointsForWD(ref polygon, eleList, to2dx, to2dy, true);
                                        }
                                        Point pointLastItemLastEle = new Point(Math.Round(endItem.endPoint.X, 5), Math.Round(endItem.endPoint.Y, 5));
                                        if (!polygon.Contains(pointLastItemLastEle))
                                        {
                                            polygon.Add(new Point(pointLastItemLastEle.X, pointLastItemLastEle.Y));
                                        }
                                    }
                                }
                                else
                                {
                                    // Neither edge clamped at this corner. For a 90 degree corner
                                    // after a clamped edge, the last point is dropped and the new
                                    // last point is saved as the start of the current edge.
                                    double savex = 0;
                                    double savey = 0;
                                    if (angle == 90 & startHasAuflager)
                                        if (polygon.Count() > 0)
                                        {
                                            polygon.Remove(polygon.Last());
                                            savex = polygon.Last().X;
                                            savey = polygon.Last().Y;
                                        }

                                    // After each element list its last end point is added if
                                    // missing, so every list closes on its own end in the outline.
                                    foreach (List<IsoElementInfo> eleList in endItem.eleLists)
                                    {
                                        InsertEdgePolyPointsForWD(ref polygon, eleList, to2dx, to2dy, false);
                                        Point pointLastItemLastEle = new Point(Math.Round(eleList.Last().endPoint.X, 5), Math.Round(eleList.Last().endPoint.Y, 5));
                                        if (!polygon.Contains(pointLastItemLastEle))
                                        {
                                            polygon.Add(new Point(pointLastItemLastEle.X, pointLastItemLastEle.Y));
                                        }
                                    }

                                    if (angle == 90 & startHasAuflager)
                                        if (polygon.Count() > 0)
                                        {
                                            // The current edge's first element now starts at the
                                            // saved point, where the outline turns after the
                                            // dropped point.
                                            endItem.eleLists[0][0].startPoint.X = savex;
                                            endItem.eleLists[0][0].startPoint.Y = savey;
                                        }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Randpolygon fehlerhaft");
                            }
                        }

                        // The ring is closed only when the last point does not already equal the
                        // first at 5 decimals, so rounding noise does not add a near-duplicate.
                        if ((Math.Round(polygon[0].X, 5) == Math.Round(polygon.Last().X, 5)) && (Math.Round(polygon[0].Y, 5) == Math.Round(polygon.Last().Y, 5)))
                        {
                            // do nothing
                        }
                        else
                        {
                            polygon.Add(new Point(Math.Round(position1.FreeEdgeList.Last().endPoint.X, 5), Math.Round(position1.FreeEdgeList.Last().endPoint.Y, 5)));
                        }

                        foreach (Column col in position1.ColumnListFree)
                        {
                            columnList.Add(new Point(col.X, col.Y));
                        }

                        break;
                    default:
                        // Any balcony type without a case stops the calculation through the
                        // exception; the mesh size switch below does the same.
                        throw new ArgumentOutOfRangeException();
                }

                // Both helpers work on the closed outline, before it is divided for meshing.
                CheckEdgePolyForDoublePoints(ref polygon);
                InsertEdgePolyPoints(ref polygon);

                // Meshing
                PolygonHelper geometryTools = new PolygonHelper();
                // The 0.2 default is overwritten in every handled case.
                double meshSize = 0.2;
                switch (position1.BalkonTyp)
                {
                    case BalconyType.Basic:
                        meshSize = position1.MeshSizeBasic;
                        break;
                    case BalconyType.Loggia:
                        meshSize = position1.MeshSizeLoggia;
                        break;
                    case BalconyType.InsideCorner:
                        meshSize = position1.MeshSizeInner;
                        break;
                    case BalconyType.OutsideCorner:
                        meshSize = position1.MeshSizeOuter;
                        break;
                    case BalconyType.Free:
                        meshSize = position1.MeshSizeFree;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                geometryTools.dividePoly(polygon, false, meshSize, true, 4);
                // The closing duplicate is dropped here, so polygon holds each outline point once
                // for meshing and for the edge result list. The railing code below closes a copy
                // again.
                polygon.RemoveAt(polygon.Count - 1);

                // Input
                double FE_Beton = 0.0;
                // The modulus in N/mm² depends on the concrete class index, from 0 to 3; the balcony
                // class is read one further (C25/30 first). Any other index aborts the calculation
                // through the exception.
                switch (position1.BetonBalkon + 1)
                {
                    // Example: BetonBalkon -1 reads case 0 and 30000; BetonBalkon 1 reads case 2
                    // and 33000; BetonBalkon 3 gives 4 and throws.
                    case 0:
                        FE_Beton = 30000.0;
                        break;
                    case 1:
                        FE_Beton = 31000.0;
                        break;
                    case 2:
                        FE_Beton = 33000.0;
                        break;
                    case 3:
                        FE_Beton = 34000.0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // The plate material uses the modulus chosen above, and the plate profile uses the
                // slab thickness hBalkon.
                system1.AddMaterial("plattenmat", FE_Beton, 0.2, 0.025, 1.0);
                system1.AddProfile("plattenprof", position1.hBalkon, 1, 1, 1);
                // These static lists on MainWindow are emptied at the start of each model build,
                // before FillBearing and FillBearingForces run.
                MainWindow.aufllager_v.Clear();
                MainWindow.aufllager_mx.Clear();
                MainWindow.aufllager_my.Clear();
                Meshing meshingTools = new Meshing();
                main.testMeshBorder = polygon;
                // The ref lets the mesher add nodes and elements to system1. A failed mesh shows a
                // message, marks the position as having no result and leaves the method.
                if (!meshingTools.MeshPoly(polygon, columnList, ref system1))
                {
                    MessageBox.Show("meshing failed");
                    position1.ResultAvailable = false;
                    return;
                }

                // Highest node number right after meshing, before spring nodes and line load nodes
                // are added. The displacement scan at the end stops here, so those extra nodes are
                // left out.
                int eckstueteck = system1.NodeList[system1.NodeList.Count - 1].NodeNumber;

                FillBearing(ref system1, polygon);


                // The spring uses material stiffness 100 and gets the ratio 1 / 100 = 0.01 as two
                // profile factors.
                double REF_Stuetze_steif = 100.0;
                double REF_Stuetze_weich = 1.0;

                int c;
                // A column point that matches no mesh node (TryGetNode gives 0) gets no spring.
                // Otherwise a new node is placed one unit below at Z -1, a spring element links it
                // to the plate node, and the bearing is set on the new node only.
                foreach (Point p in columnList)
                {
                    c = system1.TryGetNode(p.X, p.Y, 0);
                    if (c != 0)
                    {
                        int i = system1.AddNode(p.X, p.Y, -1);
                        int n = -1;
                        int n2 = -1;
                        double fed = REF_Stuetze_steif;
                        double reduction = REF_Stuetze_weich / REF_Stuetze_steif;
                        double reduction2 = REF_Stuetze_weich / REF_Stuetze_steif;

                        n = system1.AddMaterial("Federmat", fed, 0.2, 0, 0.1);
                        n2 = system1.AddProfile("Federquerschnitt", 1, reduction, reduction2, 0);
                        system1.AddElement1D("Spring_TzRxRy", i, c, n, n2);
                        system1.AddBearing(i, false, false, false, true, true, false);
                    }
                }
                foreach (Point p in pointList)
                {
                    c = system1.TryGetNode(p.X, p.Y, 0);
                    if (c != 0)
                    {
                        int i = system1.AddNode(p.X, p.Y, -1);
                        int n = -1;
                        int n2 = -1;
                        double fed = REF_Stuetze_steif;
                        double reduction = REF_Stuetze_weich / REF_Stuetze_steif;
                        double reduction2 = REF_Stuetze_weich / REF_Stuetze_steif;

                        n = system1.AddMaterial("Federmat", fed, 0.2, 0, 0.1);
                        n2 = system1.AddProfile("Federquerschnitt", 1, reduction, reduction2, 0);
                        system1.AddElement1D("Spring_TzRxRy", i, c, n, n2);
                        system1.AddBearing(i, false, false, false, true, true, false);
                        
                    }

                }



                // Belastung Balkon

                system1.AddLoadCase("Eigengewicht");
                system1.AddLoadCase("Ausbau");
                // Default area load is thickness times 25; example: hBalkon 0.2 gives 5. With
                // areaLoadType 1 the entered gBalkon replaces it.
                double dBalkonBelast = position1.hBalkon * 25;
                if (position1.areaLoadType == 1) dBalkonBelast = position1.gBalkon;

                // A haunch is only modelled for Basic balconies with hVoute above 0. Each 2D
                // element then gets its own load scaled by the Y of its centroid.
                if (position1.hVoute > 0 && position1.BalkonTyp == BalconyType.Basic)
                {
                    MathHelper MT = new MathHelper();
                    foreach(SharpFELib.FESystem.BaseElement e in system1.ElementList)
                    {
                        if(e is SharpFELib.FESystem.Element2D)
                        {
                            System.Windows.Shapes.Polygon polyTest = new System.Windows.Shapes.Polygon();
                            int eleNum = (e as SharpFELib.FESystem.Element2D).ElementNumber;
                            int node = (e as SharpFELib.FESystem.Element2D).NodeCount();
                            // NodeList is indexed by node number minus 1, so node numbers are
                            // taken to start at 1 and follow list order.
                            double x1 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node1Number - 1].X;
                            double x2 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node2Number - 1].X;
                            double x3 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node3Number - 1].X;
                            double x4 = 0;
                            if (node >= 4) { x4 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node4Number - 1].X; }
                            double y1 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node1Number - 1].Y;
                            double y2 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node2Number - 1].Y;
                            double y3 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node3Number - 1].Y;
                            double y4 = 0;
                            if (node >= 4) { y4 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node4Number - 1].Y; }
                            polyTest.Points.Add(new Point(x1, y1));
                            polyTest.Points.Add(new Point(x2, y2));
                            polyTest.Points.Add(new Point(x3, y3));
                            if (node >= 4) { polyTest.Points.Add(new Point(x4, y4)); }
                            Point middlePoint = MT.FindCentroid(polyTest);
                            // factorX falls linearly from 1 at Y 0 to (hBalkon - hVoute) / hBalkon
                            // at Y = LaengeY1. Example: hBalkon 0.2, hVoute 0.05, LaengeY1 2 and
                            // centroid Y 1 give (0.2 - 0.025) / 0.2 = 0.875.
                            double factorX = (position1.hBalkon - position1.hVoute * middlePoint.Y / position1.LaengeY1) / position1.hBalkon;                            
                            // The load goes into case 1 on the single element eleNum (from and to
                            // are the same number).
                            system1.AddLoad(1, SharpFELib.LoadType.Load2D, eleNum, eleNum, 0, 0, -factorX * dBalkonBelast / 1000 / (position1.hBalkon * 0.025), 0, 0, 0);
                        }
                    }
                }
                else
                {
                    // Example: hBalkon 0.2 and dBalkonBelast 5 give 5 / 1000 / (0.2 * 0.025) =
                    // 0.005 / 0.005 = 1.0, applied with negative sign to element numbers 1 through
                    // ElementList.Count().
                    double velasFactor = dBalkonBelast / 1000 / (position1.hBalkon * 0.025);
                    system1.AddLoad(1, SharpFELib.LoadType.Load2D, 1, system1.ElementList.Count(), 0, 0, -velasFactor, 0, 0, 0);
                }
                // The extra area load gDelta goes into case 2 with the same scaling as the self
                // weight.
                double dEigengew = position1.gDelta / 1000 / (position1.hBalkon * 0.025);
                system1.AddLoad(2, SharpFELib.LoadType.Load2D, 1, system1.ElementList.Count(), 0, 0, -dEigengew, 0, 0, 0);

                //Verkehrslasten/Wind
                system1.AddLoadCase("Verkehr");
                // The traffic load qBalkon gets the same scaling. Outside the Loggia split it goes
                // into case 3 for all element numbers.
                double dVerkehr = position1.qBalkon / 1000 / (position1.hBalkon * 0.025);
                // For a Loggia the traffic load is split by element centroid. Centroids before
                // LaengeY2 go into case 3, and those in the cantilever zone at or beyond LaengeY2
                // go into case 4. Each part can then be evaluated separately.
                if (position1.BalkonTyp == BalconyType.Loggia)        //Unterschied weil wegen Geländerlage (innen/außen) unterschiedliche Belastung durch Geländer angesetzt wird
                {
                    system1.AddLoadCase("Verkehr2");
                    MathHelper MT = new MathHelper();
                    foreach (SharpFELib.FESystem.BaseElement e in system1.ElementList)
                    {
                        if (e is SharpFELib.FESystem.Element2D)
                        {
                            System.Windows.Shapes.Polygon polyTest = new System.Windows.Shapes.Polygon();
                            int eleNum = (e as SharpFELib.FESystem.Element2D).ElementNumber;
                            int node = (e as SharpFELib.FESystem.Element2D).NodeCount();
                            double x1 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node1Number - 1].X;
                            double x2 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node2Number - 1].X;
                            double x3 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node3Number - 1].X;
                            double x4 = 0;
                            if (node >= 4)
                            {
                                x4 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node4Number - 1].X;
                            }
                            double y1 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node1Number - 1].Y;
                            double y2 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node2Number - 1].Y;
                            double y3 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node3Number - 1].Y;
                            double y4 = 0;
                            if (node >= 4)
                            {
                                y4 = (double)system1.NodeList[(e as SharpFELib.FESystem.Element2D).Node4Number - 1].Y;
                            }
                            polyTest.Points.Add(new Point(x1, y1));
                            polyTest.Points.Add(new Point(x2, y2));
                            polyTest.Points.Add(new Point(x3, y3));
                            if (node >= 4) { polyTest.Points.Add(new Point(x4, y4)); }

                            Point middlePoint = MT.FindCentroid(polyTest);
                            int loadCaseID = 0;
                            if (middlePoint.Y < position1.LaengeY2)
                            {
                                loadCaseID = 3;
                            }
                            else
                            {
                                loadCaseID = 4;
                            }
                            system1.AddLoad(loadCaseID, SharpFELib.LoadType.Load2D, eleNum, eleNum, 0, 0, -dVerkehr, 0, 0, 0);

                        }
                    }
                }
                else
                {
                    system1.AddLoad(3, SharpFELib.LoadType.Load2D, 1, system1.ElementList.Count(), 0, 0, -dVerkehr, 0, 0, 0);
                }

                // Geländerlast
                //--------------------
                if (position1.BalkonTyp != BalconyType.Free)
                {
                    // fullPolygon is the outline with its first point repeated at the end, so the
                    // last index refers to the same place as index 0.
                    DoublePolygon fullPolygon = new DoublePolygon(polygon);
                    fullPolygon.Add(new Point(polygon[0].X, polygon[0].Y));
                    int iCounterFrom = -1;
                    int iCounterTo = -1;
                    PolygonHelper drei = new PolygonHelper();
                    double dLoad = 0;

                    if (position1.BalkonTyp == BalconyType.Basic)
                    {
                        // For Basic with Umlaufend the run starts at the wall corner (lx1, top)
                        // and continues around right side, front and left side to (0, top).
                        // Without Umlaufend it covers only the front edge, from (lx1, ly1) to (0,
                        // ly1).
                        iCounterFrom = fullPolygon.FindNode(lx1, meshTopBorder - dIsoOffset, 0.0001);
                        iCounterTo = fullPolygon.FindNode(0, meshTopBorder - dIsoOffset, 0.0001);
                        if (!position1.Umlaufend)
                        {
                            iCounterFrom = fullPolygon.FindNode(lx1, ly1, 0.0001);
                            iCounterTo = fullPolygon.FindNode(0, ly1, 0.0001);
                        }
                    }
                    else if (position1.BalkonTyp == BalconyType.Loggia)
                    {
                        // For a Loggia with Umlaufend the run starts at the sides at LaengeY2 and
                        // covers the cantilever outline. Without it only the far edge at ly2 is
                        // loaded; with KragarmY2 0 both pairs name the same points.
                        iCounterFrom = fullPolygon.FindNode(lx2 + dIsoOffset, ly2orKragarmY2ohneKragarm, 0.0001);
                        iCounterTo = fullPolygon.FindNode(-dIsoOffset, ly2orKragarmY2ohneKragarm, 0.0001);
                        if (!position1.Umlaufend)
                        {
                            iCounterFrom = fullPolygon.FindNode(lx2 + dIsoOffset, ly2, 0.0001);
                            iCounterTo = fullPolygon.FindNode(-dIsoOffset, ly2, 0.0001);
                        }
                    }
                    else if (position1.BalkonTyp == BalconyType.InsideCorner)
                    {
                        // For the inside corner with Umlaufend the run goes from the top wall
                        // corner to the side wall corner. Without it the run starts and ends at
                        // the cantilever corners shifted by dx3 and dy3.
                        iCounterFrom = fullPolygon.FindNode(lx3, meshTopBorder - dIsoOffset, 0.0001);
                        iCounterTo = fullPolygon.FindNode(meshSideBorder - dIsoOffset, ly3, 0.0001);
                        if (!position1.Umlaufend)
                        {
                            iCounterFrom = fullPolygon.FindNode(lx3 + dx3, meshTopBorder - dIsoOffset, 0.0001);
                            iCounterTo = fullPolygon.FindNode(meshSideBorder - dIsoOffset, ly3 + dy3, 0.0001);
                        }
                    }
                    else if (position1.BalkonTyp == BalconyType.OutsideCorner)
                    {
                        iCounterFrom = fullPolygon.FindNode(meshSideBorder - dIsoOffset, -ly4, 0.0001);
                        iCounterTo = fullPolygon.FindNode(-lx4, meshTopBorder - dIsoOffset, 0.0001);
                        if (!position1.Umlaufend)
                        {
                            iCounterFrom = fullPolygon.FindNode(dx4, -ly4, 0.0001);
                            iCounterTo = fullPolygon.FindNode(-lx4, dy4, 0.0001);
                        }
                    }
                    // The start point of a run can also be the first outline point. When FindNode
                    // reports index 0 for the end, the run ends at the closing copy instead, so
                    // the loop can count upward to it.
                    if (iCounterTo == 0) { iCounterTo = fullPolygon.Count - 1; }
                    // Each node on the run carries half of each neighbouring segment; the first
                    // node has no segment before it and the last node none after it.
                    for (int i = iCounterFrom; i <= iCounterTo; i++)
                    {
                        double fromPolyDistance = 0;
                        double toPolyDistance = 0;
                        RailingLocation mouseSelectedLineType = RailingLocation.none;
                        RailingLocation next2MouseSelectedLineType = RailingLocation.none;
                        if (i == iCounterFrom)
                        {
                            fromPolyDistance = 0;
                            toPolyDistance = Math.Abs(drei.distance(fullPolygon[i], fullPolygon[i + 1]));
                            // -1 stands for the missing neighbour at either end of the run. The
                            // helper returns where the railing lies on the segment before the node
                            // and on the segment after it.
                            GetRailingLocation(position1, ref mouseSelectedLineType, ref next2MouseSelectedLineType, fullPolygon, -1, i, i + 1);
                        }
                        else if (i == iCounterTo)
                        {
                            fromPolyDistance = Math.Abs(drei.distance(fullPolygon[i - 1], fullPolygon[i]));
                            toPolyDistance = 0;
                            GetRailingLocation(position1, ref mouseSelectedLineType, ref next2MouseSelectedLineType, fullPolygon, i - 1, i, -1);
                        }
                        else
                        {
                            fromPolyDistance = Math.Abs(drei.distance(fullPolygon[i - 1], fullPolygon[i]));
                            toPolyDistance = Math.Abs(drei.distance(fullPolygon[i], fullPolygon[i + 1]));
                            GetRailingLocation(position1, ref mouseSelectedLineType, ref next2MouseSelectedLineType, fullPolygon, i - 1, i, i + 1);
                        }
                        // The load goes to node number i + 1, so outline point i is taken as node
                        // i + 1, and the closing copy maps back to node 1.
                        int nodenr = i;
                        if (nodenr == fullPolygon.Count - 1) nodenr = 0;
                        nodenr++;
                        double loadwall = -position1.gBruestung / 1000;
                        // Example: segments of 0.2 on both sides and gBruestung 1000 give loadwall
                        // -1 and alphawall 0.1 * -1 + 0.1 * -1 = -0.2, a point load in case 2.
                        double alphawall = ((fromPolyDistance / 2) * loadwall) + ((toPolyDistance / 2) * loadwall);
                        system1.AddLoad(2, SharpFELib.LoadType.Load1D, nodenr, nodenr, 0, 0, alphawall, 0, 0, 0);

                        // The horizontal handrail load qHolm / 1000 goes along X for Left and
                        // Right segments and along Y for Top and Bottom ones, with the sign set by
                        // the side. Each neighbouring segment adds half its length. Example: a Top
                        // segment of 0.4 before the node adds -q * 0.2 to Y.
                        double loadhandrail = position1.qHolm / 1000;
                        double belastungsfactor_x = 0;
                        double belastungsfactor_y = 0;

                        if (mouseSelectedLineType == RailingLocation.Left)
                        {
                            belastungsfactor_x = belastungsfactor_x + (-loadhandrail * (fromPolyDistance / 2));
                        }
                        else if (mouseSelectedLineType == RailingLocation.Right)
                        {
                            belastungsfactor_x = belastungsfactor_x + (loadhandrail * (fromPolyDistance / 2));
                        }
                        else if (mouseSelectedLineType == RailingLocation.Top)
                        {
                            belastungsfactor_y = belastungsfactor_y + (-loadhandrail * (fromPolyDistance / 2));
                        }
                        else if (mouseSelectedLineType == RailingLocation.Bottom)
                        {
                            belastungsfactor_y = belastungsfactor_y + (loadhandrail * (fromPolyDistance / 2));
                        }

                        if (next2MouseSelectedLineType == RailingLocation.Left)
                        {
                            belastungsfactor_x = belastungsfactor_x + (-loadhandrail * (toPolyDistance / 2));
                        }
                        else if (next2MouseSelectedLineType == RailingLocation.Right)
                        {
                            belastungsfactor_x = belastungsfactor_x + (loadhandrail * (toPolyDistance / 2));
                        }
                        else if (next2MouseSelectedLineType == RailingLocation.Top)
                        {
                            belastungsfactor_y = belastungsfactor_y + (-loadhandrail * (toPolyDistance / 2));
                        }
                        else if (next2MouseSelectedLineType == RailingLocation.Bottom)
                        {
                            belastungsfactor_y = belastungsfactor_y + (loadhandrail * (toPolyDistance / 2));
                        }
                        // Case 3 gets only the horizontal parts; the vertical slot is 0 here.
                        system1.AddLoad(3, SharpFELib.LoadType.Load1D, nodenr, nodenr, 0, 0, 0, belastungsfactor_x, belastungsfactor_y, 0);
                        dLoad = dLoad + alphawall;
                    }
                }
                //Handlaufbelastung am Auskragenden Rand (Freiform)
                else if (position1.BalkonTyp == BalconyType.Free)
                {
                    // For free outlines only elements of type bruestung carry railing loads, each
                    // over the outline nodes between its own start and end points.
                    DoublePolygon fullPolygon = new DoublePolygon(polygon);
                    fullPolygon.Add(new Point(polygon[0].X, polygon[0].Y));
                    int iCounterFrom = -1;
                    int iCounterTo = -1;
                    PolygonHelper drei = new PolygonHelper();

                    foreach (FreeEdge item in position1.FreeEdgeList)
                    {
                        double dLoadPerEdge = 0;
                        double dLoadPerEdgeHandlauf = 0;
                        foreach (List<IsoElementInfo> eleList in item.eleLists)
                        {
                            foreach (IsoElementInfo Ele in eleList)
                            {
                                double dLoadPerWall = 0;
                                double dLoadPerWallHandlauf = 0;
                                if (Ele.randTyp == EdgeType.bruestung)
                                {
                                    // The element's end points were moved onto outline points
                                    // while the outline was built. They must match outline points
                                    // within 0.0001 for the run to be found.
                                    iCounterFrom = fullPolygon.FindNode(Ele.startPoint.X, Ele.startPoint.Y, 0.0001);
                                    iCounterTo = fullPolygon.FindNode(Ele.endPoint.X, Ele.endPoint.Y, 0.0001);
                                    if (iCounterTo == 0) { iCounterTo = fullPolygon.Count - 1; }
                                    for (int i = iCounterFrom; i <= iCounterTo; i++)
                                    {
                                        double fromPolyDistance = 0;
                                        double toPolyDistance = 0;
                                        if (i == iCounterFrom)
                                        {
                                            fromPolyDistance = 0;
                                            toPolyDistance = Math.Abs(drei.distance(fullPolygon[i], fullPolygon[i + 1]));
                                        }
                                        else if (i == iCounterTo)
                                        {
                                            fromPolyDistance = Math.Abs(drei.distance(fullPolygon[i - 1], fullPolygon[i]));
                                            toPolyDistance = 0;
                                        }
                                        else
                                        {
                                            fromPolyDistance = Math.Abs(drei.distance(fullPolygon[i - 1], fullPolygon[i]));
                                            toPolyDistance = Math.Abs(drei.distance(fullPolygon[i], fullPolygon[i + 1]));
                                        }

                                        int nodenr = i;
                                        if (nodenr == fullPolygon.Count - 1) nodenr = 0;
                                        nodenr++;
                                        double loadwall = -position1.gBruestung / 1000;
                                        double alphawall = ((fromPolyDistance / 2) * loadwall) + ((toPolyDistance / 2) * loadwall);
                                        system1.AddLoad(2, SharpFELib.LoadType.Load1D, nodenr, nodenr, 0, 0, alphawall, 0, 0, 0);

                                        double draglinexpart = 0;
                                        double draglineypart = 0;
                                        // Unit direction of the element. Example: length 2 from
                                        // (0,0) to (2,0) gives draglinex 1 and dragliney 0.
                                        double draglinex = (Ele.endPoint.X - Ele.startPoint.X) / Ele.length;
                                        double dragliney = (Ele.endPoint.Y - Ele.startPoint.Y) / Ele.length;
                                        double loadhandrail = position1.qHolm / 1000;
                                        draglineypart = loadhandrail * ((fromPolyDistance + toPolyDistance) / 2) * dragliney;
                                        draglinexpart = -loadhandrail * ((fromPolyDistance + toPolyDistance) / 2) * draglinex;
                                        // The X slot gets draglineypart and the Y slot gets
                                        // draglinexpart, so the load vector is (q·L·dy, -q·L·dx),
                                        // at right angles to the element. Example: an element
                                        // along +x gives (0, -q·L), with L the half sum of the two
                                        // neighbouring segments.
                                        system1.AddLoad(3, SharpFELib.LoadType.Load1D, nodenr, nodenr, 0, 0, 0, draglineypart, draglinexpart, 0);
                                        dLoadPerWallHandlauf = dLoadPerWallHandlauf + draglineypart;
                                        dLoadPerWall = dLoadPerWall + alphawall;
                                    }
                                }
                                dLoadPerEdgeHandlauf += dLoadPerWallHandlauf;
                                dLoadPerEdge += dLoadPerWall;
                            }
                        }
                    }
                }

                // Linienlasten
                foreach (LineLoad LL in position1.LineLoadList)
                {

                    // Each line load adds nodes at its two end points at Z 0. Its permanent part
                    // gk goes into case 2 and its variable part qk into case 3, both negated and
                    // divided by 1000.
                    int i1Number = system1.AddNode(LL.xa, LL.ya, 0);
                    int i2Number = system1.AddNode(LL.xe, LL.ye, 0);
                    double factorG = -LL.gk / 1000;
                    system1.AddLoad(2, SharpFELib.LoadType.LineLoad, i1Number, i2Number, 0, 0, factorG, 0, 0, 0);
                    factorG = -LL.qk / 1000;
                    system1.AddLoad(3, SharpFELib.LoadType.LineLoad, i1Number, i2Number, 0, 0, factorG, 0, 0, 0);
                }

                // Status is read right after Check. Initialisation and solving must follow in this
                // order, and each failure shows its own message and leaves the method.
                system1.Check();
                if (system1.Status != SharpFELib.SystemStatus.Ok) { MessageBox.Show("Fehler im System"); return; }
                if (!system1.Init_StaticLinear()) { MessageBox.Show("linear static init failed"); return; }
                if (!system1.Calc_StaticLinear()) { MessageBox.Show("linear static solve failed"); return; }

                // Bearing forces are read from the solved system, so this call must come after
                // Calc_StaticLinear.
                FillBearingForces(system1);

                double totalForceCheck = 0;
                for (int i = 0; i < system1.LoadcaseList[0].LoadVect_Complete.Count; i++)
                {
                    if (i % 3 == 0)
                    {
                        totalForceCheck += system1.LoadcaseList[0].LoadVect_Complete[i];
                    }
                }

                // report results to screen
                double minValueZ = double.MaxValue;
                double maxValueZ = double.MinValue;
                // Only mesh nodes 1 to eckstueteck in load case 1 are scanned; nodes without a
                // result (null) are skipped. The first result value is the vertical displacement.
                for (int i = 0; i < eckstueteck; i++)
                {
                    List<double> Erg = system1.GetLinearStaticResult(i + 1, 1);
                    if (Erg != null)
                    {
                        minValueZ = Math.Min(minValueZ, Erg[0]);
                        maxValueZ = Math.Max(maxValueZ, Erg[0]);
                    }
                }
                // Example: a minimum of -120 and a maximum of 5 give maxUz 120.
                maxUz = Math.Max(Math.Abs(minValueZ), maxValueZ);

                // Above 100 the run is rejected: the position is flagged as changed, the message
                // from Sprachliste index 382 is shown, and no result is stored.
                if (maxUz > 100)
                {
                    main.PositionValueChanged();
                    main.Nachricht.Content = MainWindow.Sprachliste[382];
                    position1.ResultAvailable = false;
                    return;
                }


                // The result is built from scratch and filled with plain copies of node
                // coordinates, element node numbers and values.
                FEResult result = new FEResult();

                foreach (SharpFELib.FESystem.Node node in system1.NodeList)
                {
                    FENode tmp = new FENode();
                    tmp.X = node.X;
                    tmp.Y = node.Y;
                    tmp.Z = node.Z;
                    tmp.nr = node.NodeNumber;
                    result.nodeList.Add(tmp);

                }
                foreach (SharpFELib.FESystem.BaseElement e in system1.ElementList)
                {
                    if (e is SharpFELib.FESystem.Element2D)
                    {
                        FEElement tmp = new FEElement();
                        tmp.node1 = (e as SharpFELib.FESystem.Element2D).Node1Number;
                        tmp.node2 = (e as SharpFELib.FESystem.Element2D).Node2Number;
                        tmp.node3 = (e as SharpFELib.FESystem.Element2D).Node3Number;
                        tmp.node4 = (e as SharpFELib.FESystem.Element2D).Node4Number;
                        // A fourth node number above 0 marks a quad; 0 or less marks a triangle.
                        if ((e as SharpFELib.FESystem.Element2D).Node4Number > 0)
                        {
                            tmp.eleType = FEElementType.Quad;
                        }
                        else
                        {
                            tmp.eleType = FEElementType.Triangle;
                        }
                        result.elementList.Add(tmp);
                    }
                }
                // One node number per outline point, in outline order without the closing
                // duplicate. TryGetNode gives 0 for a point without a node.
                foreach (Point p in polygon)
                {
                    result.edgePolyNodes.Add(system1.TryGetNode(p.X, p.Y, 0));
                }
                foreach (KeyValuePair<int, int> nodes in system1.NodeIndex)
                {
                    result.nodeIndex.Add(nodes.Key, nodes.Value);
                }
                // For every load case each edge node gets its displacement and two rotations from
                // result indexes 0, 1 and 2, and the running extremes are updated from the set's
                // initial values.
                foreach (SharpFELib.FESystem.LoadCase lc in system1.LoadcaseList)
                {
                    ElementResultSet lcResult = new ElementResultSet();
                    foreach (int nodenr in result.edgePolyNodes)
                    {
                        List<double> er = system1.GetLinearStaticResult(nodenr, lc.Id);
                        ElementResult err = new ElementResult();
                        err.disp = er[0];
                        err.rotX = er[1];
                        err.rotY = er[2];
                        lcResult.eleResults.Add(err);
                        lcResult.maxDisp = Math.Max(err.disp, lcResult.maxDisp);
                        lcResult.minDisp = Math.Min(err.disp, lcResult.minDisp);
                        lcResult.maxRotX = Math.Max(err.rotX, lcResult.maxRotX);
                        lcResult.minRotX = Math.Min(err.rotX, lcResult.minRotX);
                        lcResult.maxRotY = Math.Max(err.rotY, lcResult.maxRotY);
                        lcResult.minRotY = Math.Min(err.rotY, lcResult.minRotY);
                    }
                    result.loadcaseResults.Add(lcResult);
                }
                // The result is stored and flagged only after every step above has succeeded.
                // HasChanged marks the project as modified, and message 207 is shown.
                position1.FEResult = result;
                position1.ResultAvailable = true;
                Global.projects.CurrentProject.HasChanged = true;
                main.Nachricht.Content = MainWindow.Sprachliste[207];
            } 
            catch (Exception ex)
            {
                // A bare throw passes the exception on with its original stack trace.
                throw;
            }
        }
    }
}
