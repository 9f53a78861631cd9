/*
 * A closed polygon stored as PointF vertices, with area sums, a test for self-crossing edges,
 * edge-crossing tests against another polygon, point location by ray casting, and a containment
 * test built from those. isSimple and overlaps temporarily append a copy of the first vertex so
 * the closing edge is tested too, and they remove it before returning. Edge tests count only
 * proper crossings, so touching or collinear edges never count as intersecting.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System;
using System.Windows;

namespace VelleTo
{
    public class FloatPolygon : List<PointF>
    {
        public FloatPolygon()
        {
        }
        public FloatPolygon(int capacity) : base(capacity)
        {
        }
        public FloatPolygon(List<PointF> pointList) : base(pointList)
        {            
        }

        public double Area()
        {
            double area = 0;

            for (int i = 0; i < this.Count; i++)
                area += (this[i].X - this[(i + 1) % this.Count].X) * (this[i].Y + this[(i + 1) % this.Count].Y) / 2;

            area = Math.Abs(area);
            return (area);
        }
        public double signedArea()
        {
            double area = 0;

            for (int i = 0; i < this.Count; i++)
                area += (this[i].X - this[(i + 1) % this.Count].X) * (this[i].Y + this[(i + 1) % this.Count].Y) / 2;

            return (area);
        }

        /// <summary>
        /// Translates the edges so that one endpoint sits at the origin, then uses 2D cross
        /// products to check that each edge's endpoints lie strictly on opposite sides of the other
        /// edge's line. For (0,0)-(2,2) against (0,2)-(2,0), the first test gives 4 and -4, which
        /// have opposite signs, so the second test runs and the result is true. A zero cross
        /// product, as from a shared endpoint or collinear edges, yields false.
        /// </summary>
        private bool edgesIntersect(PointF e1start, PointF e1end, PointF e2start, PointF e2end)
        {
            SizeF sub = new SizeF(e2start);
            PointF e21 = PointF.Subtract(e2end, sub);
            PointF e11 = PointF.Subtract(e1start, sub);
            PointF e12 = PointF.Subtract(e1end, sub);

            float f11 = e11.X * e21.Y - e11.Y * e21.X;
            float f12 = e12.X * e21.Y - e12.Y * e21.X;

            if ((f11 < 0 && f12 > 0) || (f11 > 0 && f12 < 0))
            {
                sub = new SizeF(e1start);
                PointF e12n = PointF.Subtract(e1end, sub);
                e11 = PointF.Subtract(e2start, sub);
                e12 = PointF.Subtract(e2end, sub);
                f11 = e12n.X * e11.Y - e12n.Y * e11.X;
                f12 = e12n.X * e12.Y - e12n.Y * e12.X;
                if ((f11 < 0 && f12 > 0) || (f11 > 0 && f12 < 0))
                    return (true);
            }

            return (false);
        }
        public bool isSimple()
        {
            bool isSimple = true;

            // An empty polygon counts as simple and returns before vertex 0 is read for the
            // closing copy.
            if (this.Count == 0)
                return true;

            this.Add(new PointF(this[0].X, this[0].Y));

            for (int i = 0; i < this.Count - 1; i++)
            {
                // j starts at i + 2 to skip the edge that shares vertex i+1. The first and last
                // edges still meet at vertex 0, but their zero cross product keeps that contact
                // from counting.
                for (int j = i + 2; j < this.Count - 1; j++)
                {
                    if (edgesIntersect(this[i], this[i + 1], this[j], this[j + 1]))
                    {
                        isSimple = false;
                        break;
                    }
                }
                if (isSimple == false)
                    break;
            }

            this.RemoveAt(this.Count - 1);
            return isSimple;
        }
        /// <summary>
        /// Returns true only when some edge of this polygon properly crosses some edge of other. A
        /// polygon lying wholly inside the other, or only touching it, gives false. Both lists are
        /// modified and then restored within the call.
        /// </summary>
        public bool overlaps(FloatPolygon other)
        {
            bool ovlaps = false;

            if (this.Count == 0 || other.Count == 0)
                return (false);

            this.Add(new PointF(this[0].X, this[0].Y));
            other.Add(new PointF(other[0].X, other[0].Y));

            for (int i = 0; i < this.Count - 1; i++)
            {
                for (int j = 0; j < other.Count - 1; j++)
                {
                    if (edgesIntersect(this[i], this[i + 1], other[j], other[j + 1]))
                    {
                        ovlaps = true;
                        break;
                    }
                }
                if (ovlaps == true)
                    break;
            }

            this.RemoveAt(this.Count - 1);
            other.RemoveAt(other.Count - 1);
            return ovlaps;
        }

        public enum Point2PolyRelation { inside, onBorder, outside };
        /// <summary>
        /// Walks each edge from vertex j to vertex i, with j trailing i and starting at the last
        /// vertex so that the closing edge is included. An empty polygon yields outside.
        /// </summary>
        public Point2PolyRelation whereIs(PointF p)
        {
            Point2PolyRelation result = Point2PolyRelation.outside;

            for (int i = 0, j = this.Count - 1; i < this.Count; j = i++)
            {
                // A point inside the edge's bounding box whose cross product with the edge rounds
                // to zero at six decimals lies on that edge, which ends the walk with onBorder.
                if (((p.X >= this[i].X && p.X <= this[j].X) || (p.X <= this[i].X && p.X >= this[j].X)) && 
                    ((p.Y >= this[i].Y && p.Y <= this[j].Y) || (p.Y <= this[i].Y && p.Y >= this[j].Y)))
                if (0 == Math.Round( ((this[i].X - this[j].X) * (p.Y - this[j].Y) - (p.X - this[j].X) * (this[i].Y - this[j].Y)), 6))
                    {
                        result = Point2PolyRelation.onBorder;
                        break;
                    }

                // Even-odd rule: a ray from the point toward positive X toggles the result at each
                // edge it crosses. The half-open Y test counts a shared vertex once and excludes
                // horizontal edges, so the division never meets equal Y values. For the unit
                // square and point (0.5,0.5), only the edge at x=1 is crossed, giving inside.
                if ((((this[i].Y <= p.Y) && (p.Y < this[j].Y)) || ((this[j].Y <= p.Y) && (p.Y < this[i].Y))) &&
                  (p.X < (this[j].X - this[i].X) * (p.Y - this[i].Y) / (this[j].Y - this[i].Y) + this[i].X))
                    if (Point2PolyRelation.outside == result)
                        result = Point2PolyRelation.inside;
                    else if (Point2PolyRelation.inside == result)
                        result = Point2PolyRelation.outside;
                }

            return (result);
        }

        /// <summary>
        /// True only when other has at least three vertices, no edges cross, every vertex of other
        /// is strictly inside this polygon, and every vertex of this polygon is outside other. A
        /// vertex lying on either border makes the result false.
        /// </summary>
        public bool includes(FloatPolygon other)
        {
            if (other.Count < 3)
                return (false);

            bool result = true;

            result &= !this.overlaps(other);

            if (result == true)
            { 
                foreach (PointF p in other)
                {
                    result &= (this.whereIs(p) == FloatPolygon.Point2PolyRelation.inside);
                }

                if (result == true)
                {
                    foreach (PointF p in this)
                    {
                        result &= (FloatPolygon.Point2PolyRelation.outside == other.whereIs(p));
                    }
                }
            }

            return (result);
        }
    }
}
