using System;
using System.Windows;
using IsoDesign.Common.Ext;
using VelleTo;

namespace IsoDesign
{
    public class PolygonHelper
    {
        public double distance(Point p1, Point p2)
        {
            return p1.Distance(p2);
        }

        /// <summary>
        /// Divides every segment longer than maxLength into equal parts (equalParts) or into parts of maxLength and
        /// a rest, in place. closed: the segment from the last point back to the first is divided too. A segment
        /// counts as longer when its length / maxLength, rounded to digits decimals, exceeds a whole number.
        /// </summary>
        public void dividePoly(DoublePolygon poly, bool closed, double maxLength, bool equalParts, int digits)
        {
            if (maxLength <= 0) return;
            int count = closed ? poly.Count : poly.Count - 1;
            for (int i = count - 1; i >= 0; i--)
            {
                Point a = poly[i], b = poly[(i + 1) % poly.Count];
                double len = distance(a, b);
                int parts = (int)Math.Ceiling(Math.Round(len / maxLength, digits));
                for (int k = parts - 1; k >= 1; k--)
                {
                    double t = equalParts ? (double)k / parts : k * maxLength / len;
                    poly.Insert(i + 1, new Point(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y)));
                }
            }
        }
    }
}
