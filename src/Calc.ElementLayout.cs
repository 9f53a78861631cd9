using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace IsoDesign
{
    public partial class Calc
    {
        /// <summary>
        /// Lays the connection elements of the predefined balcony types along their supported edges and the outline
        /// lists (BasicEleLists ...) that the free input takes as templates, then sets views and product types of
        /// the current type (SetAnschlussInfos). Rows run with the slab on their left (x right, y away from the
        /// wall); they lie on the insulation line, dIso outside the slab unless WDVS. Without force a row whose
        /// pieces did not change keeps its elements with the settings made on them.
        /// </summary>
        public static void CreateIsoElementInfo(bool optimized, bool force = false)
        {
            try
            {
                IsoPosition_ p = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                double d = p.WDVS ? 0 : p.dIso;
                double fl = p.FreieLl, fr = p.FreieLr;
                bool ce = p.CE_Ele && p.DaemmungTyp == DampingType.ISOPRO120;
                EdgeType side = p.Umlaufend ? EdgeType.bruestung : EdgeType.freierRand;
                int posNr = 1, fill = 0;

                // Basic: the wall edge from 0 to LaengeX1
                var basic = new List<IsoElementInfo>();
                Row(basic, optimized, true, p.LaengeX1 - fl - fr, fl, fr, ref posNr, ref fill, -d, 0, false, false);
                p.BasicEleList = Keep(p.BasicEleList, basic, force);
                double lx = p.LaengeX1, ly = p.LaengeY1;
                p.BasicEleLists = new List<List<IsoElementInfo>> { p.BasicEleList, Edge(lx, -d, lx, ly, side), Edge(lx, ly, 0, ly, EdgeType.bruestung), Edge(0, ly, 0, -d, side) };

                // Loggia: wall edge from -d to LaengeX2 + d with fillers over the side insulation; each side a long
                // piece and a short piece of 0.4 at the front (the outline has nodes at LaengeY2 - 0.4 and - 0.2)
                posNr = 1;
                fill = 0;
                lx = p.LaengeX2;
                ly = p.LaengeY2;
                double lk = ly + p.KragarmY2;
                var top = new List<IsoElementInfo>();
                Row(top, optimized, true, lx, d, d, ref posNr, ref fill, -d, -d, false, false);
                p.LoggiaTopEleList = Keep(p.LoggiaTopEleList, top, force);
                p.LoggiaLeftEleList = Keep(p.LoggiaLeftEleList, new List<IsoElementInfo> { Piece(-d, ly, ly - 0.4, true), Piece(-d, ly - 0.4, -d, false) }, force);
                p.LoggiaRightEleList = Keep(p.LoggiaRightEleList, new List<IsoElementInfo> { Piece(lx + d, -d, ly - 0.4, false), Piece(lx + d, ly - 0.4, ly, true) }, force);
                var loggia = new List<List<IsoElementInfo>> { p.LoggiaTopEleList, p.LoggiaRightEleList.Take(1).ToList(), p.LoggiaRightEleList.Skip(1).ToList() };
                if (p.KragarmY2 > 0) loggia.Add(Edge(lx + d, ly, lx + d, lk, side));
                loggia.Add(Edge(lx + d, lk, -d, lk, EdgeType.bruestung));
                if (p.KragarmY2 > 0) loggia.Add(Edge(-d, lk, -d, ly, side));
                loggia.Add(p.LoggiaLeftEleList.Take(1).ToList());
                loggia.Add(p.LoggiaLeftEleList.Skip(1).ToList());
                p.LoggiaEleLists = loggia;

                // inside corner: wall edge from -d (corner piece of width d) to LaengeX3, left wall edge from LaengeY3 up to 0
                // (the free template, btInnerFree, moves the left edge up onto the corner)
                posNr = 1;
                fill = 0;
                lx = p.LaengeX3;
                ly = p.LaengeY3;
                double kx = lx + p.KragarmX3, ky = ly + p.KragarmY3;
                top = new List<IsoElementInfo>();
                Row(top, optimized, true, lx - fr, d, fr, ref posNr, ref fill, -d, -d, false, false);
                var left = new List<IsoElementInfo>();
                fill = 0;
                Row(left, optimized, false, ly - fr, fr, 0, ref posNr, ref fill, -d, ly, false, false);
                p.InnerTopEleList = Keep(p.InnerTopEleList, top, force);
                p.InnerLeftEleList = Keep(p.InnerLeftEleList, left, force);
                var inner = new List<List<IsoElementInfo>> { p.InnerTopEleList };
                if (p.KragarmX3 > 0) inner.Add(Edge(lx, -d, kx, -d, side));
                inner.Add(Edge(kx, -d, kx, ky, side));
                inner.Add(Edge(kx, ky, -d, ky, EdgeType.bruestung));
                if (p.KragarmY3 > 0) inner.Add(Edge(-d, ky, -d, ly, side));
                inner.Add(p.InnerLeftEleList);
                p.InnerEleLists = inner;

                // outside corner (building corner at the origin): wall edge from -LaengeX4 to the corner, the last
                // piece a filler over the other wall's insulation; the other wall edge from the corner to -LaengeY4
                posNr = 1;
                fill = 0;
                lx = p.LaengeX4;
                ly = p.LaengeY4;
                kx = p.KragarmX4;
                ky = p.KragarmY4;
                top = new List<IsoElementInfo>();
                Row(top, optimized, true, lx - fl - p.dIso, fl, p.dIso, ref posNr, ref fill, -d, -lx, false, ce);
                var right = new List<IsoElementInfo>();
                fill = 0;
                Row(right, optimized, false, ly - d - fl, 0, fl, ref posNr, ref fill, -d, -d, ce, false);
                p.OuterTopEleList = Keep(p.OuterTopEleList, top, force);
                p.OuterRightEleList = Keep(p.OuterRightEleList, right, force);
                p.OuterEleLists = new List<List<IsoElementInfo>> { p.OuterTopEleList, p.OuterRightEleList, Edge(-d, -ly, kx, -ly, side),
                    Edge(kx, -ly, kx, ky, EdgeType.bruestung), Edge(kx, ky, -lx, ky, EdgeType.bruestung), Edge(-lx, ky, -lx, -d, side) };

                RenewPosNr(new List<List<IsoElementInfo>> { p.BasicEleList }, 1);
                RenewPosNr(new List<List<IsoElementInfo>> { p.LoggiaLeftEleList, p.LoggiaTopEleList, p.LoggiaRightEleList }, 1);
                RenewPosNr(new List<List<IsoElementInfo>> { p.InnerLeftEleList, p.InnerTopEleList }, 1);
                RenewPosNr(new List<List<IsoElementInfo>> { p.OuterTopEleList, p.OuterRightEleList }, 1);

                // free outline: each edge laid anew with its own edge type when forced or marked (a change of bearing)
                if (force || p.FreeEdgeList.Any(fe => fe.needElements))
                {
                    foreach (FreeEdge fe in p.FreeEdgeList)
                    {
                        FillEdge(fe, fe.eleLists[0][0].randTyp);
                        fe.needElements = false;
                    }
                }
                SetAnschlussInfos();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Numbers the elements of the lists one after another, starting at first.
        /// </summary>
        public static void RenewPosNr(List<List<IsoElementInfo>> eleLists, int first)
        {
            foreach (List<IsoElementInfo> eleList in eleLists)
            {
                foreach (IsoElementInfo ele in eleList)
                {
                    ele.posNr = first++;
                }
            }
        }

        /// <summary>
        /// A horizontal row (start = left end, y = line) or a vertical one (start = end at the larger Y, x = line,
        /// laid towards smaller Y); a and b are the fillers at the start and at the end.
        /// </summary>
        private static void Row(List<IsoElementInfo> list, bool optimized, bool horizontal, double length, double a, double b,
            ref int posNr, ref int fill, double line, double start, bool startCE, bool endCE)
        {
            if (horizontal && optimized)
                FillHorizontalRowOptimized(list, true, length, a, b, ref posNr, ref fill, line, line, start, startCE, endCE);
            else if (horizontal)
                FillHorizontalRow(list, true, length, a, b, ref posNr, ref fill, line, line, start, startCE, endCE);
            else if (optimized)
                FillVerticalRowOptimized(list, false, length, a, b, ref posNr, ref fill, line, line, start, startCE, endCE);
            else
                FillVerticalRow(list, false, length, a, b, ref posNr, ref fill, line, line, start, startCE, endCE);
        }

        private static List<IsoElementInfo> Keep(List<IsoElementInfo> old, List<IsoElementInfo> made, bool force)
        {
            if (force || old == null || old.Count != made.Count || old.Count == 0 || old[0].drawStartPoint != made[0].drawStartPoint)
                return made;
            for (int i = 0; i < old.Count; i++)
            {
                if (Math.Abs(old[i].length - made[i].length) > 1e-9) return made;
            }
            return old;
        }

        /// <summary>One element over a whole outline edge.</summary>
        private static List<IsoElementInfo> Edge(double x1, double y1, double x2, double y2, EdgeType et)
        {
            IsoElementInfo e = new IsoElementInfo();
            e.startPoint = e.drawStartPoint = new Point(x1, y1);
            e.endPoint = e.drawEndPoint = new Point(x2, y2);
            e.length = e.drawLength = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            e.randTyp = et;
            return new List<IsoElementInfo> { e };
        }

        /// <summary>A hinged side piece of a loggia from y1 to y2 on the line x.</summary>
        private static IsoElementInfo Piece(double x, double y1, double y2, bool kurz)
        {
            IsoElementInfo e = Edge(x, y1, x, y2, EdgeType.gelenkig)[0];
            e.isKurzEle = kurz;
            return e;
        }
    }
}
