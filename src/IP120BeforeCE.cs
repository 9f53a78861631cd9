/*
 * Presents one combined list of moment load stages for this fire-protection element. Indices below
 * the count of IP120.MomentenTragstufe are answered from the static IP120 tables. Higher indices
 * are shifted down by that count and answered from the tables inherited from IP120CE. Most
 * moment-dependent getters repeat this threshold test, so callers pass a single stage index
 * without knowing which table set it falls into. Lookups keyed only by shear stage or bar position
 * use that index unshifted in either branch. Resistance values from the inherited tables are
 * doubled.
 */
namespace IsoDesign
{
    using System.Linq;

    /// <summary>
    /// F120-Brandschutzbauteil der Hersteller vor den Anpassungen für die CE-Kennzeichnung
    /// </summary>
    internal class IP120BeforeCE : IP120CE
    {
        /// <summary>
        /// The stage index is shifted by the IP120 count when it passes the threshold. With four
        /// IP120 stages, for example, mt = 5 reads entry 1 of the inherited list. mt must not be
        /// negative or past the end of the combined range, or the array access fails.
        /// </summary>
        public override string Get_MomentenTragstufe(int mt)
        {
            if (mt < IP120.MomentenTragstufe.Count())
            {
                return IP120.MomentenTragstufe[mt];
            }
            else
            {
                return MomentenTragstufe[mt - IP120.MomentenTragstufe.Count()];
            }
        }

        /// <summary>
        /// The moment stage only picks the table. qt is passed through unshifted, so it must be a
        /// valid index for whichever table mt selects.
        /// </summary>
        public override string Get_QuerkraftTragstufe(int qt, int mt)
        {
            if (mt < IP120.MomentenTragstufe.Count())
            {
                return IP120.QuerkraftTragstufe[qt];
            }
            else
            {
                return QuerkraftTragstufe[qt];
            }
        }

        /// <summary>
        /// Only the IP120 stages can rule out a shear stage. Any qt is accepted for the inherited
        /// stages.
        /// </summary>
        public override bool qtIsValid(int qt, int mt)
        {
            if (mt < IP120.MomentenTragstufe.Count())
            {
                return IP120.QtIsValid[qt];
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Bestimmung der F120-Klasse des Brandschutzbauteils der Hersteller
        /// </summary>
        public override string Get_BrandschutzKlasse(bool brandschutz, int Norm, int MomentenTragstufe, int QuerkraftTragstufe)
        {
            // The checks run in order: no fire protection first, then the IP120 range, and only
            // then whether the inherited stage carries diagonal bars.
            if (brandschutz == true)
            {
                if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
                {
                    return IsoTyp.FeuerW_Bez[3]; //"F120-A"
                }
                else if (Get_Anz_DStab(MomentenTragstufe) > 0)
                {  // DStab vorhanden
                    return IsoTyp.FeuerW_Bez[2]; //"F120-AB"
                }
                else
                {
                    return IsoTyp.FeuerW_Bez[3]; //"F120-A"
                }
            }
            else
            {
                return IsoTyp.FeuerW_Bez[0]; //"kein Brandschutzbauteil"
            }
        }

        public override int Get_Anz_ZStab(int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IP120.Anz_ZStab[MomentenTragstufe];
            }
            else
            {
                return Anz_ZStab[MomentenTragstufe - IP120.MomentenTragstufe.Count()];
            }
        }

        /// <summary>
        /// Stabindex selects a bar position and is not shifted. mt only chooses between the IP120
        /// spacing table and the inherited one.
        /// </summary>
        public override double Get_StababstandZ(int Stabindex, int mt)
        {
            if (mt < IP120.MomentenTragstufe.Count())
            {
                return IP120.ZugstabAbstand[Stabindex];
            }
            else
            {
                return ZugstabAbstand[Stabindex];
            }
        }
        public override bool Get_Zugstabbelegung(int Anzahl, int Stabindex, int mt)
        {
            // Rows of the IP120 occupancy table start at three tension bars, so Anzahl 3 reads row
            // 0 and Anzahl must be at least 3. The inherited table is always read from row 0,
            // whatever the count.
            if (mt < IP120.MomentenTragstufe.Count())
            {
                return IP120.ZugstabBelegung[Anzahl - 3, Stabindex];
            }
            else
            {
                return ZugstabBelegung[0, Stabindex];
            }
        }

        /// <summary>
        /// D_ZStab holds indices into the shared IsoTyp.D_Stab diameter table rather than
        /// diameters. The anchorage-length getters below reuse the same index.
        /// </summary>
        public override double Get_D_ZStab(int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IsoTyp.D_Stab[IP120.D_ZStab[MomentenTragstufe]];
            }
            else
            {
                return IsoTyp.D_Stab[D_ZStab[MomentenTragstufe - IP120.MomentenTragstufe.Count()]];
            }
        }

        /// <summary>
        /// Anchorage length is looked up by the diameter index from D_ZStab, so stages sharing a
        /// bar diameter share a length. Each range uses its own length table.
        /// </summary>
        public override double Get_Lbd_ZStab_Balkon(int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IP120.Lbd_ZStab_Balkon[IP120.D_ZStab[MomentenTragstufe]];
            }
            else
            {
                return Lbd_ZStab_Balkon[D_ZStab[MomentenTragstufe - IP120.MomentenTragstufe.Count()]];
            }
        }

        public override double Get_Lbd_ZStab_Decke(int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IP120.Lbd_ZStab_Decke[IP120.D_ZStab[MomentenTragstufe]];
            }
            else
            {
                return Lbd_ZStab_Decke[D_ZStab[MomentenTragstufe - IP120.MomentenTragstufe.Count()]];
            }
        }

        /// <summary>
        /// Returning 0 for IP120 stages marks them as having no diagonal bars. For that reason the
        /// diagonal diameter and anchorage getters below return placeholder values in this range.
        /// </summary>
        public override int Get_Anz_DStab(int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return 0;
            }
            else
            {
                return Anz_DStab[MomentenTragstufe - IP120.MomentenTragstufe.Count()];
            }
        }

        public override double Get_D_DStab(int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IsoTyp.D_Stab[0]; // Rückgabe irgendein Wert (Stab ist nicht vorhanden)
            }
            else
            {
                return IsoTyp.D_Stab[D_DStab[MomentenTragstufe - IP120.MomentenTragstufe.Count()]];
            }
        }

        public override double Get_Lbd_DStab(int MomentenTragstufe, int QuerkraftTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return 0; // Rückgabe irgendein Wert (Stab ist nicht vorhanden)
            }
            else
            {
                return Lbd_DStab[D_DStab[MomentenTragstufe - IP120.MomentenTragstufe.Count()]];
            }
        }
        /// <summary>
        /// Compression bearings are counted only for IP120 stages. Inherited stages report none.
        /// </summary>
        public override int Get_AnzDLager(int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IP120.Anz_DLager[MomentenTragstufe];
            }
            else
            {
                return 0; // Rückgabe irgendein Wert (Stab ist nicht vorhanden)
            }
        }

        /// <summary>
        /// These shear bar lookups read only the inherited tables keyed by shear stage. This holds
        /// even when the moment stage lies in the IP120 range.
        /// </summary>
        public override double Get_Lbd_QStab_Balkon(int QuerkraftTragstufe, int MomentenTragstufe)
        {
            return Lbd_QStab_Balkon[D_QStabS[QuerkraftTragstufe]];
        }

        public override double Get_Lbd_QStab_Decke(int QuerkraftTragstufe, int MomentenTragstufe)
        {
            return Lbd_QStab_Decke[D_QStabS[QuerkraftTragstufe]];
        }

        public override int Get_Anz_QStabS(int QuerkraftTragstufe, int MomentenTragstufe)
        {
            return Anz_QStabS[QuerkraftTragstufe];
        }

        public override double Get_D_QStabS(int QuerkraftTragstufe, int MomentenTragstufe)
        {
            return IsoTyp.D_Stab[D_QStabS[QuerkraftTragstufe]];
        }

        /// <summary>
        /// Bearings for positive and negative shear are tabulated per shear stage for IP120 stages
        /// only. Otherwise the result is 0.
        /// </summary>
        public override int Get_AnzDLagerPlus(int QuerkraftTragstufe, int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IP120.Anz_DQplusLager[QuerkraftTragstufe];
            }
            else
            {
                return 0; // Rückgabe irgendein Wert (Stab ist nicht vorhanden)
            }
        }

        public override int Get_AnzDLagerMinus(int QuerkraftTragstufe, int MomentenTragstufe)
        {
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IP120.Anz_DQminusLager[QuerkraftTragstufe];
            }
            else
            {
                return 0; // Rückgabe irgendein Wert (Stab ist nicht vorhanden)
            }
        }

        public override double Get_Mindesthoehe(int QuerkraftTragstufe, int cv, int MomentenTragstufe)
        {
            // For IP120 stages the minimum height depends only on cv: 180 when cv is 2, otherwise
            // 160. Inherited stages take it from a table indexed by shear stage.
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return cv == 2 ? 180 : 160;
            }
            else
            {
                return Mindesthoehe[QuerkraftTragstufe];
            }
        }

        public override double Get_Maxhoehe(int QuerkraftTragstufe, int MomentenTragstufe)
        {
            // The maximum height is fixed at 280 for every IP120 stage. Inherited stages use a
            // table indexed by shear stage.
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return 280;
            }
            else
            {
                return Maxhoehe[QuerkraftTragstufe];
            }
        }

        public override double Get_vRd_plus(int fck, int MomentenTragstufe, int QuerkraftTragstufe)
        {
            // The IP120 table is indexed by the unshifted stage and the inherited table by the
            // shifted one. fck and the shear stage index both tables unchanged. Dividing by 0.5
            // doubles the inherited value, so 40 becomes 80.
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IP120.vRd_plus[fck, MomentenTragstufe, QuerkraftTragstufe];
            }
            else
            {
                return vRd_plus[fck, MomentenTragstufe - IP120.MomentenTragstufe.Count(), QuerkraftTragstufe] / 0.5;        // Umrechnung auf Querschnittsbreite b=1,0m
            }
        }

        public override double Get_mRd_C25(int cv, int MomentenTragstufe, int Elementhoehe)
        {
            // This uses the same split as Get_vRd_plus. cv and Elementhoehe index both tables
            // unchanged, only the moment stage is shifted, and the inherited moment resistance is
            // doubled.
            if (MomentenTragstufe < IP120.MomentenTragstufe.Count())
            {
                return IP120.mRd_C25[cv, MomentenTragstufe, Elementhoehe];
            }
            else
            {
                return mRd_C25[cv, MomentenTragstufe - IP120.MomentenTragstufe.Count(), Elementhoehe] / 0.5;        // Umrechnung auf Querschnittsbreite b=1,0m
            }
        }
    }
}
