/*
 * Compile-time constants give a new position its starting values: unit scale factors with matching
 * labels, balcony type and loads, three line sets, four numbered geometry sets, support and column
 * flags, further geometry values, a code index, factors, spring values and concrete choices.
 * Because they are const, each value is copied into any code that reads it when that code is
 * compiled, so a change needs its users rebuilt.
 */
namespace IsoDesign.Data
{
    public static class DefaultValues
    {
        public const string PosName = "Position 1";
        public const int AnzPos = 1;
        public const string PosComment = "";
        /// <summary>
        /// These are factors from metres: a metre value times the factor gives that unit, so 0.18
        /// times cm (1E2) is 18.
        /// </summary>
        public const double m = 1;
        public const double cm = 1E2;
        public const double mm = 1E3;
        /// <summary>
        /// Each unit value equals the factor of the label after it, so heights default to cm with
        /// factor 1E2 while lengths stay in m.
        /// </summary>
        public const double LaengenEinheitWert = 1;
        public const string LaengenEinheitText = "m";
        public const double UnterLaengenEinheitWert = 1;
        public const string UnterLaengenEinheitText = "m";
        public const double HoehenEinheitWert = 1E2;
        public const string HoehenEinheitText = "cm";
        public const int BalkonTyp = 0;
        public const int gBalkonCombo = 0;
        public const double gBalkon = 4.5;
        public const double gDelta = 1.5;
        public const double qBalkon = 4.0;
        /// <summary>
        /// All three line sets start at 0,0 with length 1 and zero g and q.
        /// </summary>
        public const double Line1x = 0;
        public const double Line1y = 0;
        public const double Line1L = 1;
        public const double Line1g = 0;
        public const double Line1q = 0;
        public const double Line2x = 0;
        public const double Line2y = 0;
        public const double Line2L = 1;
        public const double Line2g = 0;
        public const double Line2q = 0;
        public const double Line3x = 0;
        public const double Line3y = 0;
        public const double Line3L = 1;
        public const double Line3g =0;
        public const double Line3q = 0;
        public const double gBruestung = 1.5;
        public const double qHolm = 0.5;
        public const double hBalkon = 0.18;
        public const double Versatz = 0;
        /// <summary>
        /// Sets 2 to 4 add Kragarm values, and set 3 has both of them at zero.
        /// </summary>
        public const double LaengeX1 = 3.5;
        public const double LaengeY1 = 1.5;
        public const double LaengeX2 = 3;
        public const double LaengeY2 = 1.5;
        public const double KragarmY2 = 0.3;
        public const double LaengeX3 = 1.5;
        public const double LaengeY3 = 1.5;
        public const double KragarmX3 = 0;
        public const double KragarmY3 = 0;
        public const double LaengeX4 = 3;
        public const double LaengeY4 = 1.5;
        public const double KragarmX4 = 1.3;
        public const double KragarmY4 = 1.3;
        public const int anzNodes = 4;
        public const double FreieLl = 0;
        public const double FreieLr = 0;
        public const int AnschlussTyp = 0;
        public const int IsoTyp = 0;
        public const bool KontLager = true;
        public const bool Stuetzen = false;
        public const int Brandschutz = 0;
        public const bool MRd = true;
        public const bool Col1Lever = false;
        public const bool Col2Lever = false;
        public const bool Col3Lever = false;
        public const bool Col4Lever = false;
        public const bool Col1Loggia = false;
        public const bool Col2Loggia = false;
        public const bool Col3Loggia = false;
        public const bool Col4Loggia = false;
        public const bool ColInner = false;
        public const bool ColxOuter = false;
        public const bool ColxmOuter = false;
        public const bool ColxyOuter = false;
        public const bool ColymOuter = false;
        public const bool ColyOuter = false;
        public const double ColDiameter = 0.1;
        public const double ColDistancex = 0.15;
        public const double ColDistancey = 0.15;
        public const double HDecke = 0.24;
        public const double HWand = 0.24;
        public const double dIso = 0.08;
        public const double HWDVS = 0.16;
        public const bool Umlaufend = true;
        /// <summary>
        /// This is stored as an int; cast to Code or DesignCode, 0 is the first member, German or
        /// de.
        /// </summary>
        public const int Code = 0;
        public const double GammaG = 1.35;
        public const double GammaQ = 1.5;
        public const double Psi2 = 0.3;
        public const double Feder_m = 10000;
        public const double Feder_tz = 250000;
        /// <summary>
        /// Cast to Beton, 0 is C20 and 1 is C25, so the two start on different grades.
        /// </summary>
        public const int BetonBalkon = 0;
        public const int BetonDecke = 1;
        /// <summary>
        /// Unlike the other enum-like defaults, this one is typed as the Betondeckung enum and
        /// picks cv35, its second member.
        /// </summary>
        public const Betondeckung Betondeckung = IsoDesign.Data.Betondeckung.cv35;
    }
}
