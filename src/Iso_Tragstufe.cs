/*
 * Holds one candidate level of an element: its label, row and column indices, resistances,
 * utilisation ratios and flags. FillQuerkraftTragstufenList creates and fills these, and the
 * element's tragstufenList holds them for display and selection. The default constructor leaves
 * numbers at 0, strings null and valid false.
 */
using SharpFELib;
namespace IsoDesign
{
    public class Iso_Tragstufe
    {
        public Iso_Tragstufe()
        {
            isVZE = false;
        }
        /// <summary>
        /// Copies each of the twelve properties from orig one by one; a null orig throws a
        /// NullReferenceException.
        /// </summary>
        public Iso_Tragstufe(Iso_Tragstufe orig)
        {
            Bezeichnung = orig.Bezeichnung;
            Tragstufe_M = orig.Tragstufe_M;
            Tragstufe_V = orig.Tragstufe_V;
            ProductName = orig.ProductName;
            mRd = orig.mRd;
            VRd_plus = orig.VRd_plus;
            VRd_minus = orig.VRd_minus;
            eta_M = orig.eta_M;
            eta_Vplus = orig.eta_Vplus;
            eta_Vminus = orig.eta_Vminus;
            valid = orig.valid;
            isVZE = orig.isVZE;
        }

        public string Bezeichnung { get; set; }
        /// <summary>
        /// Row index me in the grid built by AddIsoElement.
        /// </summary>
        public int Tragstufe_M { get; set; }
        /// <summary>
        /// Column index in that grid, including the offsets of the short and alternate blocks.
        /// </summary>
        public int Tragstufe_V { get; set; }
        public string ProductName { get; set; }
        public double mRd { get; set; }
        public double VRd_plus { get; set; }
        public double VRd_minus { get; set; }
        /// <summary>
        /// Demand divided by resistance; double.MaxValue when the resistance is 0 but the demand is
        /// not.
        /// </summary>
        public double eta_M { get; set; }
        public double eta_Vplus { get; set; }
        public double eta_Vminus { get; set; }
        /// <summary>
        /// Set to true for a level that passed every check, and for the filler entry.
        /// </summary>
        public bool valid { get; set; }
        public bool isVZE { get; set; }
    }
}
