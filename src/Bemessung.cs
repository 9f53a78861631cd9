/*
 * Works out design values for each element of the global current position from its finite-element
 * bearing results, then builds candidate Iso_Tragstufe entries for each element. bemessen projects
 * forces and moments from up to four load cases onto each element's direction and combines them
 * through GZT_max, GZT_min and GZG_max. It stores the results on the element before calling
 * AddIsoElement, which reads them. AddIsoElement lays out a grid of moment rows and shear columns
 * and fills it through FillQuerkraftTragstufenList, which computes resistances and utilisation
 * ratios and sets the element's selection. State is shared through the global project tree, the
 * main window taken at construction and each element's tragstufenList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IsoDesign
{
    public class Bemessung
    {
        /// <summary>
        /// Taken from Global.mw once, when the instance is created, so a later change to Global.mw
        /// is not seen here.
        /// </summary>
        private MainWindow mainWindow = Global.mw;

        /// <summary>
        /// Does nothing when the current position has no results. Any exception inside the loop is
        /// passed on to the caller, leaving elements processed so far with their new values and
        /// the rest untouched.
        /// </summary>
        public void bemessen()
        {
            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            if (!position.ResultAvailable)
            {
                return;
            }
            // Declared outside the loop. Without a fourth load case, forceZ_2, mQ2_max and mQ2_min
            // are never assigned, so they stay 0 for every element and add nothing to the
            // combinations.
            double d = 0.0;
            double d2 = 0.0;
            double forceZ = 0.0;
            double forceZ_2 = 0.0;
            double mEd_min = 0.0;
            double mk_min = 0.0;
            double mQ_min = 0.0;
            double mQ2_min = 0.0;
            double mEd_GZT_max_neg = 0.0;
            double mEd_GZT_max_pos = 0.0;
            double mQ_max = 0.0;
            double mQ2_max = 0.0;
            List<List<IsoElementInfo>> eleLists = new List<List<IsoElementInfo>>();
            // Fills eleLists with the position's elements, grouped into lists; every element of
            // every list is processed below.
            Calc.FillEleLists(eleLists, position);
            bool hasFourthLoadcase = false;
            // A fourth entry in the load case results means bearingResults[3] exists for each
            // element and is read as the second variable load q2.
            if (position.FEResult.loadcaseResults.Count() > 3)
            {
                hasFourthLoadcase = true;
            }
            try
            {
                foreach (List<IsoElementInfo> eleList in eleLists)
                {
                    for (int i = 0; i < eleList.Count; i++)
                    {
                        IsoElementInfo isoElementInfo = eleList[i];
                        // Cleared first so that a repeated run does not append to the entries from
                        // an earlier run.
                        isoElementInfo.tragstufenList.Clear();
                        double deltaX = isoElementInfo.endPoint.X - isoElementInfo.startPoint.X;
                        double deltaY = isoElementInfo.endPoint.Y - isoElementInfo.startPoint.Y;
                        // Euclidean length of the element. Example: start (0,0) and end (3,4) give
                        // 5, dirX 0.6 and dirY -0.8, because the Y component is negated. A
                        // zero-length element gives 0/0, so dirX and dirY become NaN and so do all
                        // moment results.
                        double laenge = Math.Pow(Math.Pow(deltaX, 2.0) + Math.Pow(deltaY, 2.0), 0.5);
                        double dirX = deltaX / laenge;
                        double dirY = (0.0 - deltaY) / laenge;
                        // Index 0 is passed as g, 1 as g2 (the term that may use GammaDG), 2 as q
                        // and 3 as q2. All values are scaled by 1000.
                        d = isoElementInfo.bearingResults[0].maxForce * 1000.0;
                        d2 = isoElementInfo.bearingResults[1].maxForce * 1000.0;
                        forceZ = isoElementInfo.bearingResults[2].maxForce * 1000.0;
                        if (hasFourthLoadcase)
                        {
                            forceZ_2 = isoElementInfo.bearingResults[3].maxForce * 1000.0;
                        }
                        // Example with GammaG = GammaDG = 1.35 and GammaQ 1.5: g 10, g2 2, q 5, q2
                        // 0 give 13.5 + 2.7 + 7.5 + 0 = 23.7.
                        double vEd_GZT_max = this.GZT_max(position, d, d2, forceZ, forceZ_2);
                        // The same variables are reused for the minimum forces once the maximum
                        // combination has been taken.
                        d = isoElementInfo.bearingResults[0].minForce * 1000.0;
                        d2 = isoElementInfo.bearingResults[1].minForce * 1000.0;
                        forceZ = isoElementInfo.bearingResults[2].minForce * 1000.0;
                        if (hasFourthLoadcase)
                        {
                            forceZ_2 = isoElementInfo.bearingResults[3].minForce * 1000.0;
                        }
                        double vEd_GZT_min = this.GZT_min(position, d, d2, forceZ, forceZ_2);
                        // Moments about Y are projected with dirX, and the factor -1000 flips
                        // their sign. mEd_GZT_max_neg and mEd_min carry load case 0,
                        // mEd_GZT_max_pos and mk_min load case 1, and mQ/mQ2 cases 2 and 3.
                        mEd_GZT_max_neg = isoElementInfo.bearingResults[0].minMomentY * -1000.0 * dirX;
                        mEd_GZT_max_pos = isoElementInfo.bearingResults[1].minMomentY * -1000.0 * dirX;
                        mQ_max = isoElementInfo.bearingResults[2].minMomentY * -1000.0 * dirX;
                        if (hasFourthLoadcase)
                        {
                            mQ2_max = isoElementInfo.bearingResults[3].minMomentY * -1000.0 * dirX;
                        }
                        mEd_min = isoElementInfo.bearingResults[0].maxMomentY * -1000.0 * dirX;
                        mk_min = isoElementInfo.bearingResults[1].maxMomentY * -1000.0 * dirX;
                        mQ_min = isoElementInfo.bearingResults[2].maxMomentY * -1000.0 * dirX;
                        if (hasFourthLoadcase)
                        {
                            mQ2_min = isoElementInfo.bearingResults[3].maxMomentY * -1000.0 * dirX;
                        }
                        // The sign flip and a negative dirX can reverse the order of min and max,
                        // so each pair is swapped until the min variable holds the smaller value.
                        // Example: minMomentY -2, maxMomentY 3 and dirX -1 give -2000 and 3000,
                        // which are swapped here.
                        if (mEd_min > mEd_GZT_max_neg)
                        {
                            double temp = mEd_min;
                            mEd_min = mEd_GZT_max_neg;
                            mEd_GZT_max_neg = temp;
                        }
                        if (mk_min > mEd_GZT_max_pos)
                        {
                            double temp = mk_min;
                            mk_min = mEd_GZT_max_pos;
                            mEd_GZT_max_pos = temp;
                        }
                        if (mQ_min > mQ_max)
                        {
                            double temp = mQ_min;
                            mQ_min = mQ_max;
                            mQ_max = temp;
                        }
                        if (mQ2_min > mQ2_max)
                        {
                            double temp = mQ2_min;
                            mQ2_min = mQ2_max;
                            mQ2_max = temp;
                        }
                        // GZG_max uses only the upper values; the lower values feed GZT_min.
                        double mEd_GZT_max = this.GZT_max(position, mEd_GZT_max_neg, mEd_GZT_max_pos, mQ_max, mQ2_max);
                        double mEd_GZT_min = this.GZT_min(position, mEd_min, mk_min, mQ_min, mQ2_min);
                        double mEd_GZG_max = this.GZG_max(position, mEd_GZT_max_neg, mEd_GZT_max_pos, mQ_max, mQ2_max);
                        // The same steps repeat for moments about X, projected with dirY. The
                        // results are added to the Y-based combinations below, so each design
                        // moment is the sum of both parts.
                        mEd_GZT_max_neg = isoElementInfo.bearingResults[0].minMomentX * -1000.0 * dirY;
                        mEd_GZT_max_pos = isoElementInfo.bearingResults[1].minMomentX * -1000.0 * dirY;
                        mQ_max = isoElementInfo.bearingResults[2].minMomentX * -1000.0 * dirY;
                        if (hasFourthLoadcase)
                        {
                            mQ2_max = isoElementInfo.bearingResults[3].minMomentX * -1000.0 * dirY;
                        }
                        mEd_min = isoElementInfo.bearingResults[0].maxMomentX * -1000.0 * dirY;
                        mk_min = isoElementInfo.bearingResults[1].maxMomentX * -1000.0 * dirY;
                        mQ_min = isoElementInfo.bearingResults[2].maxMomentX * -1000.0 * dirY;
                        if (hasFourthLoadcase)
                        {
                            mQ2_min = isoElementInfo.bearingResults[3].maxMomentX * -1000.0 * dirY;
                        }
                        if (mEd_min > mEd_GZT_max_neg)
                        {
                            double temp = mEd_min;
                            mEd_min = mEd_GZT_max_neg;
                            mEd_GZT_max_neg = temp;
                        }
                        if (mk_min > mEd_GZT_max_pos)
                        {
                            double temp = mk_min;
                            mk_min = mEd_GZT_max_pos;
                            mEd_GZT_max_pos = temp;
                        }
                        if (mQ_min > mQ_max)
                        {
                            double temp = mQ_min;
                            mQ_min = mQ_max;
                            mQ_max = temp;
                        }
                        if (mQ2_min > mQ2_max)
                        {
                            double temp = mQ2_min;
                            mQ2_min = mQ2_max;
                            mQ2_max = temp;
                        }
                        mEd_GZT_max += this.GZT_max(position, mEd_GZT_max_neg, mEd_GZT_max_pos, mQ_max, mQ2_max);
                        mEd_GZT_min += this.GZT_min(position, mEd_min, mk_min, mQ_min, mQ2_min);
                        mEd_GZG_max += this.GZG_max(position, mEd_GZT_max_neg, mEd_GZT_max_pos, mQ_max, mQ2_max);
                        // These must be stored before AddIsoElement, because
                        // FillQuerkraftTragstufenList reads the element's mEd and vEd values to
                        // compute utilisation.
                        isoElementInfo.vEd_GZT_max = vEd_GZT_max;
                        isoElementInfo.mEd_GZT_max = mEd_GZT_max;
                        isoElementInfo.vEd_GZT_min = vEd_GZT_min;
                        isoElementInfo.mEd_GZT_min = mEd_GZT_min;
                        isoElementInfo.mEd_GZG_max = mEd_GZG_max;
                        this.AddIsoElement(isoElementInfo);
                    }
                }
                if (eleLists.Count() > 0)
                {
                    // Shows the first element of the first list; throws if that list is empty.
                    mainWindow.currentEle = eleLists[0][0];
                    // The grid shows the list object itself, and selected is a 1-based position in
                    // it where 0 means nothing selected; hence the -1 below.
                    mainWindow.tragstufenResults.gridTragstufe.ItemsSource = mainWindow.currentEle.tragstufenList;
                    if (mainWindow.currentEle.selected > 0)
                    {
                        mainWindow.tragstufenResults.gridTragstufe.SelectedItem = mainWindow.currentEle.tragstufenList[mainWindow.currentEle.selected - 1];
                    }
                }
                // Cleared only after every element has been processed without an exception.
                position.CustomIsoPropChanched = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each permanent term takes the larger of its unfactored and factored value, so a negative
        /// g stays unfactored: g -10 with GammaG 1.35 gives max(-10, -13.5) = -10. Variable terms
        /// count only when positive.
        /// </summary>
        public double GZT_max(IsoPosition_ position, double g, double g2, double q, double q2 = 0.0)
        {
            // The Code is read from two parent levels above the position.
            Code code = position.GetParent().GetParent().Code;
            double a = position.GammaG;
            double b = position.GammaG;
            // g2 uses GammaDG only when the code allows it; otherwise both permanent terms use
            // GammaG.
            if (IsoProject_.GammaDGisChangable((int)code))
                b = position.GammaDG;
            double a2 = position.GammaQ;
            return Math.Max(g, a * g) + Math.Max(g2, b * g2) + Math.Max(0.0, a2 * q) + Math.Max(0.0, a2 * q2);
        }

        /// <summary>
        /// Mirror of GZT_max. Permanent terms take the smaller value and variable terms count only
        /// when negative. Example: g 10, g2 0, q -4, GammaG 1.35 and GammaQ 1.5 give 10 + 0 - 6 =
        /// 4.
        /// </summary>
        public double GZT_min(IsoPosition_ position, double g, double g2, double q, double q2 = 0.0)
        {
            Code code = position.GetParent().GetParent().Code;
            double a = position.GammaG;
            double b = position.GammaG;
            if (IsoProject_.GammaDGisChangable((int)code))
                b = position.GammaDG;
            double a2 = position.GammaQ;
            return Math.Min(g, a * g) + Math.Min(g2, b * g2) + Math.Min(0.0, a2 * q) + Math.Min(0.0, a2 * q2);
        }

        /// <summary>
        /// Permanent terms are used unfactored, and variable terms are scaled by Psi2 only when
        /// positive. Example: g 10, g2 2, q 5 and Psi2 0.3 give 13.5.
        /// </summary>
        public double GZG_max(IsoPosition_ position, double g, double g2, double q, double q2 = 0.0)
        {
            double a = position.Psi2;
            return g + g2 + Math.Max(0.0, a * q) + Math.Max(0.0, a * q2);
        }

        /// <summary>
        /// Counterpart of GZG_max that keeps only the negative variable parts.
        /// </summary>
        public double GZG_min(IsoPosition_ position, double g, double g2, double q, double q2 = 0.0)
        {
            double a = position.Psi2;
            return g + g2 + Math.Min(0.0, a * q) + Math.Min(0.0, a * q2);
        }

        /// <summary>
        /// Returns an index into IsoTyp.Elementhoehe. It is the main window's combo box selection
        /// unless the position has a nonzero hIsoManuell, in which case the position's manual index
        /// is used.
        /// </summary>
        public int Get_hEle(IsoPosition_ position)
        {
            int hIndex = mainWindow.cbhIso.SelectedIndex;
            if (position.hIsoManuell != 0)
            {
                hIndex = position.hIsoIndexMan;
            }
            return hIndex;
        }

        /// <summary>
        /// Lays out a grid of Iso_Tragstufe cells for one element and hands column ranges to
        /// FillQuerkraftTragstufenList. Columns [0, anzahlQt) belong to the element's own type, the
        /// next anzahlQtKurz to a short type and the next anzahlQtAlt to an alternate type.
        /// </summary>
        private void AddIsoElement(IsoElementInfo ele)
        {
            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            int cv = ele.cv;
            int hIndex = Get_hEle(position);
            bool gewaehlt = false;
            bool gewaehltVZE = false;
            IsoTyp isoTyp = ele.isoTyp;
            // An element without a type gets no entries and no productList.
            if (isoTyp == null)
                return;
            ele.farbeWD = ele.isoTyp.Get_farbeWD();
            int anzahlMt = ele.isoTyp.Count_mt();
            int anzahlQt = ele.isoTyp.Count_qt();
            int anzahlQtKurz = 0;
            // The placeholders stay plain IsoTyp instances unless a branch below replaces them.
            IsoTyp isoTypKurz = new IsoTyp();
            int anzahlQtAlt = 0;
            IsoTyp isoTypAlt = new IsoTyp();
            int anzahlMtCE = 0;
            int anzahlQtCE = 0;
            IsoTyp isoTypStandard = new IsoTyp();
            if (position.BalkonTyp == BalconyType.Free)
            {
                // On a free balcony, a short hinged element gets a short type and an alternate
                // type as extra column blocks.
                if (ele.isKurzEle && ele.randTyp == EdgeType.gelenkig)
                {
                    // This chain and the next one map both the QS and the QZ variants of a family
                    // to the same short type.
                    if (ele.isoTyp is IsoPro_IPQS)
                    {
                        isoTypKurz = new IsoPro_IPTQQS();
                    }
                    else if (ele.isoTyp is IsoPro_A_IPQS)
                    {
                        isoTypKurz = new IsoPro_A_IPTQQS();
                    }
                    else if (ele.isoTyp is IsoPro_CH_IPQS)
                    {
                        isoTypKurz = new IsoPro_CH_IPTQQS();
                    }
                    else if (ele.isoTyp is IsoMaxx_IMQS)
                    {
                        isoTypKurz = new IsoMaxx_IMTQQS();
                    }
                    else if (ele.isoTyp is IP120QS)
                    {
                        isoTypKurz = new IP120QQS();
                    }
                    if (ele.isoTyp is IsoPro_IPQZ)
                    {
                        isoTypKurz = new IsoPro_IPTQQS();
                    }
                    else if (ele.isoTyp is IsoPro_A_IPQZ)
                    {
                        isoTypKurz = new IsoPro_A_IPTQQS();
                    }
                    else if (ele.isoTyp is IsoPro_CH_IPQZ)
                    {
                        isoTypKurz = new IsoPro_CH_IPTQQS();
                    }
                    else if (ele.isoTyp is IsoMaxx_IMQZ)
                    {
                        isoTypKurz = new IsoMaxx_IMTQQS();
                    }
                    else if (ele.isoTyp is IP120QSZ)
                    {
                        isoTypKurz = new IP120QQS();
                    }
                    // The alternate type swaps QS and QZ within the same family; the PL family
                    // appears here but not in the short-type chains.
                    if (ele.isoTyp is IsoPro_IPQS)
                    {
                        isoTypAlt = new IsoPro_IPQZ();
                    }
                    else if (ele.isoTyp is IsoPro_A_IPQS)
                    {
                        isoTypAlt = new IsoPro_A_IPQZ();
                    }
                    else if (ele.isoTyp is IsoPro_CH_IPQS)
                    {
                        isoTypAlt = new IsoPro_CH_IPQZ();
                    }
                    else if (ele.isoTyp is IsoPro_PL_IPQS)
                    {
                        isoTypAlt = new IsoPro_PL_IPQZ();
                    }
                    else if (ele.isoTyp is IsoPro_IPQZ)
                    {
                        isoTypAlt = new IsoPro_IPQS();
                    }
                    else if (ele.isoTyp is IsoPro_A_IPQZ)
                    {
                        isoTypAlt = new IsoPro_A_IPQS();
                    }
                    else if (ele.isoTyp is IsoPro_CH_IPQZ)
                    {
                        isoTypAlt = new IsoPro_CH_IPQS();
                    }
                    else if (ele.isoTyp is IsoPro_PL_IPQZ)
                    {
                        isoTypAlt = new IsoPro_PL_IPQS();
                    }
                    else if (ele.isoTyp is IsoMaxx_IMQS)
                    {
                        isoTypAlt = new IsoMaxx_IMQZ();
                    }
                    else if (ele.isoTyp is IsoMaxx_IMQZ)
                    {
                        isoTypAlt = new IsoMaxx_IMQS();
                    }
                    else if (ele.isoTyp is IP120QS)
                    {
                        isoTypAlt = new IP120QSZ();
                    }
                    else if (ele.isoTyp is IP120QSZ)
                    {
                        isoTypAlt = new IP120QS();
                    }
                    anzahlQtKurz = isoTypKurz.Count_qt();
                    anzahlQtAlt = isoTypAlt.Count_qt();
                }
                else if (ele.isoTyp is IP120CE && !ele.isCEasStandard)
                {
                    // The element's type is replaced in place. The element then gets two row
                    // blocks: anzahlMt rows taken from IP120, followed by anzahlMtCE rows taken
                    // from IP120CE.
                    ele.isoTyp = new IP120BeforeCE();
                    ele.isoTyp.betondeckung = cv;
                    anzahlMtCE = IP120CE.MomentenTragstufe.Count();
                    anzahlMt = IP120.MomentenTragstufe.Count();
                    anzahlQtCE = IP120CE.QuerkraftTragstufe.Count();
                    anzahlQt = IP120.QuerkraftTragstufe.Count();
                    isoTypStandard = new IP120();
                }
                else
                {
                    // Other free-balcony elements only get an alternate type (Q to ZQ);
                    // anzahlQtKurz stays 0.
                    if (ele.isoTyp is IsoPro_IPQ)
                    {
                        isoTypAlt = new IsoPro_IPZQ();
                    }
                    else if (ele.isoTyp is IsoPro_A_IPQ)
                    {
                        isoTypAlt = new IsoPro_A_IPZQ();
                    }
                    else if (ele.isoTyp is IsoPro_CH_IPQ)
                    {
                        isoTypAlt = new IsoPro_CH_IPZQ();
                    }
                    else if (ele.isoTyp is IsoMaxx_IMQ)
                    {
                        isoTypAlt = new IsoMaxx_IMZQ();
                    }
                    else if (ele.isoTyp is IP120Q)
                    {
                        isoTypAlt = new IP120QZ();
                    }
                    anzahlQtAlt = isoTypAlt.Count_qt();
                }
            }
            // Rows are moment levels and columns are shear levels of all blocks. Example: anzahlMt
            // 4, anzahlQt 3, anzahlQtKurz 2 and anzahlQtAlt 3 give a 4 by 8 grid.
            Iso_Tragstufe[,] tragstufen = new Iso_Tragstufe[anzahlMt + anzahlMtCE, anzahlQt + anzahlQtKurz + anzahlQtAlt];
            // A filler gets one entry with zero utilisation that is valid and selected at once, so
            // the loops below cannot replace the selection.
            if (ele.randTyp == EdgeType.filler)
            {
                tragstufen[0, 0] = new Iso_Tragstufe();
                ele.tragstufenList.Add(tragstufen[0, 0]);
                tragstufen[0, 0].Bezeichnung = ele.isoTyp.Get_MomentenTragstufe(0);
                tragstufen[0, 0].Bezeichnung += " h" + IsoTyp.Elementhoehe[hIndex];
                tragstufen[0, 0].eta_M = 0.0;
                tragstufen[0, 0].eta_Vplus = 0.0;
                tragstufen[0, 0].eta_Vminus = 0.0;
                tragstufen[0, 0].isVZE = ele.isoTyp.isVZE(0, 0, hIndex);
                tragstufen[0, 0].valid = true;
                SetForeignE(position, tragstufen[0, 0]);
                ele.bezeichnung = tragstufen[0, 0].Bezeichnung;
                // selected is the 1-based position of the chosen entry in tragstufenList; here it
                // is 1.
                ele.selected = ele.tragstufenList.Count;
                ele.momentenTragstufe = 0;
                ele.querkraftTragstufe = 0;
                ele.mEd_GZT_max = 0.0;
                ele.vEd_GZT_max = 0.0;
                ele.vEd_GZT_min = 0.0;
                ele.mRd_GZT_max = 0.0;
                ele.vRd_GZT_max = 0.0;
                ele.vRd_GZT_min = 0.0;
                ele.valid = true;
                gewaehlt = true;
            }
            // Only clamped and hinged edges get levels; any other edge type keeps only what the
            // filler branch added.
            if (ele.randTyp == EdgeType.eingespannt || ele.randTyp == EdgeType.gelenkig)
            {
                if (ele.isCE && ele.randTyp == EdgeType.eingespannt && position.DaemmungTyp == DampingType.ISOPRO120)
                {
                    if (position.BalkonTyp == BalconyType.Free)
                    {
                        for (int i = 0; i < anzahlMt; i++)
                        {
                            FillQuerkraftTragstufenList(tragstufen, ele, isoTypStandard, 0, i, 0, anzahlQt, ref gewaehlt, ref gewaehltVZE);
                        }
                        // ma = anzahlMt tells FillQuerkraftTragstufenList where the CE block
                        // starts, so isVZE receives the row counted from that block.
                        for (int j = anzahlMt; j < anzahlMtCE + anzahlMt; j++)
                        {
                            FillQuerkraftTragstufenList(tragstufen, ele, ele.isoTyp, anzahlMt, j, 0, anzahlQtCE, ref gewaehlt, ref gewaehltVZE);
                        }
                    }
                    else
                    {
                        for (int k = 0; k < anzahlMt; k++)
                        {
                            FillQuerkraftTragstufenList(tragstufen, ele, ele.isoTyp, 0, k, 0, anzahlQt, ref gewaehlt, ref gewaehltVZE);
                        }
                    }
                }
                else
                {
                    // Within each row, the own, short and alternate blocks are filled in that
                    // order, and rows go from the first upward. The first cell passing all checks
                    // in that order becomes the selection. An empty block (start equal to end)
                    // adds nothing.
                    for (int l = 0; l < anzahlMt; l++)
                    {
                        FillQuerkraftTragstufenList(tragstufen, ele, ele.isoTyp, 0, l, 0, anzahlQt, ref gewaehlt, ref gewaehltVZE);
                        FillQuerkraftTragstufenList(tragstufen, ele, isoTypKurz, 0, l, anzahlQt, anzahlQt + anzahlQtKurz, ref gewaehlt, ref gewaehltVZE);
                        FillQuerkraftTragstufenList(tragstufen, ele, isoTypAlt, 0, l, anzahlQt + anzahlQtKurz, anzahlQt + anzahlQtKurz + anzahlQtAlt, ref gewaehlt, ref gewaehltVZE);
                    }
                }
            }
            // The product list view lists the same tragstufenList object that bemessen binds to
            // the grid.
            ele.productList = new IsoDesign.Views.ViewProductList(ele)
            {
                Height = 16.0,
                Width = 16.0
            };
            ele.productList.TragstufenMenue.ItemsSource = ele.tragstufenList;
        }

        /// <summary>
        /// Adds the prefix "E-" for ISOPRO120 or ISOPRO80 when the project code is not 0; each call
        /// adds it again.
        /// </summary>
        private void SetForeignE(IsoPosition_ position, IsoElementInfo ele)
        {
            Code code = position.GetParent().GetParent().Code;
            if ((position.DaemmungTyp == DampingType.ISOPRO120 || position.DaemmungTyp == DampingType.ISOPRO80) && code != 0)
            {
                ele.bezeichnung = "E-" + ele.bezeichnung;
            }
        }

        private void SetForeignE(IsoPosition_ position, Iso_Tragstufe ts)
        {
            Code code = position.GetParent().GetParent().Code;
            if ((position.DaemmungTyp == DampingType.ISOPRO120 || position.DaemmungTyp == DampingType.ISOPRO80) && code != 0)
            {
                ts.Bezeichnung = "E-" + ts.Bezeichnung;
            }
        }

        /// <summary>
        /// Fills row me, columns [va, ve), of ip_ts using isoTyp; i - va is the column within
        /// isoTyp's own shear levels. gewaehlt and gew_VZE are shared by all calls for one element,
        /// so only the first passing cell becomes the selection, and only the first VZE cell
        /// overrides it.
        /// </summary>
        private void FillQuerkraftTragstufenList(Iso_Tragstufe[,] ip_ts, IsoElementInfo ele, IsoTyp isoTyp, int ma, int me, int va, int ve, ref bool gewaehlt, ref bool gew_VZE)
        {
            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            int cv = ele.cv;
            // Chooses the C20, C25 or C30 resistance table. Example: BetonDecke 2 and BetonBalkon
            // 0 give min(2, 1) = 1, so C25 is used. Any result outside 0 to 2 throws at the
            // default case.
            int betonKlasse = Math.Min(position.BetonDecke, position.BetonBalkon + 1);
            int hIndex = Get_hEle(position);
            bool inParts = false;
            // Prefabricated clamped ISOPRO80/120 elements get "P " in the label when the type
            // supports split parts.
            if (position.Fertigteil && (position.DaemmungTyp == DampingType.ISOPRO80 || position.DaemmungTyp == DampingType.ISOPRO120) && ele.randTyp == EdgeType.eingespannt)
            {
                inParts = true;
            }
            for (int i = va; i < ve; i++)
            {
                // Label: moment level, optional "P", shear level, "cv" with the cover value
                // (clamped only), height, and a suffix for a nonzero memberType.
                ip_ts[me, i] = new Iso_Tragstufe();
                ip_ts[me, i].Bezeichnung = isoTyp.Get_MomentenTragstufe(me);
                if (ip_ts[me, i].Bezeichnung != "")
                {
                    ip_ts[me, i].Bezeichnung += " ";
                }
                if (inParts && isoTyp.isInParts())
                {
                    ip_ts[me, i].Bezeichnung += "P ";
                }
                ip_ts[me, i].Bezeichnung += isoTyp.Get_QuerkraftTragstufe(i - va, me) + " ";
                if (ele.randTyp == EdgeType.eingespannt)
                {
                    ip_ts[me, i].Bezeichnung += "cv" + IsoDesign.Data.Const.Betondeckung[cv].ToString() + " ";
                }
                ip_ts[me, i].Bezeichnung += "h" + IsoTyp.Elementhoehe[hIndex];
                if (ele.memberType != 0)
                {
                    ip_ts[me, i].Bezeichnung += " " + isoTyp.Get_BezZusatz(ele.memberType);
                }
                SetForeignE(position, ip_ts[me, i]);
                ip_ts[me, i].isVZE = isoTyp.isVZE(me - ma, i - va, hIndex);
                // Tragstufe_V stores the absolute column i, including block offsets, not i - va.
                ip_ts[me, i].Tragstufe_M = me;
                ip_ts[me, i].Tragstufe_V = i;
                switch (betonKlasse)
                {
                    case 0:
                        ip_ts[me, i].mRd = isoTyp.Get_mRd_C20(cv, me, hIndex);
                        break;
                    case 1:
                        ip_ts[me, i].mRd = isoTyp.Get_mRd_C25(cv, me, hIndex);
                        break;
                    case 2:
                        ip_ts[me, i].mRd = isoTyp.Get_mRd_C30(cv, me, hIndex);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // eta_M = demand / resistance; for example, 12 / 20 gives 0.6. A zero resistance
                // gives double.MaxValue if the demand rounded to 8 places is positive; otherwise
                // eta_M stays 0.
                if (ip_ts[me, i].mRd != 0.0)
                {
                    ip_ts[me, i].eta_M = ele.mEd_GZT_max / ip_ts[me, i].mRd;
                }
                else if (Math.Round(ele.mEd_GZT_max, 8) > 0.0)
                {
                    ip_ts[me, i].eta_M = double.MaxValue;
                }
                // The positive shear is scaled for short elements, and only its positive part
                // counts. Example: vEd 30, scaleLoad 0.5 and VRd_plus 25 give 0.6.
                double scaleLoad = GetScaleLoad(ele, i - va);
                ip_ts[me, i].VRd_plus = isoTyp.Get_vRd_plus(betonKlasse, me, i - va);
                if (ip_ts[me, i].VRd_plus != 0.0)
                {
                    ip_ts[me, i].eta_Vplus = Math.Max(0.0, ele.vEd_GZT_max * scaleLoad) / ip_ts[me, i].VRd_plus;
                }
                else if (Math.Round(ele.vEd_GZT_max * scaleLoad, 8) > 0.0)
                {
                    ip_ts[me, i].eta_Vplus = double.MaxValue;
                }
                ip_ts[me, i].VRd_minus = isoTyp.Get_vRd_minus(betonKlasse, me, i - va);
                if (ip_ts[me, i].VRd_minus != 0.0)
                {
                    // Only the negative part of vEd_GZT_min counts, and it is not scaled. A value
                    // between zulaessigVminus and 0 is tolerated and gives a ratio of 0. With a
                    // zero VRd_minus, the ratio is double.MaxValue only when the rounded value
                    // lies below zulaessigVminus.
                    ip_ts[me, i].eta_Vminus = Math.Min(0.0, ele.vEd_GZT_min) / ip_ts[me, i].VRd_minus;
                    if (ele.vEd_GZT_min > IsoDesign.Data.Const.zulaessigVminus && ele.vEd_GZT_min < 0.0)
                    {
                        ip_ts[me, i].eta_Vminus = 0.0;
                    }
                }
                else if (Math.Round(ele.vEd_GZT_min, 8) < IsoDesign.Data.Const.zulaessigVminus)
                {
                    ip_ts[me, i].eta_Vminus = double.MaxValue;
                }
                double mindesthoehe = isoTyp.Get_Mindesthoehe(i - va, cv, me);
                double maxhoehe = isoTyp.Get_Maxhoehe(i - va, me);
                // Cells whose element height lies outside the type's minimum and maximum height,
                // or whose shear level is invalid, are never listed.
                if (mindesthoehe <= IsoTyp.Elementhoehe[hIndex] && maxhoehe >= IsoTyp.Elementhoehe[hIndex] && isoTyp.qtIsValid(i - va, me))
                {
                    if (ip_ts[me, i].eta_M <= position.Eta_m && ip_ts[me, i].eta_Vplus <= position.Eta_v && ip_ts[me, i].eta_Vminus <= position.Eta_v)
                    {
                        // Extra rules, in order: in Poland with a nonzero AnschlussTyp, only
                        // levels without negative shear resistance pass. A short hinged element on
                        // a free balcony needs its length, rounded to 5 places, to equal the
                        // level's short length in mm / 1000. An IP120_Var needs hWand at least the
                        // row's minimum. A cell that fails any of these is not listed.
                        if ((position.GetParent().GetParent().Code != Code.Poland || position.AnschlussTyp == 0 || isoTyp.Get_vRd_minus(betonKlasse, me, i - va) == 0.0)
                            && (position.BalkonTyp != BalconyType.Free || !ele.isKurzEle || ele.randTyp != EdgeType.gelenkig || Math.Round(ele.length, 5) == isoTyp.Get_lengthKurzEle(i - va) / 1000.0)
                            && (!(isoTyp is IP120_Var) || position.hWand >= isoTyp.Get_MinhWand(me)))
                        {
                            ip_ts[me, i].valid = true;
                            // valid was just set, so every cell reaching this point is listed.
                            if (ip_ts[me, i].VRd_plus != 0.0 || ip_ts[me, i].valid)
                            {
                                ele.tragstufenList.Add(ip_ts[me, i]);
                            }
                            // The first passing cell across all calls for the element becomes its
                            // selection; selected is its 1-based position in tragstufenList.
                            if (!gewaehlt)
                            {
                                ele.bezeichnung = ip_ts[me, i].Bezeichnung;
                                ele.selected = ele.tragstufenList.Count;
                                ele.momentenTragstufe = me;
                                ele.querkraftTragstufe = i;
                                ele.mRd_GZT_max = ip_ts[me, i].mRd;
                                ele.vRd_GZT_max = ip_ts[me, i].VRd_plus;
                                ele.vRd_GZT_min = ip_ts[me, i].VRd_minus;
                                ele.valid = true;
                                gewaehlt = true;
                            }
                            // When the position asks for VZE, the first passing VZE cell replaces
                            // the selection once, even if one was already chosen.
                            if (position.VZE && !gew_VZE && isoTyp.isVZE(me - ma, i - va, hIndex))
                            {
                                ele.bezeichnung = ip_ts[me, i].Bezeichnung;
                                ele.selected = ele.tragstufenList.Count;
                                ele.momentenTragstufe = me;
                                ele.querkraftTragstufe = i;
                                ele.mRd_GZT_max = ip_ts[me, i].mRd;
                                ele.vRd_GZT_max = ip_ts[me, i].VRd_plus;
                                ele.vRd_GZT_min = ip_ts[me, i].VRd_minus;
                                ele.valid = true;
                                gew_VZE = true;
                            }
                        }
                    }
                    else if (ip_ts[me, i].VRd_plus != 0.0 || ip_ts[me, i].valid)
                    {
                        ele.tragstufenList.Add(ip_ts[me, i]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 1 for normal elements. For short free-edge elements, it returns the element
        /// length, or a loggia factor. Example: lBalkon 2.0, short length 0.5 gives (1.8/1.75)*0.4,
        /// which is about 0.411. Also switches the displayed units. Reads the given position, else the current one.
        /// </summary>
        public double GetScaleLoad(IsoElementInfo ele, int tragstufe, IsoPosition_ position = null)
        {
            position = position ?? Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // Labels are first reset to per-metre units, so the last call determines what the
            // result panel shows.
            mainWindow.tragstufenResults.EinheitMEd.Content = "[kNm/m]";
            mainWindow.tragstufenResults.EinheitVEd.Content = "[kN/m]";
            double result = 1.0;
            if (ele.isKurzEle && ele.randTyp == EdgeType.gelenkig)
            {
                if (position.BalkonTyp == BalconyType.Loggia)
                {
                    double lBalkon = position.LaengeY2;
                    double laengeKurzEle = ele.isoTyp.Get_lengthKurzEle(tragstufe) / 1000.0;
                    result = (lBalkon - 0.2) / (lBalkon - laengeKurzEle / 2.0);
                    result *= 0.4;
                }
                else
                {
                    // On a free balcony the factor is the element length itself, e.g. 0.5 for a
                    // 0.5 long element.
                    result *= ele.length;
                }
                mainWindow.tragstufenResults.EinheitMEd.Content = "[kNm]";
                mainWindow.tragstufenResults.EinheitVEd.Content = "[kN]";
            }
            return result;
        }
    }
}
