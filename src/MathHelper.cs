/*
 * Computes the centroid of a WPF polygon's point list, falling back to the plain mean when the
 * outline encloses no area.
 */
using System;
using System.Windows;
using System.Windows.Shapes;

namespace IsoDesign
{
    public class MathHelper
    {
        /// <summary>Area centroid of the polygon's points (the mean of the points if it has no area).</summary>
        public Point FindCentroid(Polygon polygon)
        {
            var p = polygon.Points;
            double a = 0, x = 0, y = 0;
            // Shoelace sums: a collects twice the signed area, and x and y collect the first
            // moments; e.g. the unit square (0,0),(1,0),(1,1),(0,1) gives a = 2 and x = 3.
            for (int i = 0; i < p.Count; i++)
            {
                Point p1 = p[i], p2 = p[(i + 1) % p.Count];
                double c = p1.X * p2.Y - p2.X * p1.Y;
                a += c;
                x += (p1.X + p2.X) * c;
                y += (p1.Y + p2.Y) * c;
            }
            if (Math.Abs(a) < 1e-12)
            {
                x = y = 0;
                for (int i = 0; i < p.Count; i++) { x += p[i].X; y += p[i].Y; }
                return new Point(x / p.Count, y / p.Count);
            }
            // Dividing by 3a, which is six times the area, gives the centroid; for the unit square
            // that is 3 / 6 = 0.5 on each axis.
            return new Point(x / (3 * a), y / (3 * a));
        }
    }
}
