// Stand-in for the FE library SharpFELib: bending stiffness of the plate elements.
using System;

namespace SharpFELib
{
    /// <summary>
    /// Kirchhoff plate elements with the nodal dofs (w, rotX, rotY), rotX = -dw/dx, rotY = -dw/dy.
    /// Triangle: DKT (discrete Kirchhoff triangle); quad: mean of its two diagonal splits into DKTs.
    /// </summary>
    internal static class Plate
    {
        static readonly int[][] QuadSplits = { new[] { 0, 1, 2 }, new[] { 0, 2, 3 }, new[] { 0, 1, 3 }, new[] { 1, 2, 3 } };

        public static double[,] Stiffness(double[] x, double[] y, double E, double nu, double h)
        {
            if (x.Length == 3) return Triangle(x, y, E, nu, h);
            var k = new double[12, 12];
            foreach (var t in QuadSplits)
            {
                var kt = Triangle(new[] { x[t[0]], x[t[1]], x[t[2]] }, new[] { y[t[0]], y[t[1]], y[t[2]] }, E, nu, h);
                for (int a = 0; a < 9; a++)
                    for (int b = 0; b < 9; b++)
                        k[3 * t[a / 3] + a % 3, 3 * t[b / 3] + b % 3] += 0.5 * kt[a, b];
            }
            return k;
        }

        /// <summary>Share of a uniform area load per node (sums to the element area).</summary>
        public static double[] AreaShares(double[] x, double[] y)
        {
            var s = new double[x.Length];
            if (x.Length == 3)
            {
                double a = Area(x[0], y[0], x[1], y[1], x[2], y[2]) / 3;
                s[0] = s[1] = s[2] = a;
                return s;
            }
            foreach (var t in QuadSplits)
            {
                double a = Area(x[t[0]], y[t[0]], x[t[1]], y[t[1]], x[t[2]], y[t[2]]) / 6;
                foreach (int n in t) s[n] += a;
            }
            return s;
        }

        public static double Area(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            return Math.Abs((x2 - x1) * (y3 - y1) - (x3 - x1) * (y2 - y1)) / 2;
        }

        /// <summary>
        /// DKT after Batoz, Bathe and Ho (1980): rotations of the normal bx = Hx.u, by = Hy.u,
        /// curvatures (bx,x; by,y; bx,y + by,x), three-point Gauss rule (exact for this B).
        /// </summary>
        static double[,] Triangle(double[] x, double[] y, double E, double nu, double h)
        {
            double d0 = E * h * h * h / (12 * (1 - nu * nu));
            double[,] D = { { d0, nu * d0, 0 }, { nu * d0, d0, 0 }, { 0, 0, d0 * (1 - nu) / 2 } };
            // side s = 0, 1, 2 joins nodes (1,2), (2,0), (0,1): the midside functions N4, N5, N6
            double[] a = new double[3], b = new double[3], c = new double[3], d = new double[3], e = new double[3];
            for (int s = 0; s < 3; s++)
            {
                int i = (s + 1) % 3, j = (s + 2) % 3;
                double xij = x[i] - x[j], yij = y[i] - y[j], l2 = xij * xij + yij * yij;
                a[s] = -xij / l2;
                b[s] = 0.75 * xij * yij / l2;
                c[s] = (0.25 * xij * xij - 0.5 * yij * yij) / l2;
                d[s] = -yij / l2;
                e[s] = (0.25 * yij * yij - 0.5 * xij * xij) / l2;
            }
            double x31 = x[2] - x[0], x12 = x[0] - x[1], y31 = y[2] - y[0], y12 = y[0] - y[1];
            double twoA = x31 * y12 - x12 * y31;
            var kd = new double[9, 9];
            double[,] gauss = { { 1 / 6.0, 1 / 6.0 }, { 2 / 3.0, 1 / 6.0 }, { 1 / 6.0, 2 / 3.0 } };
            for (int g = 0; g < 3; g++)
            {
                var hxXi = H(gauss[g, 0], gauss[g, 1], 0, true, a, b, c, d, e);
                var hxEta = H(gauss[g, 0], gauss[g, 1], 1, true, a, b, c, d, e);
                var hyXi = H(gauss[g, 0], gauss[g, 1], 0, false, a, b, c, d, e);
                var hyEta = H(gauss[g, 0], gauss[g, 1], 1, false, a, b, c, d, e);
                var B = new double[3, 9];
                for (int k = 0; k < 9; k++)
                {
                    B[0, k] = (y31 * hxXi[k] + y12 * hxEta[k]) / twoA;
                    B[1, k] = (-x31 * hyXi[k] - x12 * hyEta[k]) / twoA;
                    B[2, k] = (-x31 * hxXi[k] - x12 * hxEta[k] + y31 * hyXi[k] + y12 * hyEta[k]) / twoA;
                }
                for (int p = 0; p < 9; p++)
                    for (int q = 0; q < 9; q++)
                    {
                        double sum = 0;
                        for (int r = 0; r < 3; r++)
                            for (int t = 0; t < 3; t++) sum += B[r, p] * D[r, t] * B[t, q];
                        kd[p, q] += Math.Abs(twoA) / 6 * sum;
                    }
            }
            // DKT dofs per node (w, thetaX = dw/dy, thetaY = -dw/dx) = (w, -rotY, rotX)
            int[] map = { 0, 2, 1 };
            double[] sign = { 1, 1, -1 };
            var k9 = new double[9, 9];
            for (int p = 0; p < 9; p++)
                for (int q = 0; q < 9; q++)
                    k9[p, q] = sign[p % 3] * sign[q % 3] * kd[p - p % 3 + map[p % 3], q - q % 3 + map[q % 3]];
            return k9;
        }

        /// <summary>Derivative of Hx (or Hy) by xi (dir 0) or eta (dir 1) at (xi, eta).</summary>
        static double[] H(double xi, double eta, int dir, bool hx, double[] a, double[] b, double[] c, double[] d, double[] e)
        {
            double[] L = { 1 - xi - eta, xi, eta };
            double[] dL = dir == 0 ? new double[] { -1, 1, 0 } : new double[] { -1, 0, 1 };
            var dN = new double[6];
            for (int n = 0; n < 3; n++)
            {
                dN[n] = (4 * L[n] - 1) * dL[n];
                int i = (n + 1) % 3, j = (n + 2) % 3;
                dN[3 + n] = 4 * (dL[i] * L[j] + L[i] * dL[j]);
            }
            var r = new double[9];
            for (int n = 0; n < 3; n++)
            {
                int p = (n + 2) % 3, q = (n + 1) % 3;
                double np = dN[3 + p], nq = dN[3 + q];
                double bx = b[p] * np + b[q] * nq;
                if (hx)
                {
                    r[3 * n] = 1.5 * (a[p] * np - a[q] * nq);
                    r[3 * n + 1] = bx;
                    r[3 * n + 2] = dN[n] - c[p] * np - c[q] * nq;
                }
                else
                {
                    r[3 * n] = 1.5 * (d[p] * np - d[q] * nq);
                    r[3 * n + 1] = -dN[n] + e[p] * np + e[q] * nq;
                    r[3 * n + 2] = -bx;
                }
            }
            return r;
        }
    }
}
