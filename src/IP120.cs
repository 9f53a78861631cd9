namespace IsoDesign
{
    using System;
    using System.Linq;

    /// <summary>
    /// ISOPRO 120 (F120-Brandschutzbauteil): Zugstäbe auf 16 Stabplätzen je Meter, Druck über Drucklager
    /// </summary>
    public class IP120 : IsoTyp
    {
        public static readonly string[] MomentenTragstufe = { "IP120-20", "IP120-30", "IP120-50", "IP120-65" };
        public static readonly string[] QuerkraftTragstufe = { "Q4", "Q6", "Q8" };
        /// <summary>
        /// The older product had no Q8 layout.
        /// </summary>
        public static readonly bool[] QtIsValid = { true, true, false };
        public static readonly int[] Anz_ZStab = { 3, 5, 6, 6 };
        public static readonly int[] D_ZStab = { 1, 1, 2, 3 };
        public static readonly int[] Anz_QStabS = { 4, 6, 8 };
        /// <summary>
        /// Slots of a 1 m element in m; row n - 3 of ZugstabBelegung marks the slots of n bars.
        /// </summary>
        public static readonly double[] ZugstabAbstand = Abstand(1.0);
        public static readonly bool[,] ZugstabBelegung = Belegung(3, 16);
        public static readonly double[] Lbd_ZStab_Balkon = Lbd(59);
        public static readonly double[] Lbd_ZStab_Decke = Lbd(59);
        /// <summary>
        /// One compression bearing per 150 kN of tension bar force; for shear one per two shear bars.
        /// </summary>
        public static readonly int[] Anz_DLager = Anz_ZStab.Select((n, mt) => (int)Math.Ceiling(n * Stabkraft(D_ZStab[mt]) / 150)).ToArray();
        public static readonly int[] Anz_DQplusLager = { 2, 3, 4 };
        public static readonly int[] Anz_DQminusLager = { 0, 0, 0 };
        public static readonly double[,,] vRd_plus = VRd(4, 3, (mt, qt) => Anz_QStabS[qt], 0);
        public static readonly double[,,] mRd_C25 = MRd(Anz_ZStab, D_ZStab);
        public static readonly double[,,] tanAlpha_C25 = TanAlpha(4, 240);
        public static readonly double[,,] tanAlpha_C30 = tanAlpha_C25;
        /// <summary>
        /// Height indices of the preferred elements (VZE): every 2 cm.
        /// </summary>
        public static readonly int[] hEle_ = { 0, 2, 4, 6, 8, 10, 12 };

        public override int Count_mt() => MomentenTragstufe.Length;
        public override int Count_qt() => QuerkraftTragstufe.Length;
        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        public override string Get_QuerkraftTragstufe(int qt, int mt) => QuerkraftTragstufe[qt];
        public override bool qtIsValid(int qt, int mt) => QtIsValid[qt];
        public override bool isVZE(int mt, int qt, int h) => hEle_.Contains(h);
        public override double Get_mRd_C25(int cv, int mt, int h) => mRd_C25[cv, mt, h];
        public override double Get_vRd_plus(int fck, int mt, int qt) => vRd_plus[fck, mt, qt];
        public override int Get_Anz_ZStab(int mt) => Anz_ZStab[mt];
        public override double Get_StababstandZ(int Stabindex, int mt) => ZugstabAbstand[Stabindex];
        public override bool Get_Zugstabbelegung(int Anzahl, int Stabindex, int mt) => ZugstabBelegung[Anzahl - 3, Stabindex];
        public override double Get_D_ZStab(int mt) => D_Stab[D_ZStab[mt]];
        public override double Get_Lbd_ZStab_Balkon(int mt) => Lbd_ZStab_Balkon[D_ZStab[mt]];
        public override double Get_Lbd_ZStab_Decke(int mt) => Lbd_ZStab_Decke[D_ZStab[mt]];
        public override int Get_AnzDLager(int mt) => Anz_DLager[mt];
        public override int Get_AnzDLagerPlus(int qt, int mt) => Anz_DQplusLager[qt];
        public override int Get_AnzDLagerMinus(int qt, int mt) => Anz_DQminusLager[qt];

        /// <summary>
        /// F120-AB where the class has compression bars, else F120-A.
        /// </summary>
        public override string Get_BrandschutzKlasse(bool brandschutz, int Norm, int MomentenTragstufe, int QuerkraftTragstufe)
            => !brandschutz ? FeuerW_Bez[0] : Get_Anz_DStab(MomentenTragstufe) > 0 ? FeuerW_Bez[2] : FeuerW_Bez[3];
    }
}
