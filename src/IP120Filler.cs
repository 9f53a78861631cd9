/*
 * Declares a filler with one moment and one shear class and no bar tables; it overrides only the
 * class counts, name, hatching and fire class.
 */
namespace IsoDesign
{
    /// <summary>
    /// ISOPRO 120 Füllstück ohne Bewehrung: eine Stufe, schraffiert gezeichnet
    /// </summary>
    public class IP120Filler : IsoTyp
    {
        public static readonly string[] MomentenTragstufe = { "IP120 Filler" };

        public override int Count_mt() => 1;
        public override int Count_qt() => 1;
        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        public override bool hatched() => true;
        /// <summary>
        /// Fire protection on gives FeuerW_Bez[3], off gives FeuerW_Bez[0]; Norm and both class
        /// indices are ignored.
        /// </summary>
        public override string Get_BrandschutzKlasse(bool brandschutz, int Norm, int MomentenTragstufe, int QuerkraftTragstufe)
            => brandschutz ? FeuerW_Bez[3] : FeuerW_Bez[0];
    }
}
