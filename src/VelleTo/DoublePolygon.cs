/*
 * A polygon stored as an ordered list of WPF points, where the last point implicitly connects back
 * to the first. It offers shoelace-style area sums and lookups of a vertex index by coordinates.
 * The area methods wrap indices with modulo, so no closing point has to be stored. The lookup
 * methods scan the vertices in list order and return the first match, or -1 if none matches.
 */
using System.Collections.Generic;
using System.Drawing;
using System;
using System.Windows;

namespace VelleTo
{
    public class DoublePolygon : List<System.Windows.Point>
    {
        public DoublePolygon()
        {
        }
        public DoublePolygon(int capacity) : base(capacity)
        {
        }
        public DoublePolygon(List<System.Windows.Point> pointList) : base(pointList)
        {            
        }

        public double Area()
        {
            double area = 0;

            // Each edge from point i to the next point, wrapping to point 0 through the modulo,
            // adds (xi - xnext)(yi + ynext)/2. For the square (0,0),(1,0),(1,1),(0,1), only the
            // edge (1,1)->(0,1) contributes, giving (1)(2)/2 = 1. Empty or single-point lists give
            // 0.
            for (int i = 0; i < this.Count; i++)
                area += (this[i].X - this[(i + 1) % this.Count].X) * (this[i].Y + this[(i + 1) % this.Count].Y) / 2;

            area = Math.Abs(area);
            return (area);
        }

        /// <summary>
        /// Same sum as Area but without the absolute value, so the sign shows vertex order. The
        /// counterclockwise square above, with Y pointing up, gives +1, and the reversed order
        /// gives -1.
        /// </summary>
        public double signedArea()
        {
            double area = 0;

            for (int i = 0; i < this.Count; i++)
                area += (this[i].X - this[(i + 1) % this.Count].X) * (this[i].Y + this[(i + 1) % this.Count].Y) / 2;

            return (area);
        }

        /// <summary>
        /// The comparison is exact, so a coordinate that differs by any rounding error is not
        /// found.
        /// </summary>
        public int FindNode(double x, double y)     // returns the index of a point if the coordinates are identical
        {
            try
            { 
                int index = -1;

                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].X == x)
                        if (this[i].Y == y)
                            return (i);
                }

                return (index);
            }
            catch(Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// The comparison is strict, so a tolerance of zero or less never matches. A point within
        /// tolerance of several vertices returns the lowest of their indices.
        /// </summary>
        public int FindNode(double x, double y, double tolerance)   //returns the index of a point if the coordinates are identical until +- tolerance 
        {
            try
            {
                int index = -1;

                for (int i = 0; i < this.Count; i++)
                {
                    if (Math.Abs(this[i].X - x) < tolerance)
                        if (Math.Abs(this[i].Y - y) < tolerance)
                            return (i);
                }

                return (index);
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Same tolerance search as above, taking the coordinates from a point.
        /// </summary>
        public int FindNode(System.Windows.Point p, double tolerance)
        {
            try
            {
                int index = -1;

                for (int i = 0; i < this.Count; i++)
                {
                    if (Math.Abs(this[i].X - p.X) < tolerance)
                        if (Math.Abs(this[i].Y - p.Y) < tolerance)
                            return (i);
                }

                return (index);
            }
            catch (Exception ex)
            {
                return -1;
            }

        }
    }
}
