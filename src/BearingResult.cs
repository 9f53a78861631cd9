using System.Collections.Generic;

namespace IsoDesign
{
    /// <summary>
    /// Spring forces of one element for one load case: one entry per bearing node, and the cutted
    /// values per length between neighbouring nodes, with their extremes.
    /// </summary>
    public class BearingResult
    {
        public List<double> forces = new List<double>();
        public List<double> momentX = new List<double>();
        public List<double> momentY = new List<double>();
        public List<double> cuttedForces = new List<double>();
        public List<double> cuttedMomentX = new List<double>();
        public List<double> cuttedMomentY = new List<double>();
        public double minForce;
        public double maxForce;
        public double minMomentX;
        public double maxMomentX;
        public double minMomentY;
        public double maxMomentY;
    }
}
