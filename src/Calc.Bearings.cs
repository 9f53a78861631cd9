/*
 * Builds support and column data for a balcony finite-element model on Calc. FillBearing walks
 * each clamped or hinged edge of the slab polygon and hangs a spring node with a bearing below
 * every mesh node on it. It stores the spring node numbers and tributary lengths on that edge's
 * element info. After a linear static solve, FillBearingForces reads the reactions at those spring
 * nodes and turns them into per-length values with minima and maxima. GetRailingLocation sorts
 * polygon edges onto the sides of the balcony's bounding rectangle, GetIntersectionPoint
 * intersects two lines, and CreateColumnInfo places columns for the current position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IsoDesign.Common.Ext;
using SharpFELib;
using VelleTo;
using FileMode = System.IO.FileMode;
using System.Windows;
using MessageBox = System.Windows.MessageBox;
using VelleTo;

namespace IsoDesign
{
    public partial class Calc
    {
        /// <summary>
        /// Static, so shared by all Calc instances; GetRailingLocation uses it as the top y bound
        /// for Basic and InsideCorner balconies, reduced by the insulation thickness when WDVS is
        /// off.
        /// </summary>
        private static double meshTopBorder;
        /// <summary>
        /// Static side offset; GetRailingLocation uses it as the left x bound for InsideCorner
        /// balconies, reduced by the insulation thickness when WDVS is off.
        /// </summary>
        private static double meshSideBorder;
       
        
        /// <summary>
        /// Intersects the infinite lines through (x1a,y1a)-(x1e,y1e) and (x2a,y2a)-(x2e,y2e), not
        /// the segments, so the point may lie outside both. Example: (0,0)-(2,2) gives a1=2, b1=-2,
        /// c1=0; (0,2)-(2,0) gives a2=-2, b2=-2, c2=-4; det=-8, so x=(0-8)/-8=1 and y=(-8-0)/-8=1.
        /// </summary>
        private Point GetIntersectionPoint(   
            double x1a,double y1a, double x1e,double y1e,
        double x2a , double y2a , double x2e ,double y2e)
        {

            // Linie 1 konvertieren Ax+By = C 
            var a1 = y1e - y1a;
            var b1 = x1a - x1e;
            var c1 = a1 * x1a + b1 * y1a;

            // Linie 2 konvertieren Ax+By = C
            var a2 = y2e - y2a;
            var b2 = x2a - x2e;
            var c2 = a2 * x2a + b2 * y2a;

            // Determinante
            var det = a1 * b2 - a2 * b1;
            if (det == 0)
            {
                // Linien sind parallell
                return new Point(x1e, y1e);
            }
            else
            {

                // Schnittpunkt - Cramers Regel
                var x = (b2 * c1 - b1 * c2) / det;
                var y = (a1 * c2 - a2 * c1) / det;

                return new Point(x, y);
            }
        }


        /// <summary>
        /// Sets beforeLocation for the edge from beforeIndex to currentIndex and afterLocation for
        /// the edge from currentIndex to afterIndex to the side of the bounding rectangle they lie
        /// on. An index of -1 means there is no such neighbour and gives none.
        /// </summary>
        private void GetRailingLocation(IsoPosition_ position, ref RailingLocation beforeLocation, ref RailingLocation afterLocation,
            DoublePolygon poly, int beforeIndex, int currentIndex, int afterIndex)
        {
            // Any exception is swallowed, so callers get whatever was assigned before it, which
            // after the first assignments is none.
            try
            {

                double xMin = 0;
                double xMax = 0;
                double yMin = 0;
                double yMax = 0;

                // Reset first so that edges matching no side, and early exceptions, report none.
                beforeLocation = RailingLocation.none;
                afterLocation = RailingLocation.none;
                // Insulation thickness widens the rectangle only when WDVS is off; with WDVS the
                // bounds are the bare slab dimensions.
                double deltaz = 0;


                //Maße vom Balkonpolygon und Isolierung
                if (!position.WDVS)
                {
                    deltaz = position.dIso;
                }

                // If the balcony type matches none of the four branches, all bounds stay 0.
                if (position.BalkonTyp == BalconyType.Basic)
                {
                    xMin = 0;
                    xMax = position.LaengeX1;
                    yMin = meshTopBorder - deltaz;
                    yMax = position.LaengeY1;
                }
                else if (position.BalkonTyp == BalconyType.Loggia)
                {
                    // Loggia bounds grow by deltaz on the left, right and top; the bottom bound
                    // adds the cantilever KragarmY2 to LaengeY2.
                    xMin = -deltaz;
                    xMax = position.LaengeX2 + deltaz;
                    yMin = -deltaz;
                    yMax = position.LaengeY2 + position.KragarmY2;
                }

                if (position.BalkonTyp == BalconyType.InsideCorner)
                {
                    xMin = meshSideBorder - deltaz;
                    xMax = position.LaengeX3 + position.KragarmX3;
                    yMin = meshTopBorder - deltaz;
                    yMax = position.LaengeY3 + position.KragarmY3;
                }

                if (position.BalkonTyp == BalconyType.OutsideCorner)
                {
                    // Outside corner spans negative lengths to positive cantilevers, so the corner
                    // sits at the origin.
                    xMin = -position.LaengeX4;
                    xMax = position.KragarmX4;
                    yMin = -position.LaengeY4;
                    yMax = position.KragarmY4;
                }


                //Geländertyp bestimmen
                if (beforeIndex == -1)
                {
                    beforeLocation = RailingLocation.none;
                }
                else
                {
                    var before = poly[beforeIndex];
                    var p1 = poly[currentIndex];

                    // An edge counts as vertical when both X values agree within 0.00001 and is
                    // then matched against xMin/xMax; every other edge is matched only by the Y of
                    // its before point against yMin/yMax.
                    if (Math.Abs(before.X - p1.X) < 0.00001)
                    {
                        if (Math.Abs(before.X - xMin) < 0.00001)
                        {
                            beforeLocation = RailingLocation.Left;
                        }
                        else if (Math.Abs(before.X - xMax) < 0.00001)
                        {
                            beforeLocation = RailingLocation.Right;
                        }
                    }
                    else
                    {
                        if (Math.Abs(before.Y - yMin) < 0.00001)
                        {
                            beforeLocation = RailingLocation.Top;
                        }
                        else if (Math.Abs(before.Y - yMax) < 0.00001)
                        {
                            beforeLocation = RailingLocation.Bottom;
                        }
                    }


                }

                if (afterIndex == -1)
                {
                    afterLocation = RailingLocation.none;
                }
                else
                {
                    var p1 = poly[currentIndex];
                    var after = poly[afterIndex];

                    // Same test as for the before edge, but the current point supplies the
                    // coordinate compared with the bounds.
                    if (Math.Abs(p1.X - after.X) < 0.00001)
                    {
                        if (Math.Abs(p1.X - xMin) < 0.00001)
                        {
                            afterLocation = RailingLocation.Left;
                        }
                        else if (Math.Abs(p1.X - xMax) < 0.00001)
                        {
                            afterLocation = RailingLocation.Right;
                        }
                    }
                    else
                    {
                        if (Math.Abs(p1.Y - yMin) < 0.00001)
                        {
                            afterLocation = RailingLocation.Top;
                        }
                        else if (Math.Abs(p1.Y - yMax) < 0.00001)
                        {
                            afterLocation = RailingLocation.Bottom;
                        }
                    }
                }

               
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Adds one spring below each polygon node of every clamped (eingespannt) or hinged
        /// (gelenkig) edge. It requires that poly index j and feSystem.NodeList[j] are the same
        /// node, since indices found in poly are used directly on NodeList.
        /// </summary>
        private void FillBearing(ref FESystem feSystem, DoublePolygon poly)
        {
            try
            {
                var eleParams = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                var eleInfos = new List<List<IsoElementInfo>>();
                // FillEleLists fills one inner list per group of edge infos for the current
                // position.
                FillEleLists(eleInfos, eleParams);

                // Feder_tz divided by 1000; it scales both spring stiffnesses and the spring
                // material value.
                var ciMakettendickeInMeter = eleParams.Feder_tz / 1000.0;
                // Reduces to Feder_m / t / 1000; e.g. Feder_m=50 and Feder_tz=100 give t=0.1 and
                // 50/0.1/1000=0.5. The x and y constants are always equal.
                var federkonstanteX = eleParams.Feder_m * 10 / ciMakettendickeInMeter / 10 / 1000.0; //kN/mm and transform
                var federkonstanteY = eleParams.Feder_m * 10 / ciMakettendickeInMeter / 10 / 1000.0; //kN/mm and transform
                for (var n = 0; n < eleInfos.Count; n++)
                {
                    for (int c = 0; c < eleInfos[n].Count; c++)
                    {
                        var info = eleInfos[n][c];
                        // Cleared for every edge type, so non-supported edges end with empty lists
                        // and repeated calls do not append.
                        info.bearingNodes.Clear();
                        info.bearingLengthList.Clear();
                        if (eleInfos[n][c].randTyp == EdgeType.eingespannt || eleInfos[n][c].randTyp == EdgeType.gelenkig)
                        {
                            // Polygon indices of the edge ends, matched with a 0.0001 tolerance.
                            var start = poly.FindNode(info.startPoint, 0.0001);
                            var end = poly.FindNode(info.endPoint, 0.0001);
                            var reversed = false;
                            // An end index of 0 means the edge closes the polygon back to node 0.
                            // It is replaced by the virtual index poly.Count so the loop can run
                            // upward; inside the loop that index is mapped back to 0.
                            if (end == 0)
                            {
                                reversed = true;
                                end = poly.Count;
                            }

                            // Ensures the loop runs from the lower to the higher index regardless
                            // of edge direction.
                            if (start > end)
                            {
                                var temp = start;
                                start = end;
                                end = temp;
                            }


                            // Inclusive loop. Example: 8 nodes, edge 6 to 0 gives start 6, end 8,
                            // so j visits 6, 7, then 8 is mapped to node 0.
                            for (int j = start; j <= end; j++)
                            {
                                double dx1 = 0;
                                double dx2 = 0;
                                double dy1 = 0;
                                double dy2 = 0;

                                if (reversed && j == end) j = 0;
                                var node = feSystem.NodeList[j];

                                double d1, d2;
                                // The start node has no segment before it on this edge, so it gets
                                // only half of the following segment as tributary length.
                                if (j == start)
                                {
                                    dx1 = 0;
                                    dy1 = 0;
                                }
                                else
                                {
                                    var lastindex = j - 1;
                                    // For the wrapped node 0 the previous node on the edge is the
                                    // last polygon node, end-1.
                                    if (j == 0) lastindex = end - 1;
                                    var lastnode = feSystem.NodeList[lastindex];

                                    dx1 = Math.Abs(lastnode.X - node.X);
                                    dy1 = Math.Abs(lastnode.Y - node.Y);
                                }

                                // The final node, real or wrapped, has no following segment on
                                // this edge.
                                if (j == end || (j == 0 && reversed))
                                {
                                    dx2 = 0;
                                    dy2 = 0;
                                }
                                else
                                {
                                    var nodeNumber = j + 1;
                                    // The node before the wrap links to node 0 rather than the
                                    // nonexistent index end.
                                    if (nodeNumber == end && reversed) nodeNumber = 0;
                                    var nextNode = feSystem.NodeList[nodeNumber];
                                    dx2 = Math.Abs(nextNode.X - node.X);
                                    dy2 = Math.Abs(nextNode.Y - node.Y);
                                }

                                // d1 and d2 are the planar lengths of the segments on either side;
                                // half of each is the node's tributary length. With 0.5 spacing,
                                // the ends get 0.25 and inner nodes 0.5.
                                d1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));
                                d2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));

                                // The spring node sits one unit below the mesh node in Z and is
                                // joined to it by the spring element.
                                var SpringNode = feSystem.AddNode(node.X, node.Y, node.Z - 1);
                                var Federmat = -1;
                                var Federquerschnitt = -1;
                                //for diagonal bearing

                                var deltaDiagonalLength = info.startPoint.Distance(info.endPoint);
                                var deltaX = Math.Abs(info.endPoint.X - info.startPoint.X);
                                var deltaY = Math.Abs(info.endPoint.Y - info.startPoint.Y);

                                //for diagonal bearing x-Federkonstante in z-Richtung prüfen
                                var mEleOrientationFactorM = 0.0;
                                // Math.Pow(..., 0) is 1 for any base, so this factor is 1 whenever
                                // the edge has an x extent and 0 for a purely vertical edge.
                                if (deltaX != 0)
                                {
                                    mEleOrientationFactorM = Math.Pow(deltaX / deltaDiagonalLength, 0);
                                }


                                //for diagonal bearing y-Federkonstante in z-Richtung prüfen
                                var mEleOrientationFactorM2 = 0.0;

                                if (deltaY != 0)
                                {
                                    mEleOrientationFactorM2 = Math.Pow(deltaY / deltaDiagonalLength, 0);
                                }

                                // The material value is t times the tributary length d1/2+d2/2;
                                // e.g. t=0.1 and 0.5 give 0.05. A new material is created for each
                                // node.
                                Federmat = feSystem.AddMaterial("Federmat", ciMakettendickeInMeter * (d1 / 2) + ciMakettendickeInMeter * (d2 / 2), 0.2, 0, 0.1); //F=E*A => N/mm3

                                switch (info.randTyp)
                                {
                                    case EdgeType.gelenkig:
                                        // Hinged edges pass zero in the two profile arguments that
                                        // the clamped case fills with the orientation-weighted
                                        // spring constants.
                                        Federquerschnitt = feSystem.AddProfile("Federquerschnitt", 1.0, 0, 0, 0);
                                        feSystem.AddElement1D("Spring_TzRxRy", SpringNode, node.NodeNumber, Federmat, Federquerschnitt);
                                        feSystem.TryAddBearing(SpringNode, false, false, false, false, false, false);
                                        info.bearingNodes.Add(SpringNode);
                                        // Node and length are appended together, so index i in
                                        // bearingNodes matches index i in bearingLengthList;
                                        // FillBearingForces relies on this pairing.
                                        info.bearingLengthList.Add(d1/2+d2/2);
                                        break;
                                    case EdgeType.eingespannt:

                                        Federquerschnitt = feSystem.AddProfile("Federquerschnitt", 1, federkonstanteY * mEleOrientationFactorM2, federkonstanteX * mEleOrientationFactorM, 0);
                                        feSystem.AddElement1D("Spring_TzRxRy", SpringNode, node.NodeNumber, Federmat, Federquerschnitt);
                                        feSystem.TryAddBearing(SpringNode, false, false, false, false, false, false);
                                        info.bearingNodes.Add(SpringNode);
                                        info.bearingLengthList.Add(d1/2+d2/2);
                                        break;
                                    case EdgeType.filler:
                                        break;
                                    case EdgeType.freierRand:
                                        break;
                                    case EdgeType.bruestung:
                                        break;
                                    default:
                                        // Any other edge type throws, and the outer catch rethrows
                                        // it to the caller.
                                        throw new ArgumentOutOfRangeException();
                                }

                                if (reversed && j == 0)
                                {
                                    // Restores the virtual end index after visiting node 0, so the
                                    // j++ ends the loop.
                                    j = end;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Rethrows with the original stack trace; catching adds no handling.
                throw;
            }
        }

        /// <summary>
        /// Planar distance between two FE nodes, ignoring Z; any exception returns 0.
        /// </summary>
        private double dist(SharpFELib.FESystem.Node n1, SharpFELib.FESystem.Node n2)
        {
            try
            {
                PolygonHelper p = new PolygonHelper();

                Point a = new Point(n1.X, n1.Y);
                Point b = new Point(n2.X, n2.Y);
                return p.distance(a, b);
            }
            catch (Exception e)
            {
                return 0;
            }
        }

      
     

        /// <summary>
        /// Calculate every force what is resulting on this edge
        /// </summary>
        /// <param name="feSystem"></param>
        private void FillBearingForces(FESystem feSystem)
        {
            // Needs the spring nodes and lengths written by FillBearing and a solved system. For
            // each edge and load case, it stores the raw reactions per spring node and then
            // per-length values for each interval between neighbouring nodes.
            try
            {
                var eleParams = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                var eleInfos = new List<List<IsoElementInfo>>();
                FillEleLists(eleInfos, eleParams);

                //for every edge
                foreach (var subEleInfos in eleInfos)
                {
                    for (int c = 0; c < subEleInfos.Count; c++)
                    {
                        var info = subEleInfos[c];
                        // Cleared so repeated calls do not add results to earlier ones.
                        info.bearingResults.Clear();

                        //for every loadCase (dauerlast and all crowds)
                        foreach (var loadCase in  feSystem.LoadcaseList)
                        {
                            BearingResult result = new BearingResult();

                            foreach (var iNodeNumber in info.bearingNodes)
                            {
                                // Entries 0, 1 and 2 of the returned array are used as the
                                // vertical force and the moments about x and y.
                                var results = feSystem.GetLinearStaticForces(iNodeNumber, loadCase.Id);
                                var fz = results[0];
                                var fx = results[1];
                                var fy = results[2];
                                result.forces.Add(fz);
                                result.momentX.Add(fx);
                                result.momentY.Add(fy);
                            }

                            // The loop below reads bearingResults[loadCase.Id - 1], which is this
                            // result only if load-case Ids are 1, 2, 3… in LoadcaseList order.
                            info.bearingResults.Add(result);

                            var count = info.bearingNodes.Count();
                            // An edge with n spring nodes yields n-1 interval values; with zero or
                            // one node none are computed and min/max keep BearingResult's
                            // defaults.
                            for (int i = 0; i < count - 1; i++) //calc for every support between nodes
                            {
                                // Each node's force is divided by its own tributary length, and
                                // the two neighbours are averaged. Example: 2 over 0.25 and 4 over
                                // 0.5 both give 8, so the interval value is 8.
                                var detail = (info.bearingResults[loadCase.Id - 1].forces[i]) / info.bearingLengthList[i]; 
                                var detail2 = (info.bearingResults[loadCase.Id - 1].forces[i + 1]) / info.bearingLengthList[i + 1];
                                var detailSum = (detail + detail2) / 2;
                                info.bearingResults[loadCase.Id - 1].cuttedForces.Add(detailSum);

                                var detailMoment = (info.bearingResults[loadCase.Id - 1].momentX[i]) / info.bearingLengthList[i];
                                var detail2Moment = (info.bearingResults[loadCase.Id - 1].momentX[i + 1]) / info.bearingLengthList[i + 1];
                                var detailSumMomentX = (detailMoment + detail2Moment) / 2;
                                info.bearingResults[loadCase.Id - 1].cuttedMomentX.Add(detailSumMomentX);


                                var detailMomentY = (info.bearingResults[loadCase.Id - 1].momentY[i]) / info.bearingLengthList[i];
                                var detail2MomentY = (info.bearingResults[loadCase.Id - 1].momentY[i + 1]) / info.bearingLengthList[i + 1];
                                var detailSumMomentY = (detailMomentY + detail2MomentY) / 2;
                                info.bearingResults[loadCase.Id - 1].cuttedMomentY.Add(detailSumMomentY);


                                //calc min & maxValues
                                result.minForce = Math.Min(result.minForce, detailSum);
                                result.minMomentX = Math.Min(result.minMomentX, detailSumMomentX);
                                result.minMomentY = Math.Min(result.minMomentY, detailSumMomentY);
                                result.maxForce = Math.Max(result.maxForce, detailSum);
                                result.maxMomentX = Math.Max(result.maxMomentX, detailSumMomentX);
                                result.maxMomentY = Math.Max(result.maxMomentY, detailSumMomentY);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                throw;
            }
        }


        /// <summary>
        /// Calculate the xy position for all possible columns
        /// </summary>
        public static void CreateColumnInfo()
        {
            var position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            position.ColumnListBasic = new List<Column>();
            position.ColumnListLoggia = new List<Column>();
            position.ColumnListInner = new List<Column>();
            position.ColumnListOuter = new List<Column>();

            //Maße vom Balkonpolygon und Isolierung
            var xDistance = position.ColDistanceX;
            // ColDistanceX/ColDistanceY set columns back from the slab edges.
            var yDistance = position.ColDistanceY;
            var dx = position.dIso;

            // deltax equals dIso only without WDVS; the Loggia formulas use dx - deltax, so the
            // extra inset by dIso applies only with WDVS.
            var deltax = 0.0;
            if (!position.WDVS)
            {
                deltax = position.dIso;
            }

            var a1lx = position.LaengeX1;
            var a1ly = position.LaengeY1;

            var a2lx = position.LaengeX2;
            var a2ly = position.LaengeY2 + position.KragarmY2;

            var a3lx = position.LaengeX3;
            var a3ly = position.LaengeY3;
            var a3kx = position.KragarmX3;
            var a3ky = position.KragarmY3;

            var a4lx = position.LaengeX4;
            var a4ly = position.LaengeY4;
            var a4kx = position.KragarmX4;
            var a4ky = position.KragarmY4;


            //Typ 1
            double y0xA1 = a1ly - yDistance;

            // Basic columns all sit yDistance in from the far y edge LaengeY1.
            if (position.Col1Lever)
            {
                position.ColumnListBasic.Add(new Column(){X = xDistance, Y = y0xA1, index = position.ColumnListBasic.Count});
            }

            // Both middle flags split the span from xDistance to a1lx - xDistance into thirds.
            // Example: a1lx=6, xDistance=0.3 gives 5.4 / 3 = 1.8, placing columns at 0.3, 2.1, 3.9
            // and 5.7.
            if (position.Col2Lever && position.Col3Lever)
            {
                position.ColumnListBasic.Add(new Column()
                {
                    X = xDistance + (a1lx - 2 * xDistance) / 3,
                    Y = y0xA1,
                    index = position.ColumnListBasic.Count
                });
                position.ColumnListBasic.Add(new Column()
                {
                    X = xDistance + 2 * (a1lx - 2 * xDistance) / 3,
                    Y = y0xA1,
                    index = position.ColumnListBasic.Count
                });
            }
            else if (position.Col2Lever || position.Col3Lever)
            {
                // A single middle column goes at the exact centre a1lx/2.
                position.ColumnListBasic.Add(new Column(){X = a1lx / 2, Y = y0xA1, index = position.ColumnListBasic.Count});
            }

            if (position.Col4Lever)
            {
                position.ColumnListBasic.Add(new Column(){X = a1lx - xDistance, Y = y0xA1, index = position.ColumnListBasic.Count});
            }


            //Typ 2
            double y0xA2 = a2ly - position.ColDistanceY;
            // Loggia depth includes the cantilever KragarmY2, and columns sit ColDistanceY inside
            // it.
            if (position.Col1Loggia)
            {
                position.ColumnListLoggia.Add(new Column(){X = xDistance + dx - deltax, Y = y0xA2, index = position.ColumnListLoggia.Count});
            }

            // Thirds of the inset span. Example: a2lx=5, xDistance=0.3, dIso=0.1 with WDVS gives
            // 4.2 / 3 = 1.4, placing columns at 0.4, 1.8, 3.2 and 4.6.
            if (position.Col2Loggia && position.Col3Loggia)
            {
                position.ColumnListLoggia.Add(new Column()
                {
                    X = dx - deltax + xDistance + (a2lx - 2 * dx - 2 * xDistance + 2 * deltax) / 3,
                    Y = y0xA2,
                    index = position.ColumnListLoggia.Count
                });
                position.ColumnListLoggia.Add(new Column()
                {
                    X = dx - deltax + xDistance + 2 * (a2lx - 2 * dx - 2 * xDistance + 2 * deltax) / 3,
                    Y = y0xA2,
                    index = position.ColumnListLoggia.Count
                });
            }
            else if (position.Col2Loggia || position.Col3Loggia)
            {
                // A single middle Loggia column sits at a2lx/2 without any inset.
                position.ColumnListLoggia.Add(new Column(){X = a2lx / 2, Y = y0xA2, index = position.ColumnListLoggia.Count});
            }

            if (position.Col4Loggia)
            {
                position.ColumnListLoggia.Add(new Column(){X = a2lx - xDistance - dx + deltax, Y = y0xA2, index = position.ColumnListLoggia.Count});
            }

            //Typ 3
            double y0xA3 = a3ly + a3ky - position.ColDistanceY;
            // The one inner-corner column sits at the far corner, inset by ColDistanceX and
            // ColDistanceY from length plus cantilever.
            double x0A3 = a3lx + a3kx - position.ColDistanceX;
            if (position.ColInner)
            {
                position.ColumnListInner.Add(new Column(){X = x0A3, Y = y0xA3, index = position.ColumnListInner.Count});
            }

            //Typ 4
            var ax = a4kx - position.ColDistanceX;
            // ax and ay are inset from the positive cantilever ends, bx and by from the negative
            // lengths, and cx/cy are the midpoints. Example: a4lx=2, a4kx=1.5, ColDistanceX=0.2
            // gives ax=1.3, bx=-1.8, cx=-0.25.
            var ay = a4ky - position.ColDistanceY;
            var bx = position.ColDistanceX - a4lx;
            var by = position.ColDistanceY - a4ly;
            var cx = (ax + bx) / 2;
            var cy = (ay + by) / 2;

            // Outer columns run along the far y line at bx, cx, ax and then down the far x line at
            // ay, cy, by; the corner (ax, ay) is shared.
            if (position.ColyOuter)
            {
                position.ColumnListOuter.Add(new Column(){X = bx, Y = ay , index = position.ColumnListOuter.Count });
            }

            if (position.ColymOuter)
            {
                position.ColumnListOuter.Add(new Column(){X = cx, Y = ay, index = position.ColumnListOuter.Count });
            }

            if (position.ColxyOuter)
            {
                position.ColumnListOuter.Add(new Column(){X = ax, Y = ay, index = position.ColumnListOuter.Count });
            }
            if (position.ColxmOuter)
            {
                position.ColumnListOuter.Add(new Column(){X = ax, Y = cy, index = position.ColumnListOuter.Count });
            }
            if (position.ColxOuter)
            {
                position.ColumnListOuter.Add(new Column(){X = ax, Y = by, index = position.ColumnListOuter.Count });
            }
        }
    }
}
