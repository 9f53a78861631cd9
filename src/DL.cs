using System;

namespace IsoDesign
{
    /// <summary>
    /// Places of the compression bearings (Drucklager) along an element of length l in m. The
    /// bearing slots lie at a fixed pitch from the element start; an element uses as many as fit.
    /// </summary>
    public class DL
    {
        const double raster = 0.1;  // slot pitch in m (chosen)

        /// <summary>Slot centres in m from the element start, for elements up to 1 m.</summary>
        public static double[] Abstand = { 0.05, 0.15, 0.25, 0.35, 0.45, 0.55, 0.65, 0.75, 0.85, 0.95 };

        public int SpacesCount;

        public DL(double l)
        {
            SpacesCount = Math.Max(0, Math.Min(Abstand.Length, (int)Math.Floor(Math.Round(l / raster, 5))));
        }

        /// <summary>
        /// Bearing type in slot i when anzDL bearings are spread evenly over the slots: 0 none, 1 a
        /// bearing, 4 a bearing drawn as bars (the shear force types Q, QS, QZ, QSZ).
        /// </summary>
        public int GetDLTyp(int querTyp, int anzDL, int i, bool isQS, bool isQ, bool isQZ, bool isQSZ)
        {
            if (anzDL <= 0 || i < 0 || i >= SpacesCount)
                return 0;
            if ((i + 1) * anzDL / SpacesCount == i * anzDL / SpacesCount)
                return 0;
            if (isQS || isQ || isQZ || isQSZ)
                return 4;
            return 1;
        }
    }
}
