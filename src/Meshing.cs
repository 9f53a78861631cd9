/*
 * Builds a triangular plate mesh for a slab outline and writes it into an FE system. MeshPoly
 * collects the points (outline, columns, a staggered lattice) and inserts them one by one by
 * Bowyer-Watson into a super triangle. It then restores each outline segment by edge flips, marks
 * the triangles inside the outline and adds circumcentres to improve poor triangles. The fields
 * are shared working state that each MeshPoly call rebuilds, and the private helpers rely on it
 * being filled in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IsoDesign.Common.Ext;
using SharpFELib;
using VelleTo;

namespace IsoDesign
{
    /// <summary>
    /// Meshes a slab outline with plate triangles: constrained Delaunay triangulation of the outline points,
    /// the columns and a triangular lattice inside, refined where triangles are too large or too flat.
    /// </summary>
    public class Meshing
    {
        /// <summary>
        /// Working points: indices below outlineCount are the outline, followed by columns, lattice
        /// points, the three super triangle corners and refinement points; Inside, SegmentDistance
        /// and Encroaches read only the outline part.
        /// </summary>
        private List<Point> pts;
        private List<int[]> tris;               // vertex indices counter-clockwise, null when removed
        /// <summary>
        /// Parallel to tris; a new triangle takes the flag of the triangle its point fell into, and
        /// all flags are recomputed once the outline is recovered.
        /// </summary>
        private List<bool> inside;
        /// <summary>
        /// Each triangle registers its three counter-clockwise edges, so the neighbour across edge
        /// (a, b) is found under the key (b, a); a missing reverse key marks a hull edge.
        /// </summary>
        private Dictionary<(int, int), int> edgeOf;   // directed edge -> triangle
        /// <summary>
        /// Outline segments are stored in both directions, so the cavity search in InsertPoint
        /// stops at them from either side and refinement cannot reshape the boundary.
        /// </summary>
        private HashSet<(int, int)> fixedEdges;
        private int outlineCount;

        /// <summary>
        /// Adds the outline points as nodes 1..n in outline order (the outline is open: its last point is not
        /// the first again), the columns inside the outline as nodes, and plate elements with the material and
        /// profile added last. Element size: the longest outline segment. False when meshing fails.
        /// </summary>
        public bool MeshPoly(DoublePolygon outline, List<Point> columns, ref FESystem feSystem)
        {
            try
            {
                int n = outline.Count;
                if (n < 3 || feSystem.MaterialList.Count == 0 || feSystem.ProfileList.Count == 0) return false;
                pts = new List<Point>(outline);
                outlineCount = n;
                double h = 0;
                // h is the longest outline segment, the closing one included; it sets the lattice
                // spacing and the refinement size limit, e.g. a 6 m by 3 m rectangle gives h = 6.
                for (int i = 0; i < n; i++) h = Math.Max(h, pts[i].Distance(pts[(i + 1) % n]));
                if (h <= 0) return false;

                foreach (Point c in columns)
                    if (Inside(c) && pts.All(p => p.Distance(c) > 1e-6) && SegmentDistance(c) > 1e-4) pts.Add(c);
                // Indices n to fixedCount - 1 are the accepted columns, which the lattice keeps
                // clear of.
                int fixedCount = pts.Count;
                double minX = pts.Min(p => p.X), maxX = pts.Max(p => p.X), minY = pts.Min(p => p.Y), maxY = pts.Max(p => p.Y);
                // Rows are h·√3/2 apart and every even row is shifted by h/2, giving nearly
                // equilateral triangles; e.g. h = 1 gives rows 0.866 apart.
                double dy = h * Math.Sqrt(3) / 2;
                for (int j = 1; minY + j * dy < maxY; j++)
                    for (double x = minX + (j % 2 == 0 ? h / 2 : 0); x < maxX; x += h)
                    {
                        var q = new Point(x, minY + j * dy);
                        // Lattice points stay half an element away from outline segments and
                        // columns, which keeps slivers from forming next to fixed points.
                        if (Inside(q) && SegmentDistance(q) >= 0.5 * h && pts.Skip(n).Take(fixedCount - n).All(c => c.Distance(q) >= 0.5 * h)) pts.Add(q);
                    }

                // Delaunay triangulation inside a large super triangle (its corners are the last three points)
                double size = Math.Max(maxX - minX, maxY - minY), cx = (minX + maxX) / 2, cy = (minY + maxY) / 2;
                // s counts the real points; the corners s, s+1 and s+2 lie about 20 bounding sizes
                // out, counter-clockwise, so every real point falls inside the first triangle.
                int s = pts.Count;
                pts.Add(new Point(cx - 20 * size, cy - 10 * size));
                pts.Add(new Point(cx + 20 * size, cy - 10 * size));
                pts.Add(new Point(cx, cy + 20 * size));
                tris = new List<int[]>();
                inside = new List<bool>();
                edgeOf = new Dictionary<(int, int), int>();
                fixedEdges = new HashSet<(int, int)>();
                AddTri(s, s + 1, s + 2, false);
                for (int i = 0; i < s; i++)
                    if (!InsertPoint(i, -1)) return false;

                // Each outline segment, the closing one included, must become a mesh edge before
                // it is fixed; a segment that cannot be recovered makes meshing fail.
                for (int i = 0; i < n; i++)
                {
                    if (!Recover(i, (i + 1) % n)) return false;
                    fixedEdges.Add((i, (i + 1) % n));
                    fixedEdges.Add(((i + 1) % n, i));
                }
                // A triangle belongs to the slab only without super triangle corners and with its
                // centroid inside the outline, which also drops triangles in concave notches.
                for (int t = 0; t < tris.Count; t++)
                    if (tris[t] != null) inside[t] = tris[t].All(v => v < s) && Inside(Centroid(tris[t]));

                // refinement: circumcentres of large or flat triangles, where they fall inside and near no segment
                int cap = 4 * pts.Count + 500;
                for (int t = 0; t < tris.Count && cap > 0; t++)
                {
                    if (tris[t] == null || !inside[t]) continue;
                    Point a = pts[tris[t][0]], b = pts[tris[t][1]], c = pts[tris[t][2]];
                    double lMin = Math.Min(a.Distance(b), Math.Min(b.Distance(c), c.Distance(a)));
                    double lMax = Math.Max(a.Distance(b), Math.Max(b.Distance(c), c.Distance(a)));
                    Point cc = Circumcentre(a, b, c);
                    // Skipped when the longest side is at most 1.2 h and the circumradius at most
                    // 1.2 times the shortest side; e.g. sides 1, 1, 1 give radius 0.577, so
                    // lattice triangles stay.
                    if (lMax <= 1.2 * h && cc.Distance(a) <= 1.2 * lMin) continue;
                    if (!Inside(cc) || Encroaches(cc) || pts.Any(p => p.Distance(cc) < 1e-3 * h)) continue;
                    pts.Add(cc);
                    // The point is appended before insertion because InsertPoint works on indices;
                    // on failure it is removed again, and InsertPoint changes nothing when it
                    // refuses, so pts and the triangles stay in step.
                    int home = Locate(cc);
                    if (home < 0 || !inside[home] || !InsertPoint(pts.Count - 1, home)) pts.RemoveAt(pts.Count - 1);
                    else cap--;
                }

                // nodes: the outline first, then the other points that carry elements
                var used = new HashSet<int>(tris.Where((t, i) => t != null && inside[i]).SelectMany(t => t));
                // Meshing fails unless every outline point carries a slab element.
                if (Enumerable.Range(0, n).Any(i => !used.Contains(i))) return false;
                var node = new Dictionary<int, int>();
                // Nodes are added in pts order, so the outline points come first in outline order;
                // node maps pts indices to the numbers AddNode returns.
                for (int i = 0; i < pts.Count; i++)
                    if (used.Contains(i)) node[i] = feSystem.AddNode(pts[i].X, pts[i].Y, 0);
                // Passing the list counts makes each element refer to the material and profile
                // added last.
                int mat = feSystem.MaterialList.Count, prof = feSystem.ProfileList.Count;
                for (int t = 0; t < tris.Count; t++)
                    if (tris[t] != null && inside[t])
                        feSystem.AddElement2D("Plate", node[tris[t][0]], node[tris[t][1]], node[tris[t][2]], 0, mat, prof);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends a triangle and registers its directed edges; an existing entry for the same
        /// directed edge is overwritten, so callers remove old triangles first.
        /// </summary>
        private void AddTri(int a, int b, int c, bool isInside)
        {
            tris.Add(new[] { a, b, c });
            inside.Add(isInside);
            edgeOf[(a, b)] = edgeOf[(b, c)] = edgeOf[(c, a)] = tris.Count - 1;
        }

        /// <summary>
        /// Leaves a null slot instead of shrinking the list, so triangle indices held in edgeOf and
        /// by callers stay valid.
        /// </summary>
        private void RemoveTri(int t)
        {
            var v = tris[t];
            for (int k = 0; k < 3; k++) edgeOf.Remove((v[k], v[(k + 1) % 3]));
            tris[t] = null;
        }

        /// <summary>Bowyer-Watson step: the cavity grows from the triangle holding the point, never over a fixed edge.</summary>
        private bool InsertPoint(int p, int home)
        {
            if (home < 0) home = Locate(pts[p]);
            if (home < 0) return false;
            // New triangles inherit the slab flag of the triangle that holds the point.
            bool isInside = inside[home];
            var cavity = new HashSet<int> { home };
            var stack = new Stack<int>(cavity);
            while (stack.Count > 0)
            {
                var v = tris[stack.Pop()];
                for (int k = 0; k < 3; k++)
                {
                    int a = v[k], b = v[(k + 1) % 3];
                    // The search does not cross fixed or hull edges or revisit cavity triangles; a
                    // neighbour joins when the point lies strictly inside its circumcircle, and
                    // the 1e-12 factor keeps cocircular points out.
                    if (fixedEdges.Contains((a, b)) || !edgeOf.TryGetValue((b, a), out int nb) || cavity.Contains(nb)) continue;
                    var w = tris[nb];
                    Point cc = Circumcentre(pts[w[0]], pts[w[1]], pts[w[2]]);
                    if (cc.Distance(pts[p]) < cc.Distance(pts[w[0]]) * (1 - 1e-12)) { cavity.Add(nb); stack.Push(nb); }
                }
            }
            // The rim consists of the cavity edges whose reverse does not belong to a cavity
            // triangle; each rim edge forms one new triangle with the point.
            var rim = new List<(int, int)>();
            foreach (int t in cavity)
                for (int k = 0; k < 3; k++)
                {
                    int a = tris[t][k], b = tris[t][(k + 1) % 3];
                    if (!edgeOf.TryGetValue((b, a), out int nb) || !cavity.Contains(nb)) rim.Add((a, b));
                }
            // Unless the point lies strictly left of every rim edge, some new triangle would be
            // clockwise or flat, so the insertion is refused before anything changes.
            if (rim.Any(e => Cross(pts[e.Item1], pts[e.Item2], pts[p]) <= 0)) return false;
            foreach (int t in cavity) RemoveTri(t);
            foreach (var e in rim) AddTri(e.Item1, e.Item2, p, isInside);
            return true;
        }

        /// <summary>Makes a-b an edge by flipping the edges that cross it.</summary>
        private bool Recover(int a, int b)
        {
            // Each round rescans all edges for one that crosses a-b, flips it and tests again;
            // guard caps this at 10000 flips.
            for (int guard = 0; guard < 10000; guard++)
            {
                if (edgeOf.ContainsKey((a, b)) || edgeOf.ContainsKey((b, a))) return true;
                bool flipped = false;
                foreach (var e in edgeOf.Keys.ToList())
                {
                    int u = e.Item1, v = e.Item2;
                    // Edges sharing an end with a-b cannot cross it properly, and a crossing edge
                    // without a triangle on its reverse side lies on the hull and cannot be
                    // flipped.
                    if (u == a || u == b || v == a || v == b || !Crosses(pts[u], pts[v], pts[a], pts[b])) continue;
                    if (!edgeOf.TryGetValue((v, u), out int t2)) continue;
                    int t1 = edgeOf[(u, v)];
                    int p = tris[t1].First(x => x != u && x != v), q = tris[t2].First(x => x != u && x != v);
                    // The flip is made only when the diagonals p-q and u-v cross, that is when the
                    // quadrilateral is convex; otherwise the next crossing edge is tried.
                    if (!Crosses(pts[p], pts[q], pts[u], pts[v])) continue;
                    RemoveTri(t1);
                    RemoveTri(t2);
                    // Both new triangles are marked outside here, since the slab flags are
                    // recomputed after all segments are recovered.
                    AddTri(u, q, p, false);
                    AddTri(q, v, p, false);
                    flipped = true;
                    break;
                }
                if (!flipped) return false;
            }
            return false;
        }

        /// <summary>
        /// Linear search for the first triangle with p on or left of all three edges; a point on a
        /// shared edge goes to the lower index, and -1 means no triangle holds it.
        /// </summary>
        private int Locate(Point p)
        {
            for (int t = 0; t < tris.Count; t++)
            {
                var v = tris[t];
                if (v != null && Cross(pts[v[0]], pts[v[1]], p) >= 0 && Cross(pts[v[1]], pts[v[2]], p) >= 0 && Cross(pts[v[2]], pts[v[0]], p) >= 0)
                    return t;
            }
            return -1;
        }

        private bool Inside(Point p)
        {
            bool r = false;
            // Even-odd test counting outline segments crossed by a ray from p towards +x; the
            // straddle check excludes horizontal segments, so the division never has a zero
            // denominator.
            for (int i = 0, j = outlineCount - 1; i < outlineCount; j = i++)
                if ((pts[i].Y > p.Y) != (pts[j].Y > p.Y) && p.X < (pts[j].X - pts[i].X) * (p.Y - pts[i].Y) / (pts[j].Y - pts[i].Y) + pts[i].X)
                    r = !r;
            return r;
        }

        private double SegmentDistance(Point p)
        {
            double d = double.MaxValue;
            for (int i = 0; i < outlineCount; i++)
            {
                Point a = pts[i], b = pts[(i + 1) % outlineCount];
                double l2 = (b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y);
                // Projects p onto the segment and clamps the parameter to 0..1, so beyond the ends
                // the end point is measured; a zero-length segment measures to its start.
                double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * (b.X - a.X) + (p.Y - a.Y) * (b.Y - a.Y)) / l2));
                d = Math.Min(d, p.Distance(new Point(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y))));
            }
            return d;
        }

        /// <summary>True when p lies in the diametral circle of an outline segment.</summary>
        private bool Encroaches(Point p)
        {
            for (int i = 0; i < outlineCount; i++)
            {
                Point a = pts[i], b = pts[(i + 1) % outlineCount];
                // E.g. for a segment from (0,0) to (2,0), any point closer than 1 to (1,0)
                // encroaches.
                if (p.Distance(new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2)) < a.Distance(b) / 2) return true;
            }
            return false;
        }

        private Point Centroid(int[] t)
        {
            return new Point((pts[t[0]].X + pts[t[1]].X + pts[t[2]].X) / 3, (pts[t[0]].Y + pts[t[1]].Y + pts[t[2]].Y) / 3);
        }

        private static Point Circumcentre(Point a, Point b, Point c)
        {
            // d equals twice Cross(a, b, c), so it is zero for collinear points.
            double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
            double a2 = a.X * a.X + a.Y * a.Y, b2 = b.X * b.X + b.Y * b.Y, c2 = c.X * c.X + c.Y * c.Y;
            return new Point((a2 * (b.Y - c.Y) + b2 * (c.Y - a.Y) + c2 * (a.Y - b.Y)) / d, (a2 * (c.X - b.X) + b2 * (a.X - c.X) + c2 * (b.X - a.X)) / d);
        }

        private static double Cross(Point a, Point b, Point p)
        {
            // Twice the signed area of a, b, p: positive when p lies left of a→b, e.g. a = (0,0),
            // b = (1,0), p = (0,1) gives 1.
            return (b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X);
        }

        /// <summary>Proper crossing of the open segments p-q and a-b.</summary>
        private static bool Crosses(Point p, Point q, Point a, Point b)
        {
            // Both products negative means each segment's ends lie strictly on opposite sides of
            // the other; touching or collinear segments give zero and do not count.
            return Cross(a, b, p) * Cross(a, b, q) < 0 && Cross(p, q, a) * Cross(p, q, b) < 0;
        }
    }
}
