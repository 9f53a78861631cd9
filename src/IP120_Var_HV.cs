namespace IsoDesign
{
    /// <summary>
    /// F120-AB-Brandschutzbauteil Var. 2020 HORI
    /// </summary>
    internal class IP120_Var_HV : IP120_Var_WO
    {
        /// <summary>
        /// Entries are keyed by bar diameter index; zero marks diameters without a value.
        /// </summary>
        public static readonly double[] Lbd_ZStab_Decke = new double[]          { 0, 708, 819, 940, 0 };
        public static readonly double[] Min_hWand       = new double[]          { 0.175, 0.20, 0.20, 0.22 };

        /// <summary>
        /// Indexed by moment class directly; only four classes are covered, so index 4 or higher
        /// throws.
        /// </summary>
        public override double Get_MinhWand(int MomentenTragstufe)
        {
            // Rückgabe der möglichen H Mindestdicke
            return Min_hWand[MomentenTragstufe];
        }

        public override double Get_Lbd_ZStab_Decke(int MomentenTragstufe)
        {
            // Verankerungslänge Decke aus der eigenen Tabelle, nach Stabdurchmesser
            return Lbd_ZStab_Decke[D_ZStab[MomentenTragstufe]];
        }
    }
}
