/*
 * Euclidean distance between two points: the square root of the summed squared coordinate
 * differences.
 */
using System;
using System.Windows;

namespace IsoDesign.Common.Ext
{
    public static class PointExtensions
    {
        public static double Distance(this Point p1, Point p2)
        {
            return Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }
    }
}
