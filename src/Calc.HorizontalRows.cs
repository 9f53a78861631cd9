/*
 * Lays out one horizontal row of IsoElementInfo segments between an optional left filler of width
 * al and right filler of width ar, appending them to horList and numbering them from the shared
 * posNr counter. FillHorizontalRow fills the inner length with 1.0-long elements followed by a
 * single remainder piece. FillHorizontalRowOptimized splits the whole units into up to three
 * groups and places the fractional part, as an optional 0.5 element and inner fillers, between
 * those groups. Both can put a 0.5-long CE element at each end of the inner length, give each
 * element the same x values at meshY (startPoint/endPoint) and drawY
 * (drawStartPoint/drawEndPoint), and add the edge fillers and CE elements to fillCount. When
 * leftToRight is false the row is built leftwards from startX and then reversed, so horList ends
 * up ordered by increasing x, with leftEnd set on its first entry and rightEnd on its last.
 */
using Newtonsoft.Json;
using SharpFELib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace IsoDesign
{
    public partial class Calc
    {
        /// <summary>
        /// Threshold for the remainder piece in FillHorizontalRow. A remainder longer than this
        /// gets its own element; otherwise it is added onto the element placed before it. At its
        /// initial value 0, every positive remainder gets its own element.
        /// </summary>
        private static double minEleSize=0;

        /// <summary>
        /// Appends one row to horList. length is the inner span between the fillers, CE widths
        /// included; al and ar are the filler widths; startX is the row's left edge when
        /// leftToRight is true and its right edge otherwise. posNr is advanced once per element
        /// added. fillCount grows by one for each edge filler and CE element, but not for unit or
        /// remainder elements. horList is indexed from 0 and from its end when setting
        /// leftEnd/rightEnd and when choosing the swap candidate, so entries already in it are
        /// treated as part of this row.
        /// </summary>
        static void FillHorizontalRow(List<IsoElementInfo> horList, bool leftToRight, double length, double al, double ar, ref int posNr, ref int fillCount, double meshY, double drawY, double startX, bool startWithCE = false, bool endWithCE = false)
        {
            // Any exception is swallowed, for example the index error from reading horList[0] when
            // no element was added to an empty list. horList, posNr and fillCount then keep
            // whatever was added before the failure.
            try
            {
                // ceW1 and ceW2 stay 0 unless the matching CE flag is set, so all offsets below
                // reduce to the plain filler and unit widths.
                double ceW1 = 0;
                double ceW2 = 0;
                if (startWithCE) ceW1 = 0.5;
                if (endWithCE) ceW2 = 0.5;
                // Each CE element is 0.5 long and is taken out of length, so units and remainder
                // fill only what is left. For example, length 4.2 with both flags set leaves 3.2.
                length -= ceW1+ceW2;

                // floorLen is the number of 1.0 elements and rem the leftover, rounded to two
                // decimals to remove floating-point noise from the subtraction. Length 3.7 gives
                // floorLen 3 and rem 0.7.
                var floorLen = (int)Math.Floor(length);
                var rem = Math.Round(length - floorLen,2);
                // Left-to-right places elements rightwards from startX in the order left filler,
                // start CE, units, remainder, end CE, right filler; each x is startX plus the
                // widths placed before it. With startX 0, al 0.2, ar 0.3, length 3.7 and no CE,
                // this yields [0,0.2], [0.2,1.2], [1.2,2.2], [2.2,3.2], [3.2,3.9], [3.9,4.2].
                if (leftToRight)
                {
                    // The left filler is added only for a positive width and is counted in
                    // fillCount.
                    if (al > 0)
                    {
                        IsoElementInfo leftFiller = new IsoElementInfo();
                        leftFiller.length = al;
                        leftFiller.drawLength = leftFiller.length;
                        leftFiller.startPoint = new Point(startX + 0, meshY);
                        leftFiller.endPoint = new Point(startX + al, meshY);
                        leftFiller.drawStartPoint = new Point(startX + 0, drawY);
                        leftFiller.drawEndPoint = new Point(startX + al, drawY);
                        leftFiller.randTyp = EdgeType.filler;
                        leftFiller.posNr = posNr;
                        posNr++;
                        horList.Add(leftFiller);
                        fillCount++;
                    }
                    // The start CE begins right after the left filler, at startX + al (which is
                    // startX when al is 0), and is flagged isCE.
                    if (startWithCE)
                    {
                        IsoElementInfo startCE = new IsoElementInfo();
                        startCE.length = ceW1;
                        startCE.drawLength = startCE.length;
                        startCE.startPoint = new Point(startX + al, meshY);
                        startCE.endPoint = new Point(startX + al + ceW1, meshY);
                        startCE.drawStartPoint = new Point(startX + al, drawY);
                        startCE.drawEndPoint = new Point(startX + al + ceW1, drawY);
                        startCE.randTyp = EdgeType.eingespannt;
                        startCE.posNr = posNr;
                        startCE.isCE = true;
                        posNr++;
                        horList.Add(startCE);
                        fillCount++;
                    }
                    // Unit iii starts iii after the end of the start CE, so consecutive units
                    // touch.
                    for (int iii = 0; iii < floorLen; iii++)
                    {
                        IsoElementInfo posEle = new IsoElementInfo();
                        posEle.length = 1;
                        posEle.drawLength = posEle.length;
                        posEle.startPoint = new Point(startX + al + ceW1 + iii, meshY);
                        posEle.endPoint = new Point(startX + al + ceW1 + iii + 1, meshY);
                        posEle.drawStartPoint = new Point(startX + al + ceW1 + iii, drawY);
                        posEle.drawEndPoint = new Point(startX + al + ceW1 + iii + 1, drawY);
                        posEle.randTyp = EdgeType.eingespannt;
                        posEle.posNr = posNr;
                        posNr++;
                        horList.Add(posEle);
                    }
                    if (rem > 0)
                    {
                        
                         // A remainder at or below minEleSize gets no element of its own.
                         if (rem > minEleSize)
                         {
                            IsoElementInfo posRemEle = new IsoElementInfo();
                            posRemEle.length = rem;
                            posRemEle.drawLength = posRemEle.length;
                            posRemEle.startPoint = new Point(startX + al + ceW1 + floorLen, meshY);
                            posRemEle.endPoint = new Point(startX + al + ceW1 + floorLen + rem, meshY);
                            posRemEle.drawStartPoint = new Point(startX + al + ceW1 + floorLen, drawY);
                            posRemEle.drawEndPoint = new Point(startX + al + ceW1 + floorLen + rem, drawY);
                            posRemEle.randTyp = EdgeType.eingespannt;
                            // A remainder under 0.25 is typed filler instead of eingespannt.
                            // Unlike the edge fillers, it is not counted in fillCount.
                            if (rem < 0.25) posRemEle.randTyp = EdgeType.filler;
                            posRemEle.posNr = posNr;
                            posNr++;
                            horList.Add(posRemEle);

                        }
                         else
                        {
                            // Adds rem onto the last element created so far: the last unit, or the
                            // start CE or left filler when floorLen is 0. Its length and end point
                            // are extended by rem.
                            var lastE = horList[horList.Count - 1];
                            lastE.length += rem;
                            lastE.drawLength += rem;
                            lastE.endPoint.X += rem;
                            lastE.drawEndPoint.X += rem;
                        }
                    }
                    // The end CE starts after the remainder. rem stays in the offset when it was
                    // merged, so the position is the same on both paths.
                    if (endWithCE)
                    {
                        IsoElementInfo endCE = new IsoElementInfo();
                        endCE.length = ceW2;
                        endCE.drawLength = endCE.length;
                        endCE.startPoint = new Point(startX + al + ceW1 + floorLen + rem, meshY);
                        endCE.endPoint = new Point(startX + al + ceW1 + floorLen + rem + ceW2, meshY);
                        endCE.drawStartPoint = new Point(startX + al + ceW1 + floorLen + rem, drawY);
                        endCE.drawEndPoint = new Point(startX + al + ceW1 + floorLen + rem + ceW2, drawY);
                        endCE.randTyp = EdgeType.eingespannt;
                        endCE.posNr = posNr;
                        endCE.isCE = true;
                        posNr++;
                        horList.Add(endCE);
                        fillCount++;
                    }
                    // The right filler closes the row and ends at startX + al + ar + the original
                    // length, up to the two-decimal rounding of rem.
                    if (ar > 0)
                    {
                        IsoElementInfo rightFiller = new IsoElementInfo();
                        rightFiller.length = ar;
                        rightFiller.drawLength = rightFiller.length;
                        rightFiller.startPoint = new Point(startX + al + ceW1 + floorLen+rem+ceW2, meshY);
                        rightFiller.endPoint = new Point(startX + al + ceW1 + floorLen + rem + ceW2+ar, meshY);
                        rightFiller.drawStartPoint = new Point(startX + al + ceW1 + floorLen + rem + ceW2, drawY);
                        rightFiller.drawEndPoint = new Point(startX + al + ceW1 + floorLen + rem + ceW2 + ar, drawY);
                        rightFiller.randTyp = EdgeType.filler;
                        rightFiller.posNr = posNr;
                        posNr++;
                        horList.Add(rightFiller);
                        fillCount++;
                    }
                    // When more than two elements are neither edge fillers nor CE elements
                    // (counting from zero for this row), the remainder piece is checked. sw1 steps
                    // back from the last index past the right filler and the end CE. In the
                    // example above, sw1 = 5 - 1 = 4, the 0.7 element. Because it is shorter than
                    // 1 and shorter than the unit at index 3, SwitchIsoElements swaps the two.
                    // When rem is 0 or was merged, the element at sw1 is at least 1 long and
                    // nothing is swapped.
                    if (horList.Count - fillCount > 2)
                    {
                        var sw1 = horList.Count - 1;
                        if (ar > 0) sw1--;
                        if (endWithCE) sw1 -= 1;
                        if ((horList[sw1].length<1) && ((horList[sw1].length) < (horList[sw1 - 1].length)))
                        {
                            SwitchIsoElements(horList, sw1 - 1, sw1);
                        }
                    }
                    // The first and last entries are flagged as the row's ends.
                    horList[0].leftEnd = true;
                    horList[horList.Count-1].rightEnd = true;
                }
                else
                {
                    // Right-to-left treats startX as the right edge and builds leftwards: right
                    // filler, start CE, units, remainder, end CE, left filler. Each element ends
                    // where the previous one began, so the start CE sits at the right end of the
                    // inner length and the end CE at its left end.
                    if (ar > 0)
                    {
                        IsoElementInfo rightFiller = new IsoElementInfo();
                        rightFiller.length = ar;
                        rightFiller.drawLength = rightFiller.length;
                        rightFiller.startPoint = new Point(startX - ar, meshY);
                        rightFiller.endPoint = new Point(startX , meshY);
                        rightFiller.drawStartPoint = new Point(startX -ar , drawY);
                        rightFiller.drawEndPoint = new Point(startX , drawY);
                        rightFiller.randTyp = EdgeType.filler;
                        rightFiller.posNr = posNr;
                        posNr++;
                        horList.Add(rightFiller);
                        fillCount++;
                    }
                    if (startWithCE)
                    {
                        IsoElementInfo startCE = new IsoElementInfo();
                        startCE.length = ceW1;
                        startCE.drawLength = startCE.length;
                        startCE.startPoint = new Point(startX -ar- ceW1, meshY);
                        startCE.endPoint = new Point(startX -ar, meshY);
                        startCE.drawStartPoint = new Point(startX -ar- ceW1, drawY);
                        startCE.drawEndPoint = new Point(startX -ar , drawY);
                        startCE.randTyp = EdgeType.eingespannt;
                        startCE.posNr = posNr;
                        startCE.isCE = true;
                        posNr++;
                        horList.Add(startCE);
                        fillCount++;
                    }
                    for (int iii = 0; iii < floorLen; iii++)
                    {
                        IsoElementInfo posEle = new IsoElementInfo();
                        posEle.length = 1;
                        posEle.drawLength = posEle.length;
                        // Unit iii spans [startX - ar - ceW1 - iii - 1, startX - ar - ceW1 - iii].
                        // With startX 10, ar 0.3 and no CE, the first unit covers [8.7, 9.7].
                        posEle.startPoint = new Point(startX -ar- ceW1 -iii -1, meshY);
                        posEle.endPoint = new Point(startX -ar- ceW1-iii, meshY);
                        posEle.drawStartPoint = new Point(startX -ar- ceW1 - iii-1, drawY);
                        posEle.drawEndPoint = new Point(startX -ar- ceW1-iii, drawY);
                        posEle.randTyp = EdgeType.eingespannt;
                        posEle.posNr = posNr;
                        posNr++;
                        horList.Add(posEle);
                    }
                    if (rem > 0)
                    {
                        
                        if (rem > minEleSize)
                        {
                            IsoElementInfo posRemEle = new IsoElementInfo();
                            posRemEle.length = rem;
                            posRemEle.drawLength = posRemEle.length;
                            // The remainder lies left of the last unit and ends at startX - ar -
                            // ceW1 - floorLen.
                            posRemEle.startPoint = new Point(startX - ar - ceW1 - floorLen - rem, meshY);
                            posRemEle.endPoint = new Point(startX - ar - ceW1 - floorLen, meshY);
                            posRemEle.drawStartPoint = new Point(startX - ar - ceW1 - floorLen - rem, drawY);
                            posRemEle.drawEndPoint = new Point(startX - ar - ceW1 - floorLen, drawY);
                            posRemEle.randTyp = EdgeType.eingespannt;
                            if (rem < 0.25) posRemEle.randTyp = EdgeType.filler;
                            posRemEle.posNr = posNr;
                            posNr++;
                            horList.Add(posRemEle);

                        }
                        else
                        {
                            // Adds rem onto the most recently created element instead of creating
                            // a new one.
                            var lastE = horList[horList.Count - 1];
                            lastE.length += rem;
                            lastE.drawLength += rem;
                            lastE.endPoint.X -= rem;
                            lastE.drawEndPoint.X -= rem;
                        }
                    }
                    if (endWithCE)
                    {
                        IsoElementInfo endCE = new IsoElementInfo();
                        endCE.length = ceW2;
                        endCE.drawLength = endCE.length;
                        endCE.startPoint = new Point(startX - ar- ceW1-floorLen-rem-ceW2, meshY);
                        endCE.endPoint = new Point(startX - ar - ceW1-floorLen-rem, meshY);
                        endCE.drawStartPoint = new Point(startX - ar- ceW1-floorLen-rem - ceW2, drawY);
                        endCE.drawEndPoint = new Point(startX - ar - ceW1-floorLen-rem , drawY);
                        endCE.randTyp = EdgeType.eingespannt;
                        endCE.posNr = posNr;
                        endCE.isCE = true;
                        posNr++;
                        horList.Add(endCE);
                        fillCount++;
                    }
                    // The left filler is built last and reaches the row's left edge, startX minus
                    // the whole row width.
                    if (al > 0)
                    {
                        IsoElementInfo leftFiller = new IsoElementInfo();
                        leftFiller.length = al;
                        leftFiller.drawLength = leftFiller.length;
                        leftFiller.startPoint = new Point(startX - ar - ceW1 - floorLen - rem - ceW2 - al, meshY);
                        leftFiller.endPoint = new Point(startX - ar - ceW1 - floorLen - rem - ceW2, meshY);
                        leftFiller.drawStartPoint = new Point(startX - ar - ceW1 - floorLen - rem - ceW2 - al, drawY);
                        leftFiller.drawEndPoint = new Point(startX - ar - ceW1 - floorLen - rem - ceW2, drawY);
                        leftFiller.randTyp = EdgeType.filler;
                        leftFiller.posNr = posNr;
                        posNr++;
                        horList.Add(leftFiller);
                        fillCount++;
                    }
                    // Reversing puts horList in order of increasing x, matching the left-to-right
                    // branch. posNr values were assigned in build order, so they now decrease
                    // along the list.
                    horList.Reverse();
                    // After the reversal, the remainder sits at index sw1, past the left filler
                    // and the end CE, which lies on the left in this direction. It is swapped with
                    // its right neighbour when it is shorter than 1 and shorter than that
                    // neighbour.
                    if (horList.Count - fillCount > 2)
                    {
                        int sw1 = 0;
                        if (al > 0) sw1++;
                        if (endWithCE) sw1 += 1;
                        if ((horList[sw1].length < 1) && ((horList[sw1].length) < (horList[sw1+1].length)))
                        {
                            SwitchIsoElements(horList, sw1, sw1 + 1);
                        }
                    }
                    horList[0].leftEnd = true;
                    horList[horList.Count - 1].rightEnd = true;
                }
            }
            catch(Exception)
            {
            }
        }


        /// <summary>
        /// Same parameters and row contract as FillHorizontalRow, but the whole units are split
        /// into groups and the fractional part is placed between them. No swap step follows.
        /// fillCount here also counts the inner fillers remFill and remDif, but not the 0.5
        /// element.
        /// </summary>
        static void FillHorizontalRowOptimized(List<IsoElementInfo> horList, bool leftToRight, double length, double al, double ar, ref int posNr, ref int fillCount, double meshY, double drawY, double startX, bool startWithCE = false, bool endWithCE = false)
        {
            try
            {
                double ceW1 = 0;
                double ceW2 = 0;
                if (startWithCE) ceW1 = 0.5;
                if (endWithCE) ceW2 = 0.5;
                length -= ceW1 + ceW2;

                var floorLen = (int)Math.Floor(length);
                // full, t05 and hE are the numbers of 1.0 elements in the left, middle and right
                // unit groups. ce05 is 0 or 1 and stands for a single 0.5 element. remFill and
                // remDif are the widths of the two inner fillers.
                int full = 0, hE = 0,ce05=0,t05=0;
                double remFill = 0;
                double remDif = 0;
                double fillL = al;
                double fillR = ar;
                // rem may still be reduced by 0.5 when the split below creates the 0.5 element.
                double rem = Math.Round(length - floorLen, 2);
                double pos = startX;
                if (leftToRight)
                {
                    // Even floorLen splits units evenly between full and hE with no middle group:
                    // 6 gives 3 and 3, and 0 gives no units.
                    if (floorLen % 2 == 0)
                    {
                        full = floorLen / 2;
                        hE = floorLen / 2;

                        // A remainder of at least 0.5 becomes one 0.5 element and is reduced by
                        // 0.5, rounded again to two decimals.
                        if (rem >= 0.5)
                        {
                            ce05 = 1;
                            rem = Math.Round(rem - 0.5, 2);
                        }
                        // A remainder under 0.19 becomes a single filler, remFill. A larger one is
                        // halved into remFill (rounded) and remDif (the unrounded rest). Length
                        // 6.8 gives floorLen 6 and rem 0.8, then ce05 1 and rem 0.3, then remFill
                        // 0.15 and remDif about 0.15. A rem of 0 yields no filler, because remFill
                        // is only used when positive.
                        if (rem < 0.19)
                        {
                            remFill = rem;
                        }
                        else
                        {
                            remFill = Math.Round(rem / 2, 2);
                            remDif = rem - remFill;
                        }
                    }
                    else
                    {
                        // Odd floorLen: a single unit (floorLen 1) goes to full. Otherwise full
                        // and hE each get floorLen / 3 by integer division and the middle group
                        // t05 gets the rest, so 5 gives 1, 3, 1 and 7 gives 2, 3, 2.
                        if (floorLen < 3)
                        {
                            full = 1;
                            t05 = 0;
                            hE = floorLen - full;
                        }
                        else
                        {
                            full = floorLen / 3;
                            hE = floorLen / 3;
                            t05 = floorLen - full - hE;
                        }
                        if (rem >= 0.5)
                        {
                            ce05 = 1;
                            rem = Math.Round(rem - 0.5, 2);
                        }
                        if (rem < 0.19)
                        {
                            remFill = rem;
                        }
                        else
                        {
                            remFill = Math.Round(rem / 2, 2);
                            remDif = rem - remFill;
                        }
                    }
                    // Layout rightwards from startX: fillL, start CE, full units, remFill, t05
                    // units, 0.5 element, remDif, hE units, end CE, fillR. Before each group, pos
                    // is recomputed as startX plus everything placed before it, so a skipped group
                    // of zero width shifts nothing. Length 6.8 with no fillers or CE gives units
                    // [0,3], remFill [3,3.15], 0.5 element [3.15,3.65], remDif [3.65,3.8] and
                    // units [3.8,6.8].
                    pos = startX;
                    if (fillL > 0)
                    {

                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = fillL;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos, meshY);
                        e1.endPoint = new Point(pos + fillL, meshY);
                        e1.drawStartPoint = new Point(pos, drawY);
                        e1.drawEndPoint = new Point(pos + fillL, drawY);
                        e1.randTyp = EdgeType.filler;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX + fillL;
                    // The start CE begins after the left filler and, like the edge fillers, counts
                    // toward fillCount.
                    if (startWithCE)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = ceW1;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos, meshY);
                        e1.endPoint = new Point(pos + ceW1, meshY);
                        e1.drawStartPoint = new Point(pos, drawY);
                        e1.drawEndPoint = new Point(pos + ceW1, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        e1.isCE = true;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX + fillL + ceW1;
                    for (int iii = 0; iii < full; iii++)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = 1;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos + iii, meshY);
                        e1.endPoint = new Point(pos + iii + 1, meshY);
                        e1.drawStartPoint = new Point(pos + iii, drawY);
                        e1.drawEndPoint = new Point(pos + iii + 1, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                    }
                    pos = startX + fillL + ceW1 + full;
                    // remFill is an inner filler between the full group and the t05 group, added
                    // only when positive.
                    if (remFill > 0)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = remFill;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos, meshY);
                        e1.endPoint = new Point(pos + remFill, meshY);
                        e1.drawStartPoint = new Point(pos, drawY);
                        e1.drawEndPoint = new Point(pos + remFill, drawY);
                        e1.randTyp = EdgeType.filler;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX + fillL + ceW1 + full + remFill;
                    for (int iii = 0; iii < t05; iii++)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = 1;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos + iii, meshY);
                        e1.endPoint = new Point(pos + iii + 1, meshY);
                        e1.drawStartPoint = new Point(pos + iii, drawY);
                        e1.drawEndPoint = new Point(pos + iii + 1, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                    }
                    pos = startX + fillL + ceW1 + full + remFill+t05;
                    // ce05 is 0 or 1, so this adds at most one 0.5 eingespannt element, and it is
                    // not counted in fillCount.
                    for (int iii = 0; iii < ce05; iii++)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = 0.5;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos+iii*0.5, meshY);
                        e1.endPoint = new Point((pos + iii * 0.5) + 0.5, meshY);
                        e1.drawStartPoint = new Point(pos + iii * 0.5, drawY);
                        e1.drawEndPoint = new Point((pos + iii * 0.5) + 0.5, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                    }
                    pos = startX + fillL + ceW1 + full + remFill+t05+ce05*0.5;

                    // remDif sits between the 0.5 element and the hE group; it is 0 whenever the
                    // remainder was under 0.19.
                    if (remDif > 0)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = remDif;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos, meshY);
                        e1.endPoint = new Point(pos + remDif, meshY);
                        e1.drawStartPoint = new Point(pos, drawY);
                        e1.drawEndPoint = new Point(pos + remDif, drawY);
                        e1.randTyp = EdgeType.filler;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX + fillL + ceW1 + full + remFill + t05+ce05*0.5+remDif;
                    // hE units form the last group before the end CE and right filler.
                    for (int iii = 0; iii < hE; iii++)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = 1;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos + iii, meshY);
                        e1.endPoint = new Point(pos + iii + 1, meshY);
                        e1.drawStartPoint = new Point(pos + iii, drawY);
                        e1.drawEndPoint = new Point(pos + iii + 1, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                    }
                    pos = startX + fillL + ceW1 + full + remFill + t05 + ce05 * 0.5 + remDif+hE;
                    if (endWithCE)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = ceW2;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos, meshY);
                        e1.endPoint = new Point(pos + ceW2, meshY);
                        e1.drawStartPoint = new Point(pos, drawY);
                        e1.drawEndPoint = new Point(pos + ceW2, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        e1.isCE = true;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX + fillL + ceW1 + full + remFill + t05 + ce05 * 0.5 + remDif + hE+ceW2;
                    // The right filler ends at startX plus both fillers and the original length,
                    // up to rounding.
                    if (fillR > 0)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = fillR;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos, meshY);
                        e1.endPoint = new Point(pos + fillR, meshY);
                        e1.drawStartPoint = new Point(pos, drawY);
                        e1.drawEndPoint = new Point(pos + fillR, drawY);
                        e1.randTyp = EdgeType.filler;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    // The first and last entries are flagged as the row's ends.
                    horList[0].leftEnd = true;
                    horList[horList.Count - 1].rightEnd = true;
                }
                else
                {
                    // Right-to-left uses the same split as the left-to-right branch, except for
                    // floorLen 1 below.
                    if (floorLen % 2 == 0)
                    {
                        full = floorLen / 2;
                        hE = floorLen / 2;

                        if (rem >= 0.5)
                        {
                            ce05 = 1;
                            rem = Math.Round(rem - 0.5, 2);
                        }
                        if (rem < 0.19)
                        {
                            remFill = rem;
                        }
                        else
                        {
                            remFill = Math.Round(rem / 2, 2);
                            remDif = rem - remFill;
                        }
                    }
                    else
                    {
                        // With a single unit, hE rather than full takes it. hE is built first from
                        // startX, so the unit sits at the row's starting (right) end, just as full
                        // does at the starting (left) end in the left-to-right branch.
                        if (floorLen < 3)
                        {
                            hE = 1;
                            t05 = 0;
                            full = floorLen - hE;
                        }
                        else
                        {
                            full = floorLen / 3;
                            hE = floorLen / 3;
                            t05 = floorLen - full - hE;
                        }
                        if (rem >= 0.5)
                        {
                            ce05 = 1;
                            rem = Math.Round(rem - 0.5, 2);
                        }
                        if (rem < 0.19)
                        {
                            remFill = rem;
                        }
                        else
                        {
                            remFill = Math.Round(rem / 2, 2);
                            remDif = rem - remFill;
                        }
                    }
                    // Builds leftwards from startX: fillR, start CE, hE units, remDif, 0.5
                    // element, t05 units, remFill, full units, end CE, fillL. pos is the left edge
                    // of everything built so far, and each new element ends at pos. After the
                    // reversal, the order from the left matches the left-to-right branch, with the
                    // end CE on the left and the start CE on the right.
                    pos = startX;
                    if (fillR > 0)
                    {

                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = fillR;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos - fillR, meshY);
                        e1.endPoint = new Point(pos, meshY);
                        e1.drawStartPoint = new Point(pos - fillR, drawY);
                        e1.drawEndPoint = new Point(pos, drawY);
                        e1.randTyp = EdgeType.filler;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }

                    pos = startX - fillR;
                    if (startWithCE)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = ceW1;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos - ceW1, meshY);
                        e1.endPoint = new Point(pos, meshY);
                        e1.drawStartPoint = new Point(pos - ceW1, drawY);
                        e1.drawEndPoint = new Point(pos , drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        e1.isCE = true;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX - fillR - ceW1;
                    for (int iii = 0; iii < hE; iii++)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = 1;
                        e1.drawLength = e1.length;
                        // Unit iii of this group spans [pos - iii - 1, pos - iii].
                        e1.startPoint = new Point(pos - iii-1, meshY);
                        e1.endPoint = new Point(pos - iii, meshY);
                        e1.drawStartPoint = new Point(pos - iii-1, drawY);
                        e1.drawEndPoint = new Point(pos - iii, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                    }
                    pos = startX - fillR - ceW1 - hE;
                    if (remDif > 0)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = remDif;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos - remDif, meshY);
                        e1.endPoint = new Point(pos , meshY);
                        e1.drawStartPoint = new Point(pos - remDif, drawY);
                        e1.drawEndPoint = new Point(pos , drawY);
                        e1.randTyp = EdgeType.filler;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX - fillR - ceW1 - hE- remDif;
                    for (int iii = 0; iii < ce05; iii++)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = 0.5;
                        e1.drawLength = e1.length;
                        // The 0.5 element spans [pos - 0.5, pos], directly left of remDif.
                        e1.startPoint = new Point(pos - iii * 0.5-0.5, meshY);
                        e1.endPoint = new Point((pos - iii * 0.5) , meshY);
                        e1.drawStartPoint = new Point(pos- iii * 0.5 - 0.5, drawY);
                        e1.drawEndPoint = new Point((pos - iii * 0.5) , drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                    }
                    pos = startX - fillR - ceW1 - hE - remDif - ce05 * 0.5;

                    for (int iii = 0; iii < t05; iii++)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = 1;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos - iii-1, meshY);
                        e1.endPoint = new Point(pos - iii, meshY);
                        e1.drawStartPoint = new Point(pos - iii-1, drawY);
                        e1.drawEndPoint = new Point(pos - iii, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                    }

                    pos = startX - fillR - ceW1 - hE - remDif - ce05 * 0.5 - t05;
                    if (remFill > 0)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = remFill;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos - remFill, meshY);
                        e1.endPoint = new Point(pos, meshY);
                        e1.drawStartPoint = new Point(pos - remFill, drawY);
                        e1.drawEndPoint = new Point(pos, drawY);
                        e1.randTyp = EdgeType.filler;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX - fillR - ceW1 - hE - remDif - ce05 * 0.5 - t05-remFill;

                    for (int iii = 0; iii < full; iii++)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = 1;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos - iii-1, meshY);
                        e1.endPoint = new Point(pos - iii, meshY);
                        e1.drawStartPoint = new Point(pos - iii-1, drawY);
                        e1.drawEndPoint = new Point(pos - iii, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                    }
                    pos = startX - fillR - ceW1 - hE - remDif - ce05 * 0.5 - t05 - remFill-full;
                    if (endWithCE)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = ceW2;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos - ceW2, meshY);
                        e1.endPoint = new Point(pos, meshY);
                        e1.drawStartPoint = new Point(pos - ceW2, drawY);
                        e1.drawEndPoint = new Point(pos, drawY);
                        e1.randTyp = EdgeType.eingespannt;
                        e1.posNr = posNr;
                        e1.isCE = true;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    pos = startX - fillR - ceW1 - hE - remDif - ce05 * 0.5 - t05 - remFill - full-ceW2;
                    if (fillL > 0)
                    {
                        IsoElementInfo e1 = new IsoElementInfo();
                        e1.length = fillL;
                        e1.drawLength = e1.length;
                        e1.startPoint = new Point(pos - fillL, meshY);
                        e1.endPoint = new Point(pos, meshY);
                        e1.drawStartPoint = new Point(pos - fillL, drawY);
                        e1.drawEndPoint = new Point(pos, drawY);
                        e1.randTyp = EdgeType.filler;
                        e1.posNr = posNr;
                        posNr++;
                        horList.Add(e1);
                        fillCount++;
                    }
                    // Reversing puts horList in order of increasing x. The posNr values assigned
                    // during building therefore decrease along the list.
                    horList.Reverse();
                    horList[0].leftEnd = true;
                    horList[horList.Count - 1].rightEnd = true;
                }
            }
            catch (Exception)
            {
            }
        }






    }
}
