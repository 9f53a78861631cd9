// Stand-in for the FE library SharpFELib: a linear plate bending model (units MN and m).
using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;

namespace SharpFELib
{
    public enum LoadType { Load1D, Load2D, LineLoad }

    public enum SystemStatus { NotChecked, Ok, Error }

    /// <summary>
    /// Plate in the x-y plane with three dofs per node: w (z up), rotX = -dw/dx, rotY = -dw/dy.
    /// Numbers of nodes, elements, materials, profiles and load cases start at 1.
    /// </summary>
    public class FESystem
    {
        public class Node
        {
            public double X, Y, Z;
            public int NodeNumber;
            internal bool[] Free = { true, true, true, true, true, true };
            internal bool HasBearing;
        }

        public abstract class BaseElement
        {
            public int ElementNumber;
            public int MaterialNumber, ProfileNumber;
            public string Type;
            internal abstract int[] Nodes { get; }
        }

        /// <summary>Spring between Node1 (base) and Node2; stiffness of w, rotX, rotY = E x profile P1, P2, P3.</summary>
        public class Element1D : BaseElement
        {
            public int Node1Number, Node2Number;
            internal override int[] Nodes => new[] { Node1Number, Node2Number };
        }

        /// <summary>Plate triangle (Node4Number = 0) or quad; thickness = profile P1.</summary>
        public class Element2D : BaseElement
        {
            public int Node1Number, Node2Number, Node3Number, Node4Number;
            public int NodeCount() { return Node4Number > 0 ? 4 : 3; }
            internal override int[] Nodes => new[] { Node1Number, Node2Number, Node3Number, Node4Number }.Take(NodeCount()).ToArray();
        }

        public class Material { public string Name; public double E, Nu, Density, Alpha; }

        public class Profile { public string Name; public double P1, P2, P3, P4; }

        public class LoadCase
        {
            public int Id;
            public string Name;
            /// <summary>Nodal loads of all nodes (Fz, Mx, My per node), built by Calc_StaticLinear.</summary>
            public Vector<double> LoadVect_Complete = Vector<double>.Build.Dense(0);
            internal List<(LoadType type, int from, int to, double[] v)> Loads = new List<(LoadType, int, int, double[])>();
            internal Vector<double> Displacements;
        }

        public List<Node> NodeList = new List<Node>();
        public List<BaseElement> ElementList = new List<BaseElement>();
        public List<Material> MaterialList = new List<Material>();
        public List<Profile> ProfileList = new List<Profile>();
        public List<LoadCase> LoadcaseList = new List<LoadCase>();
        /// <summary>Node number -> index in NodeList.</summary>
        public Dictionary<int, int> NodeIndex = new Dictionary<int, int>();
        public SystemStatus Status = SystemStatus.NotChecked;

        Matrix<double> kFull;
        bool[] used;
        int[] freeDofs;
        MathNet.Numerics.LinearAlgebra.Factorization.Cholesky<double> factor;

        public int AddMaterial(string name, double E, double nu, double density, double alpha)
        {
            MaterialList.Add(new Material { Name = name, E = E, Nu = nu, Density = density, Alpha = alpha });
            return MaterialList.Count;
        }

        public int AddProfile(string name, double p1, double p2, double p3, double p4)
        {
            ProfileList.Add(new Profile { Name = name, P1 = p1, P2 = p2, P3 = p3, P4 = p4 });
            return ProfileList.Count;
        }

        /// <summary>Adds a node even where one already stands.</summary>
        public int AddNode(double x, double y, double z)
        {
            var n = new Node { X = x, Y = y, Z = z, NodeNumber = NodeList.Count + 1 };
            NodeIndex[n.NodeNumber] = NodeList.Count;
            NodeList.Add(n);
            return n.NodeNumber;
        }

        /// <summary>Number of the first node at (x, y, z), 0 when there is none.</summary>
        public int TryGetNode(double x, double y, double z)
        {
            var n = NodeList.FirstOrDefault(k => Math.Abs(k.X - x) < 1e-6 && Math.Abs(k.Y - y) < 1e-6 && Math.Abs(k.Z - z) < 1e-6);
            return n == null ? 0 : n.NodeNumber;
        }

        public int AddElement1D(string type, int node1, int node2, int material, int profile)
        {
            return Add(new Element1D { Type = type, Node1Number = node1, Node2Number = node2, MaterialNumber = material, ProfileNumber = profile });
        }

        public int AddElement2D(string type, int node1, int node2, int node3, int node4, int material, int profile)
        {
            return Add(new Element2D { Type = type, Node1Number = node1, Node2Number = node2, Node3Number = node3, Node4Number = node4, MaterialNumber = material, ProfileNumber = profile });
        }

        int Add(BaseElement e)
        {
            e.ElementNumber = ElementList.Count + 1;
            ElementList.Add(e);
            return e.ElementNumber;
        }

        /// <summary>Bearing flags per dof (ux, uy, uz, rx, ry, rz): false = fixed, true = free.</summary>
        public void AddBearing(int node, bool ux, bool uy, bool uz, bool rx, bool ry, bool rz)
        {
            var n = NodeList[NodeIndex[node]];
            n.Free = new[] { ux, uy, uz, rx, ry, rz };
            n.HasBearing = true;
        }

        /// <summary>As AddBearing, but only where the node exists and has no bearing yet.</summary>
        public bool TryAddBearing(int node, bool ux, bool uy, bool uz, bool rx, bool ry, bool rz)
        {
            if (!NodeIndex.ContainsKey(node) || NodeList[NodeIndex[node]].HasBearing) return false;
            AddBearing(node, ux, uy, uz, rx, ry, rz);
            return true;
        }

        public int AddLoadCase(string name)
        {
            LoadcaseList.Add(new LoadCase { Id = LoadcaseList.Count + 1, Name = name });
            return LoadcaseList.Count;
        }

        /// <summary>
        /// Load2D: elements from..to, area load v3 x density x thickness (v3 = multiple of the self-weight).
        /// Load1D: nodes from..to, force v3 and moments v4 (rotX), v5 (rotY).
        /// LineLoad: v3 per metre on the line from node "from" to node "to" (the plate below carries it).
        /// </summary>
        public void AddLoad(int loadcase, LoadType type, int from, int to, double v1, double v2, double v3, double v4, double v5, double v6)
        {
            LoadcaseList[loadcase - 1].Loads.Add((type, from, to, new[] { v1, v2, v3, v4, v5, v6 }));
        }

        /// <summary>Checks numbers of nodes, materials and profiles and that there is a bearing.</summary>
        public void Check()
        {
            bool ok = ElementList.Count > 0 && NodeList.Any(n => n.HasBearing);
            foreach (var e in ElementList)
            {
                ok &= e.MaterialNumber >= 1 && e.MaterialNumber <= MaterialList.Count && e.ProfileNumber >= 1 && e.ProfileNumber <= ProfileList.Count;
                ok &= e.Nodes.All(n => NodeIndex.ContainsKey(n)) && e.Nodes.Distinct().Count() == e.Nodes.Length;
                ok &= e is Element2D || e.Type == "Spring_TzRxRy";
            }
            Status = ok ? SystemStatus.Ok : SystemStatus.Error;
        }

        /// <summary>Assembles the stiffness and factorises it over the free dofs.</summary>
        public bool Init_StaticLinear()
        {
            try
            {
                int n = 3 * NodeList.Count;
                var entries = new Dictionary<(int, int), double>();
                used = new bool[NodeList.Count];
                foreach (var e in ElementList)
                {
                    var idx = e.Nodes.Select(k => NodeIndex[k]).ToArray();
                    foreach (int i in idx) used[i] = true;
                    var m = MaterialList[e.MaterialNumber - 1];
                    var p = ProfileList[e.ProfileNumber - 1];
                    double[,] k;
                    if (e is Element2D)
                        k = Plate.Stiffness(idx.Select(i => NodeList[i].X).ToArray(), idx.Select(i => NodeList[i].Y).ToArray(), m.E, m.Nu, p.P1);
                    else
                    {
                        k = new double[6, 6];
                        double[] s = { m.E * p.P1, m.E * p.P2, m.E * p.P3 };
                        for (int c = 0; c < 3; c++)
                        {
                            k[c, c] = k[c + 3, c + 3] = s[c];
                            k[c, c + 3] = k[c + 3, c] = -s[c];
                        }
                    }
                    for (int a = 0; a < k.GetLength(0); a++)
                        for (int b = 0; b < k.GetLength(1); b++)
                        {
                            var key = (3 * idx[a / 3] + a % 3, 3 * idx[b / 3] + b % 3);
                            entries.TryGetValue(key, out double old);
                            entries[key] = old + k[a, b];
                        }
                }
                kFull = Matrix<double>.Build.SparseOfIndexed(n, n, entries.Select(k => Tuple.Create(k.Key.Item1, k.Key.Item2, k.Value)));
                // (uz, rx, ry) of the bearing flags; nodes of no element have no dofs
                freeDofs = Enumerable.Range(0, n).Where(d => used[d / 3] && NodeList[d / 3].Free[2 + d % 3] && kFull[d, d] > 0).ToArray();
                if (freeDofs.Length == 0) return false;
                var pos = new int[n];
                for (int i = 0; i < freeDofs.Length; i++) pos[freeDofs[i]] = i + 1;
                var kff = Matrix<double>.Build.Dense(freeDofs.Length, freeDofs.Length);
                foreach (var k in entries)
                    if (pos[k.Key.Item1] > 0 && pos[k.Key.Item2] > 0) kff[pos[k.Key.Item1] - 1, pos[k.Key.Item2] - 1] = k.Value;
                factor = kff.Cholesky();
                return true;
            }
            catch (Exception)
            {
                factor = null;
                return false;
            }
        }

        /// <summary>Builds the load vectors of all load cases and solves them.</summary>
        public bool Calc_StaticLinear()
        {
            if (factor == null) return false;
            try
            {
                foreach (var lc in LoadcaseList)
                {
                    lc.LoadVect_Complete = LoadVector(lc);
                    var u = factor.Solve(Vector<double>.Build.Dense(freeDofs.Length, i => lc.LoadVect_Complete[freeDofs[i]]));
                    if (u.Any(v => double.IsNaN(v) || double.IsInfinity(v))) return false;
                    lc.Displacements = Vector<double>.Build.Dense(3 * NodeList.Count);
                    for (int i = 0; i < freeDofs.Length; i++) lc.Displacements[freeDofs[i]] = u[i];
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>[w, rotX, rotY] of a node, null where the node has no dofs or nothing was solved.</summary>
        public List<double> GetLinearStaticResult(int node, int loadcase)
        {
            var u = Solved(node, loadcase);
            if (u == null || !used[NodeIndex[node]]) return null;
            int i = 3 * NodeIndex[node];
            return new List<double> { u[i], u[i + 1], u[i + 2] };
        }

        /// <summary>Reaction [Fz, Mx, My] of the bearing at a node (for a spring base: the spring force on the slab).</summary>
        public List<double> GetLinearStaticForces(int node, int loadcase)
        {
            var u = Solved(node, loadcase);
            if (u == null) return null;
            int i = 3 * NodeIndex[node];
            var f = LoadcaseList[loadcase - 1].LoadVect_Complete;
            return Enumerable.Range(i, 3).Select(d => kFull.Row(d) * u - f[d]).ToList();
        }

        Vector<double> Solved(int node, int loadcase)
        {
            if (loadcase < 1 || loadcase > LoadcaseList.Count || !NodeIndex.ContainsKey(node)) return null;
            return LoadcaseList[loadcase - 1].Displacements;
        }

        Vector<double> LoadVector(LoadCase lc)
        {
            var f = Vector<double>.Build.Dense(3 * NodeList.Count);
            foreach (var (type, from, to, v) in lc.Loads)
            {
                if (type == LoadType.Load1D)
                {
                    for (int n = from; n <= to; n++)
                        for (int c = 0; c < 3; c++) f[3 * NodeIndex[n] + c] += v[2 + c];
                }
                else if (type == LoadType.Load2D)
                {
                    foreach (var e in ElementList.OfType<Element2D>().Where(k => k.ElementNumber >= from && k.ElementNumber <= to))
                    {
                        var idx = e.Nodes.Select(k => NodeIndex[k]).ToArray();
                        double q = v[2] * MaterialList[e.MaterialNumber - 1].Density * ProfileList[e.ProfileNumber - 1].P1;
                        var share = Plate.AreaShares(idx.Select(i => NodeList[i].X).ToArray(), idx.Select(i => NodeList[i].Y).ToArray());
                        for (int a = 0; a < idx.Length; a++) f[3 * idx[a]] += q * share[a];
                    }
                }
                else
                {
                    // the line is cut into short pieces; each piece's force goes to the corners
                    // of the plate triangle under its middle, by the linear weights there
                    Node p = NodeList[NodeIndex[from]], r = NodeList[NodeIndex[to]];
                    double len = Math.Sqrt((r.X - p.X) * (r.X - p.X) + (r.Y - p.Y) * (r.Y - p.Y));
                    int pieces = Math.Max(1, (int)Math.Ceiling(len / 0.01));
                    for (int s = 0; s < pieces; s++)
                    {
                        double t = (s + 0.5) / pieces;
                        LoadPoint(f, p.X + t * (r.X - p.X), p.Y + t * (r.Y - p.Y), v[2] * len / pieces);
                    }
                }
            }
            return f;
        }

        void LoadPoint(Vector<double> f, double x, double y, double force)
        {
            foreach (var e in ElementList.OfType<Element2D>())
            {
                var idx = e.Nodes.Select(k => NodeIndex[k]).ToArray();
                var tris = idx.Length == 3 ? new[] { idx } : new[] { new[] { idx[0], idx[1], idx[2] }, new[] { idx[0], idx[2], idx[3] } };
                foreach (var t in tris)
                {
                    Node a = NodeList[t[0]], b = NodeList[t[1]], c = NodeList[t[2]];
                    double det = (b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y);
                    if (det == 0) continue;
                    double l2 = ((x - a.X) * (c.Y - a.Y) - (c.X - a.X) * (y - a.Y)) / det;
                    double l3 = ((b.X - a.X) * (y - a.Y) - (x - a.X) * (b.Y - a.Y)) / det;
                    double l1 = 1 - l2 - l3, eps = -1e-9;
                    if (l1 < eps || l2 < eps || l3 < eps) continue;
                    f[3 * t[0]] += force * l1;
                    f[3 * t[1]] += force * l2;
                    f[3 * t[2]] += force * l3;
                    return;
                }
            }
        }
    }
}
