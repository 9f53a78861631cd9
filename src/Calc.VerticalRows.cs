/*
 * Lays out runs of element records along a vertical line: model points use meshX and drawing
 * points use drawX. Each run starts at startY and walks either down (Y grows) or up (Y falls),
 * appending to the caller's list and numbering every element from the shared posNr counter.
 * FillVerticalRow and FillVerticalRowOptimized both take 0.5 off the length for each CE end, fill
 * the remainder with 1-long elements and then place the fractional rest. The first keeps the rest
 * at the far end and may swap it inward; the second splits the units into groups and spreads the
 * rest as fillers between them. FillEdge rebuilds a free edge's element lists, either collapsing
 * them to one full-length element or refilling them through FillEdgeSegment with CE flags read
 * from the ring of FreeEdgeNodes. All three methods swallow every exception, so a failure leaves
 * whatever was already added or changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace IsoDesign
{
    public partial class Calc
    {
        /// <summary>
        /// Builds one row as a walk from startY: ao filler, start CE, whole units, rest, end CE,
        /// then au filler when going down, with au and ao trading places when going up. posNr rises
        /// by one for each element added. Example going down with length 4.37, startWithCE, ao 0.1,
        /// au 0.2 and startY 0: ao covers 0 to 0.1, the CE covers 0.1 to 0.6, three units reach
        /// 3.6, the rest of 0.87 reaches 4.47 and au reaches 4.67.
        /// </summary>
        static void FillVerticalRow(List<IsoElementInfo> vertList, bool topToBottom, double length, double au, double ao, ref int posNr, ref int fillCount, double meshX, double drawX, double startY, bool startWithCE = false, bool endWithCE = false)
        {
            try
            {
                // Each CE end takes 0.5 off the usable length. When its flag is false the value
                // stays 0, so every later cursor step for that end adds nothing and the pieces
                // still abut.
                double ceLen = 0;
                double ceLenEnd = 0;

                if (startWithCE == true)
                {
                    ceLen = 0.5;
                }
                if (endWithCE == true)
                {
                    ceLenEnd = 0.5;
                }
                length -= ceLen + ceLenEnd;
                // The whole part of the remaining length becomes the count of 1-long elements. For
                // example, 4.37 with a start CE leaves 3.87, which gives 3 units.
                int numberOfOneLenEle = (int)Math.Floor(length);
                // Rounding to two decimals clears the binary noise of the subtraction (3.87 - 3 is
                // not exactly 0.87), so the rest > 0 test below does not fire on a leftover near
                // 1e-15.
                double rest = Math.Round(length - numberOfOneLenEle, 2);
                if (topToBottom == true)
                {
                    //					tobottom
                    if (ao > 0)
                    {
                        // The ao filler is laid only when ao is positive. The cursor still
                        // advances by ao below, which moves it by 0 when the filler was skipped.
                        IsoElementInfo eAo = new IsoElementInfo();
                        eAo.length = ao;
                        eAo.drawLength = eAo.length;
                        eAo.startPoint = new Point(meshX, startY);
                        eAo.endPoint = new Point(meshX, startY + ao);
                        eAo.drawStartPoint = new Point(drawX, startY);
                        eAo.drawEndPoint = new Point(drawX, startY + ao);
                        eAo.randTyp = EdgeType.filler;
                        eAo.posNr = posNr++;
                        vertList.Add(eAo);
                    }
                    startY += ao;
                    if (startWithCE == true)
                    {
                        IsoElementInfo ceAnfang = new IsoElementInfo();
                        ceAnfang.length = ceLen;
                        ceAnfang.drawLength = ceAnfang.length;
                        ceAnfang.startPoint = new Point(meshX, startY);
                        ceAnfang.endPoint = new Point(meshX, startY + ceLen);
                        ceAnfang.drawStartPoint = new Point(drawX, startY);
                        ceAnfang.drawEndPoint = new Point(drawX, startY + ceLen);
                        ceAnfang.randTyp = EdgeType.eingespannt;
                        ceAnfang.posNr = posNr++;
                        ceAnfang.isCE = true;
                        vertList.Add(ceAnfang);
                    }
                    // startY acts as a running cursor. Each step adds the span just laid, so the
                    // start of each piece equals the end of the one before it.
                    startY += ceLen;
                    // Unit i spans startY+i to startY+i+1 without moving the cursor inside the
                    // loop. The cursor jumps by the whole count after the loop.
                    for (int i = 0; i < numberOfOneLenEle; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 1;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, startY + i);
                        vertRand.endPoint = new Point(meshX, startY + i + 1);
                        vertRand.drawStartPoint = new Point(drawX, startY + i);
                        vertRand.drawEndPoint = new Point(drawX, startY + i + 1);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    startY += numberOfOneLenEle;
                    if (rest > 0)
                    {
                        // A rest above the class threshold minEleSize becomes its own element:
                        // eingespannt from 0.25 upward and filler below that. Example: 0.87 gives
                        // an eingespannt piece, while 0.2 gives a filler if 0.2 exceeds
                        // minEleSize.
                        if (rest > minEleSize)
                        {
                            IsoElementInfo eRest = new IsoElementInfo();
                            eRest.length = rest;
                            eRest.drawLength = eRest.length;
                            eRest.startPoint = new Point(meshX, startY);
                            eRest.endPoint = new Point(meshX, startY + rest);
                            eRest.drawStartPoint = new Point(drawX, startY);
                            eRest.drawEndPoint = new Point(drawX, startY + rest);
                            eRest.randTyp = EdgeType.eingespannt;
                            if (rest < 0.25)
                            {
                                eRest.randTyp = EdgeType.filler;
                            }
                            eRest.posNr = posNr++;
                            vertList.Add(eRest);
                        }
                        else
                        {
                            // A rest too small to stand alone is added to the last element already
                            // in the list, stretching its length, drawLength and end Y by the
                            // rest. That element is the last unit, or the start CE or ao filler
                            // when no unit was laid, or an element from before this call. On an
                            // empty list the index is -1 and the catch ends the method.
                            IsoElementInfo ele = vertList[vertList.Count - 1];
                            ele.length = ele.length + rest;
                            ele.drawLength = ele.drawLength + rest;
                            ele.endPoint.Y = ele.endPoint.Y + rest;
                            ele.drawEndPoint.Y = ele.drawEndPoint.Y + rest;
                        }
                    }
                    // The cursor moves by rest in both cases, because a merged rest moved the
                    // previous element's end by the same amount.
                    startY += rest;
                    if (endWithCE == true)
                    {
                        IsoElementInfo ceEnde = new IsoElementInfo();
                        ceEnde.length = ceLenEnd;
                        ceEnde.drawLength = ceEnde.length;
                        ceEnde.startPoint = new Point(meshX, startY);
                        ceEnde.endPoint = new Point(meshX, startY + ceLenEnd);
                        ceEnde.drawStartPoint = new Point(drawX, startY);
                        ceEnde.drawEndPoint = new Point(drawX, startY + ceLenEnd);
                        ceEnde.randTyp = EdgeType.eingespannt;
                        ceEnde.isCE = true;
                        ceEnde.posNr = posNr++;
                        vertList.Add(ceEnde);
                    }
                    startY += ceLenEnd;
                    if (au > 0)
                    {
                        IsoElementInfo eAu = new IsoElementInfo();
                        eAu.length = au;
                        eAu.drawLength = eAu.length;
                        eAu.startPoint = new Point(meshX, startY);
                        eAu.endPoint = new Point(meshX, startY + au);
                        eAu.drawStartPoint = new Point(drawX, startY);
                        eAu.drawEndPoint = new Point(drawX, startY + au);
                        eAu.randTyp = EdgeType.filler;
                        eAu.posNr = posNr++;
                        vertList.Add(eAu);
                    }

                    // The swap is tried only when the list holds more than two elements beyond
                    // fillCount. The index starts at the last element and steps back over the au
                    // filler and the end CE when they exist, landing on the rest piece or the last
                    // unit. In the 4.37 example, index points at the 0.87 rest, which is shorter
                    // than the unit before it, so the two are switched.
                    if (vertList.Count - fillCount > 2)
                    {
                        int index = vertList.Count - 1;
                        if (au > 0) index--;
                        if (endWithCE) index--;
                        //ist der Rest bei Max-Y und ist kleiner als 1m und kleiner als vor Rest dann vertausche
                        if (vertList[index].length < 1)
                        {
                            // Both tests must hold: the piece is shorter than 1 and shorter than
                            // its predecessor. A full unit or a rest merged into a longer piece is
                            // left in place.
                            if (vertList[index].length < vertList[index - 1].length)
                            {
                                SwitchIsoElements(vertList, index - 1, index);
                            }
                        }
                    }

                    // These flags mark list index 0 and the final index, which are this row's ends
                    // only when the list held nothing before the call. They are set only in the
                    // downward branch.
                    vertList[0].topEnd = true;
                    vertList[vertList.Count - 1].bottomEnd = true;
                }
                else
                {
                    //					vonbottom
                    if (au > 0)
                    {
                        // Going up, the au filler comes first. Its start is the upper point,
                        // startY-au, and its end is startY, whereas each later piece starts at the
                        // cursor and ends higher at a lower Y.
                        IsoElementInfo eAu = new IsoElementInfo();
                        eAu.length = au;
                        eAu.drawLength = eAu.length;
                        eAu.startPoint = new Point(meshX, startY - au);
                        eAu.endPoint = new Point(meshX, startY);
                        eAu.drawStartPoint = new Point(drawX, startY - au);
                        eAu.drawEndPoint = new Point(drawX, startY);
                        eAu.randTyp = EdgeType.filler;
                        eAu.posNr = posNr++;
                        vertList.Add(eAu);
                    }
                    // From here on the cursor decreases by each span laid, mirroring the additions
                    // in the downward branch.
                    startY -= au;
                    if (startWithCE == true)
                    {
                        IsoElementInfo ceAnfang = new IsoElementInfo();
                        ceAnfang.length = ceLen;
                        ceAnfang.drawLength = ceAnfang.length;
                        ceAnfang.startPoint = new Point(meshX, startY);
                        ceAnfang.endPoint = new Point(meshX, startY - ceLen);
                        ceAnfang.drawStartPoint = new Point(drawX, startY);
                        ceAnfang.drawEndPoint = new Point(drawX, startY - ceLen);
                        ceAnfang.randTyp = EdgeType.eingespannt;
                        ceAnfang.posNr = posNr++;
                        ceAnfang.isCE = true;
                        vertList.Add(ceAnfang);
                    }
                    startY -= ceLen;
                    for (int i = 0; i < numberOfOneLenEle; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 1;
                        vertRand.drawLength = vertRand.length;
                        // Going up, unit i spans startY-i down to startY-i-1 in Y.
                        vertRand.startPoint = new Point(meshX, startY - i);
                        vertRand.endPoint = new Point(meshX, startY - i - 1);
                        vertRand.drawStartPoint = new Point(drawX, startY - i);
                        vertRand.drawEndPoint = new Point(drawX, startY - i - 1);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    startY -= numberOfOneLenEle;
                    if (rest > 0)
                    {
                        // The same threshold and the same 0.25 filler rule apply as going down.
                        if (rest > minEleSize)
                        {
                            IsoElementInfo eRest = new IsoElementInfo();
                            eRest.length = rest;
                            eRest.drawLength = eRest.length;
                            eRest.startPoint = new Point(meshX, startY);
                            eRest.endPoint = new Point(meshX, startY - rest);
                            eRest.drawStartPoint = new Point(drawX, startY);
                            eRest.drawEndPoint = new Point(drawX, startY - rest);
                            eRest.randTyp = EdgeType.eingespannt;
                            if (rest < 0.25)
                            {
                                eRest.randTyp = EdgeType.filler;
                            }
                            eRest.posNr = posNr++;
                            vertList.Add(eRest);
                        }
                        else
                        {
                            IsoElementInfo ele = vertList[vertList.Count - 1];
                            ele.length = ele.length + rest;
                            ele.drawLength = ele.drawLength + rest;
                            // Going upward the free end of a piece is the end point side at the
                            // lower Y, so the merged rest moves endPoint up here, while the
                            // top-down branch moves endPoint down.
                            ele.endPoint.Y = ele.endPoint.Y - rest;
                            ele.drawEndPoint.Y = ele.drawEndPoint.Y - rest;
                        }
                    }
                    startY -= rest;
                    if (endWithCE == true)
                    {
                        IsoElementInfo ceEnde = new IsoElementInfo();
                        ceEnde.length = ceLenEnd;
                        ceEnde.drawLength = ceEnde.length;
                        ceEnde.startPoint = new Point(meshX, startY);
                        ceEnde.endPoint = new Point(meshX, startY - ceLenEnd);
                        ceEnde.drawStartPoint = new Point(drawX, startY);
                        ceEnde.drawEndPoint = new Point(drawX, startY - ceLenEnd);
                        ceEnde.randTyp = EdgeType.eingespannt;
                        ceEnde.posNr = posNr++;
                        ceEnde.isCE = true;
                        vertList.Add(ceEnde);
                    }
                    startY -= ceLenEnd;
                    if (ao > 0)
                    {
                        IsoElementInfo eAo = new IsoElementInfo();
                        eAo.length = ao;
                        eAo.drawLength = eAo.length;
                        eAo.startPoint = new Point(meshX, startY);
                        eAo.endPoint = new Point(meshX, startY - ao);
                        eAo.drawStartPoint = new Point(drawX, startY);
                        eAo.drawEndPoint = new Point(drawX, startY - ao);
                        eAo.randTyp = EdgeType.filler;
                        eAo.posNr = posNr++;
                        vertList.Add(eAo);
                    }

                    // The check is the same as going down, but the index steps back over the ao
                    // filler because ao is laid last in this direction. No topEnd or bottomEnd
                    // flags are set in this branch.
                    if (vertList.Count - fillCount > 2)
                    {
                        int index = vertList.Count - 1;
                        if (ao > 0) index--;
                        if (endWithCE) index--;
                        //ist der Rest bei MaxY und ist kleiner als 1m und 1er Feld ist groesser als Rest, im nachhinein umdrehen
                        if (vertList[index].length < 1)
                        {
                            if (vertList[index].length < vertList[index - 1].length)
                            {
                                SwitchIsoElements(vertList, index - 1, index);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes the same inputs and uses the same cursor scheme as FillVerticalRow, but it never
        /// merges or swaps, has no minEleSize check, and lays every rest piece as a filler. The
        /// units are split into groups: halves for an even count, and thirds (or 1 and 0) for an
        /// odd count. At most one 0.5 element and two rest fillers sit between the groups.
        /// </summary>
        static void FillVerticalRowOptimized(List<IsoElementInfo> vertList, bool topToBottom, double length, double au, double ao, ref int posNr, ref int fillCount, double meshX, double drawX, double startY, bool startWithCE = false, bool endWithCE = false)
        {
            try
            {
                double ceLen = 0;
                double ceLenEnd = 0;

                if (startWithCE == true)
                {
                    ceLen = 0.5;
                }
                if (endWithCE == true)
                {
                    ceLenEnd = 0.5;
                }
                length -= ceLen + ceLenEnd;
                int numberOfOneLenEle = (int)Math.Floor(length);

                int getNumberOfFirstEle = 0;
                int getNumberOfMiddleEle = 0;
                int getNumberOfLastEle = 0;
                int getNumberOf_05m_Ele = 0;
                double preDe = 0;
                double looseDe = 0;
                // rand_au holds ao and rand_ao holds au. Because of the order in which they are
                // used below, ao still ends up at the top and au at the bottom in both directions.
                double rand_au = ao;
                double rand_ao = au;
                double rest = Math.Round(length - numberOfOneLenEle, 2);
                double optY = startY;

                if (topToBottom == true)
                {
                    // An even count splits into equal halves, with no middle group. For example, 6
                    // units give 3 and 3.
                    if (numberOfOneLenEle % 2 == 0)
                    {
                        //wird in der Mitte geteilt
                        getNumberOfFirstEle = numberOfOneLenEle / 2;
                        getNumberOfLastEle = numberOfOneLenEle / 2;
                        // A rest of 0.5 or more yields one extra 0.5 element and leaves the
                        // remainder. For example, 0.8 becomes a 0.5 piece and a rest of 0.3.
                        if(rest >= 0.50)
                        {
                            getNumberOf_05m_Ele = 1;
                            rest = Math.Round(rest - 0.5, 2);
                        }
                        // A rest under 0.19 goes whole into preDe. A larger rest is halved and
                        // rounded to two decimals for preDe, and looseDe takes the remainder, so
                        // together they still equal rest. For example, 0.3 gives 0.15 and 0.15.
                        if(rest < 0.19)
                        {
                            preDe = rest;
                        }
                        else
                        {
                            preDe = Math.Round(rest / 2, 2);
                            looseDe = rest - preDe;
                        }
                    }
                    else
                    {
                        //Aufspalten
                        if (numberOfOneLenEle < 3)
                        {
                            //1 vorne unverschieblich, Rest nach hinten biegsam
                            getNumberOfFirstEle = 1;
                            getNumberOfMiddleEle = 0;
                            // Only a count of 1 reaches this case, giving one unit in the first
                            // group and none in the last.
                            getNumberOfLastEle = numberOfOneLenEle - getNumberOfFirstEle;
                        }
                        else
                        {
                            //Aufspaltung in 3 fast gleiche Abschnite, wobei hinten der Reste steht, verschieblich
                            // 9 / 3 => 3 / 3 / 3
                            // 10 / 3 => 3 / 3 / 4
                            getNumberOfFirstEle = numberOfOneLenEle / 3;
                            getNumberOfLastEle = numberOfOneLenEle / 3;
                            // First and last each get the integer third, and the middle takes what
                            // is left. For example, 7 units give 2, 3 and 2.
                            getNumberOfMiddleEle = numberOfOneLenEle - getNumberOfFirstEle - getNumberOfLastEle;
                        }                        
                        if(rest >= 0.50)
                        {
                            getNumberOf_05m_Ele = 1;
                            rest = Math.Round(rest - 0.5, 2);
                        }
                        if(rest < 0.19)
                        {
                            preDe = rest;
                        }
                        else
                        {
                            preDe = Math.Round(rest / 2, 2);
                            looseDe = rest - preDe;
                        }
                    }

                    //					tobottom
                    optY = startY;
                    // The downward walk is: ao filler, start CE, first group, preDe, middle group,
                    // 0.5 piece, looseDe, last group, end CE, au filler. Example with length 7.8,
                    // no CE and no fillers: 2 units, 0.15, 3 units, 0.5, 0.15, 2 units, which sums
                    // to 7.8.
                    if (rand_au > 0)
                    {
                        IsoElementInfo eAo = new IsoElementInfo();
                        eAo.length = ao;
                        eAo.drawLength = eAo.length;
                        eAo.startPoint = new Point(meshX, optY);
                        eAo.endPoint = new Point(meshX, optY + rand_au);
                        eAo.drawStartPoint = new Point(drawX, optY);
                        eAo.drawEndPoint = new Point(drawX, optY + rand_au);
                        eAo.randTyp = EdgeType.filler;
                        eAo.posNr = posNr++;
                        vertList.Add(eAo);
                    }
                    optY += rand_au;
                    if (startWithCE == true)
                    {
                        IsoElementInfo ceAnfang = new IsoElementInfo();
                        ceAnfang.length = ceLen;
                        ceAnfang.drawLength = ceAnfang.length;
                        ceAnfang.startPoint = new Point(meshX, optY);
                        ceAnfang.endPoint = new Point(meshX, optY + ceLen);
                        ceAnfang.drawStartPoint = new Point(drawX, optY);
                        ceAnfang.drawEndPoint = new Point(drawX, optY + ceLen);
                        ceAnfang.randTyp = EdgeType.eingespannt;
                        ceAnfang.posNr = posNr++;
                        ceAnfang.isCE = true;
                        vertList.Add(ceAnfang);
                    }
                    optY += ceLen;
                    for (int i = 0; i < getNumberOfFirstEle; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 1;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, optY + i);
                        vertRand.endPoint = new Point(meshX, optY + i + 1);
                        vertRand.drawStartPoint = new Point(drawX, optY + i);
                        vertRand.drawEndPoint = new Point(drawX, optY + i + 1);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    optY += getNumberOfFirstEle;
                    // A zero preDe adds no element, and the cursor moves by 0.
                    if (preDe > 0)
                    {
                        IsoElementInfo eRest = new IsoElementInfo();
                        eRest.length = preDe;
                        eRest.drawLength = eRest.length;
                        eRest.startPoint = new Point(meshX, optY);
                        eRest.endPoint = new Point(meshX, optY + preDe);
                        eRest.drawStartPoint = new Point(drawX, optY);
                        eRest.drawEndPoint = new Point(drawX, optY + preDe);
                        eRest.randTyp = EdgeType.filler;
                        eRest.posNr = posNr++;
                        vertList.Add(eRest);
                    }
                    optY += preDe;
                    for (int i = 0; i < getNumberOfMiddleEle; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 1;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, optY + i);
                        vertRand.endPoint = new Point(meshX, optY + i + 1);
                        vertRand.drawStartPoint = new Point(drawX, optY + i);
                        vertRand.drawEndPoint = new Point(drawX, optY + i + 1);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    optY += getNumberOfMiddleEle;
                    // getNumberOf_05m_Ele is 0 or 1, so this loop adds at most one 0.5 eingespannt
                    // piece right after the middle group.
                    for (int i = 0; i < getNumberOf_05m_Ele; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 0.5f;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, optY + (i * 0.5f));
                        vertRand.endPoint = new Point(meshX, optY + (i * 0.5f) + 0.5f);
                        vertRand.drawStartPoint = new Point(drawX, optY + (i * 0.5f));
                        vertRand.drawEndPoint = new Point(drawX, optY + (i * 0.5f) + 0.5f);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    optY += getNumberOf_05m_Ele * 0.5;
                    // looseDe is positive only when the rest reached 0.19 and was split. It sits
                    // between the 0.5 piece and the last group.
                    if (looseDe > 0)
                    {
                        IsoElementInfo eRest = new IsoElementInfo();
                        eRest.length = looseDe;
                        eRest.drawLength = eRest.length;
                        eRest.startPoint = new Point(meshX, optY);
                        eRest.endPoint = new Point(meshX, optY + looseDe);
                        eRest.drawStartPoint = new Point(drawX, optY);
                        eRest.drawEndPoint = new Point(drawX, optY + looseDe);
                        eRest.randTyp = EdgeType.filler;
                        eRest.posNr = posNr++;
                        vertList.Add(eRest);
                    }
                    optY += looseDe;
                    for (int i = 0; i < getNumberOfLastEle; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 1;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, optY + i);
                        vertRand.endPoint = new Point(meshX, optY + i + 1);
                        vertRand.drawStartPoint = new Point(drawX, optY + i);
                        vertRand.drawEndPoint = new Point(drawX, optY + i + 1);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    optY += getNumberOfLastEle;
                    if (endWithCE == true)
                    {
                        IsoElementInfo ceEnde = new IsoElementInfo();
                        ceEnde.length = ceLenEnd;
                        ceEnde.drawLength = ceEnde.length;
                        ceEnde.startPoint = new Point(meshX, optY);
                        ceEnde.endPoint = new Point(meshX, optY + ceLenEnd);
                        ceEnde.drawStartPoint = new Point(drawX, optY);
                        ceEnde.drawEndPoint = new Point(drawX, optY + ceLenEnd);
                        ceEnde.randTyp = EdgeType.eingespannt;
                        ceEnde.isCE = true;
                        ceEnde.posNr = posNr++;
                        vertList.Add(ceEnde);
                    }
                    optY += ceLenEnd;
                    if (rand_ao > 0)
                    {
                        IsoElementInfo eAu = new IsoElementInfo();
                        eAu.length = rand_ao;
                        eAu.drawLength = eAu.length;
                        eAu.startPoint = new Point(meshX, optY);
                        eAu.endPoint = new Point(meshX, optY + rand_ao);
                        eAu.drawStartPoint = new Point(drawX, optY);
                        eAu.drawEndPoint = new Point(drawX, optY + rand_ao);
                        eAu.randTyp = EdgeType.filler;
                        eAu.posNr = posNr++;
                        vertList.Add(eAu);
                    }
                    // As in FillVerticalRow, the flags go on list index 0 and the final index, and
                    // only in the downward branch.
                    vertList[0].topEnd = true;
                    vertList[vertList.Count - 1].bottomEnd = true;
                }
                else
                {
                    
                    // Upward, the counts are worked out with the roles mirrored. The single unit
                    // of the odd small case goes to the last group, and looseDe takes the small
                    // rest or the rounded half. Since the upward walk lays the last group first,
                    // the piece laid first from startY gets the same share as in the downward
                    // branch.
                    if (numberOfOneLenEle % 2 == 0)
                    {
                        //wird in der Mitte geteilt
                        getNumberOfFirstEle = numberOfOneLenEle / 2;
                        getNumberOfLastEle = numberOfOneLenEle / 2;
                        if (rest >= 0.50)
                        {
                            getNumberOf_05m_Ele = 1;
                            rest = Math.Round(rest - 0.5, 2);
                        }
                        if (rest < 0.19)
                        {
                            looseDe = rest;
                        }
                        else
                        {
                            looseDe = Math.Round(rest / 2, 2);
                            preDe = rest - looseDe;
                        }
                    }
                    else
                    {
                        //Aufspalten
                        if (numberOfOneLenEle < 3)
                        {
                            //1 vorne unverschieblich, Rest nach hinten biegsam
                            getNumberOfLastEle = 1;
                            getNumberOfMiddleEle = 0;
                            // For a count of 1 this leaves no unit in the first group, the mirror
                            // of the downward case.
                            getNumberOfFirstEle = numberOfOneLenEle - getNumberOfLastEle;
                        }
                        else
                        {
                            //Aufspaltung in 3 fast gleiche Abschnite, wobei hinten der Reste steht, verschieblich
                            // 9 / 3 => 3 / 3 / 3
                            // 10 / 3 => 3 / 3 / 4
                            getNumberOfFirstEle = numberOfOneLenEle / 3;
                            getNumberOfLastEle = numberOfOneLenEle / 3;
                            getNumberOfMiddleEle = numberOfOneLenEle - getNumberOfFirstEle - getNumberOfLastEle;
                        }
                        if (rest >= 0.50)
                        {
                            getNumberOf_05m_Ele = 1;
                            rest = Math.Round(rest - 0.5, 2);
                        }
                        if (rest < 0.19)
                        {
                            looseDe = rest;
                        }
                        else
                        {
                            looseDe = Math.Round(rest / 2, 2);
                            preDe = rest - looseDe;
                        }
                    }

                    optY = startY;
                    // The upward walk is: au filler, start CE, last group, looseDe, 0.5 piece,
                    // middle group, preDe, first group, end CE, ao filler. Read from the top down,
                    // this puts the pieces in the same slots as the downward walk.
                    if (rand_ao > 0)
                    {
                        IsoElementInfo eAu = new IsoElementInfo();
                        eAu.length = rand_ao;
                        eAu.drawLength = eAu.length;
                        eAu.startPoint = new Point(meshX, optY);
                        eAu.endPoint = new Point(meshX, optY - rand_ao);
                        eAu.drawStartPoint = new Point(drawX, optY);
                        eAu.drawEndPoint = new Point(drawX, optY - rand_ao);
                        eAu.randTyp = EdgeType.filler;
                        eAu.posNr = posNr++;
                        vertList.Add(eAu);
                    }
                    optY -= rand_ao;
                    if (startWithCE == true)
                    {
                        IsoElementInfo ceAnfang = new IsoElementInfo();
                        ceAnfang.length = ceLen;
                        ceAnfang.drawLength = ceAnfang.length;
                        ceAnfang.startPoint = new Point(meshX, optY);
                        ceAnfang.endPoint = new Point(meshX, optY - ceLen);
                        ceAnfang.drawStartPoint = new Point(drawX, optY);
                        ceAnfang.drawEndPoint = new Point(drawX, optY - ceLen);
                        ceAnfang.randTyp = EdgeType.eingespannt;
                        ceAnfang.posNr = posNr++;
                        ceAnfang.isCE = true;
                        vertList.Add(ceAnfang);
                    }
                    optY -= ceLen;
                    // Units here run from optY-i to optY-i-1, each one higher than the last.
                    for (int i = 0; i < getNumberOfLastEle; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 1;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, optY - i);
                        vertRand.endPoint = new Point(meshX, optY - i - 1);
                        vertRand.drawStartPoint = new Point(drawX, optY - i);
                        vertRand.drawEndPoint = new Point(drawX, optY - i - 1);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    optY -= getNumberOfLastEle;

                    if (looseDe > 0)
                    {
                        IsoElementInfo eRest = new IsoElementInfo();
                        eRest.length = looseDe;
                        eRest.drawLength = eRest.length;
                        eRest.startPoint = new Point(meshX, optY);
                        eRest.endPoint = new Point(meshX, optY - looseDe);
                        eRest.drawStartPoint = new Point(drawX, optY);
                        eRest.drawEndPoint = new Point(drawX, optY - looseDe);
                        eRest.randTyp = EdgeType.filler;
                        eRest.posNr = posNr++;
                        vertList.Add(eRest);
                    }
                    optY -= looseDe;

                    for (int i = 0; i < getNumberOf_05m_Ele; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 0.5f;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, optY - i*0.5f);
                        vertRand.endPoint = new Point(meshX, optY - i * 0.5f - 0.5f);
                        vertRand.drawStartPoint = new Point(drawX, optY - i * 0.5f);
                        vertRand.drawEndPoint = new Point(drawX, optY - i * 0.5f - 0.5f);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    optY -= getNumberOf_05m_Ele * 0.5;

                    for (int i = 0; i < getNumberOfMiddleEle; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 1;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, optY - i);
                        vertRand.endPoint = new Point(meshX, optY - i - 1);
                        vertRand.drawStartPoint = new Point(drawX, optY - i);
                        vertRand.drawEndPoint = new Point(drawX, optY - i - 1);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    optY -= getNumberOfMiddleEle;

                    if (preDe > 0)
                    {
                        IsoElementInfo eRest = new IsoElementInfo();
                        eRest.length = preDe;
                        eRest.drawLength = eRest.length;
                        eRest.startPoint = new Point(meshX, optY);
                        eRest.endPoint = new Point(meshX, optY - preDe );
                        eRest.drawStartPoint = new Point(drawX, optY);
                        eRest.drawEndPoint = new Point(drawX, optY - preDe );
                        eRest.randTyp = EdgeType.filler;
                        eRest.posNr = posNr++;
                        vertList.Add(eRest);
                    }
                    optY -= preDe;

                    for (int i = 0; i < getNumberOfFirstEle; i++)
                    {
                        IsoElementInfo vertRand = new IsoElementInfo();
                        vertRand.length = 1;
                        vertRand.drawLength = vertRand.length;
                        vertRand.startPoint = new Point(meshX, optY - i);
                        vertRand.endPoint = new Point(meshX, optY - i - 1);
                        vertRand.drawStartPoint = new Point(drawX, optY - i);
                        vertRand.drawEndPoint = new Point(drawX, optY - i - 1);
                        vertRand.randTyp = EdgeType.eingespannt;
                        vertRand.posNr = posNr++;
                        vertList.Add(vertRand);
                    }
                    optY -= getNumberOfFirstEle;

                    if (endWithCE == true)
                    {
                        IsoElementInfo ceEnde = new IsoElementInfo();
                        ceEnde.length = ceLenEnd;
                        ceEnde.drawLength = ceEnde.length;
                        ceEnde.startPoint = new Point(meshX, optY);
                        ceEnde.endPoint = new Point(meshX, optY - ceLenEnd);
                        ceEnde.drawStartPoint = new Point(drawX, optY);
                        ceEnde.drawEndPoint = new Point(drawX, optY - ceLenEnd);
                        ceEnde.randTyp = EdgeType.eingespannt;
                        ceEnde.isCE = true;
                        ceEnde.posNr = posNr++;
                        vertList.Add(ceEnde);
                    }
                    optY -= ceLenEnd;
                    // The ao filler is laid last going up, with length ao and its end at the lower
                    // Y. This branch sets no topEnd or bottomEnd flags.
                    if (rand_au > 0)
                    {
                        IsoElementInfo eAo = new IsoElementInfo();
                        eAo.length = ao;
                        eAo.drawLength = eAo.length;
                        eAo.startPoint = new Point(meshX, optY);
                        eAo.endPoint = new Point(meshX, optY - rand_au);
                        eAo.drawStartPoint = new Point(drawX, optY);
                        eAo.drawEndPoint = new Point(drawX, optY - rand_au);
                        eAo.randTyp = EdgeType.filler;
                        eAo.posNr = posNr++;
                        vertList.Add(eAo);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds freeEdge.eleLists. It returns early with a single full-edge element if any
        /// existing element is freierRand or bruestung. Otherwise it fills the edge through
        /// FillEdgeSegment, types every element with SetIsoTyp, selects the first element and syncs
        /// the cbAnz list count.
        /// </summary>
        public static void FillEdge(FreeEdge freeEdge, EdgeType et = EdgeType.eingespannt)
        {
            try
            {
                // The current position is read from the global project state. It supplies
                // BetondeckungIndex, DaemmungTyp, FreeEdgeList and FreeEdgeNodes below.
                IsoPosition_ iP = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                EdgeType ty = EdgeType.bruestung;
                //überprüfe od am freirand ein Level Sprung ist
                foreach (List<IsoElementInfo> liste in freeEdge.eleLists)
                {
                    foreach(IsoElementInfo ele in liste)
                    {
                        // The first element found with either type decides the outcome. The type
                        // stays bruestung unless that element is freierRand.
                        if(ele.randTyp == EdgeType.freierRand || ele.randTyp == EdgeType.bruestung)
                        {
                            if(ele.randTyp == EdgeType.freierRand)
                            {
                                ty = EdgeType.freierRand;
                            }
                            // The outer list being enumerated is cleared here. The return right
                            // after the add is what stops the foreach from stepping on, which
                            // would throw on the modified collection.
                            freeEdge.eleLists.Clear();
                            freeEdge.eleLists.Add(new List<IsoElementInfo>());
                            IsoElementInfo b = new IsoElementInfo();
                            // The replacement element spans the whole edge: length and both point
                            // pairs are rounded to five decimals, cv comes from the position's
                            // BetondeckungIndex, and no posNr is set.
                            b.length = Math.Round(freeEdge.GetLength(), 5);
                            b.cv = iP.BetondeckungIndex;
                            b.drawLength = b.length;
                            b.startPoint = new Point(Math.Round(freeEdge.startPoint.X, 5), Math.Round(freeEdge.startPoint.Y, 5));
                            b.endPoint = new Point(Math.Round(freeEdge.endPoint.X, 5), Math.Round(freeEdge.endPoint.Y, 5));
                            b.drawStartPoint = new Point(Math.Round(freeEdge.startPoint.X, 5), Math.Round(freeEdge.startPoint.Y, 5));
                            b.drawEndPoint = new Point(Math.Round(freeEdge.endPoint.X, 5), Math.Round(freeEdge.endPoint.Y, 5));
                            b.randTyp = ty;
                            freeEdge.eleLists[0].Add(b);
                            return;
                        }
                    }
                }

                //Parameter vorab
                bool startCE = false;
                bool endCE = false;
                // CE flags are only looked up for ISOPRO120 insulation. For any other type both
                // stay false.
                if (iP.DaemmungTyp == DampingType.ISOPRO120)
                {
                    //vorab ermitteln ob kragenden Enden CE beanspruchen
                    int tryVal = freeEdge.ID + 1;
                    if (tryVal > iP.FreeEdgeList.Count - 1)
                        tryVal = 0;
                    startCE = iP.FreeEdgeNodes[freeEdge.ID].hasCE;
                    endCE = iP.FreeEdgeNodes[tryVal].hasCE;
                }

                //Add Group
                IsoElementInfo b1 = new IsoElementInfo();
                List<IsoElementInfo> elements = new List<IsoElementInfo>();
                freeEdge.eleLists = new List<List<IsoElementInfo>>();
                freeEdge.eleLists.Add(elements);
                elements.Add(b1);
                // The endpoints are rounded to five decimals, the same rounding the collapse path
                // uses.
                Point startPoint = new Point() { X = Math.Round(freeEdge.startPoint.X, 5), Y = Math.Round(freeEdge.startPoint.Y, 5) };
                Point endPoint = new Point() { X = Math.Round(freeEdge.endPoint.X, 5), Y = Math.Round(freeEdge.endPoint.Y, 5) };

                FillEdgeSegment(elements, startPoint, endPoint, et, startCE, endCE);

                // SetIsoTyp runs on every element of every list only after filling is complete.
                foreach (List<IsoElementInfo> iL in freeEdge.eleLists)
                {
                    foreach (IsoElementInfo e in iL)
                    {
                        SetIsoTyp(e);
                    }
                }
                // The first element of the first list becomes the selected one.
                freeEdge.eleLists[0][0].isSelected = true;
                // A trailing empty list is dropped, so the list count used next only counts lists
                // with elements.
                if (freeEdge.eleLists.Last().Count == 0)
                {
                    freeEdge.eleLists.Remove(freeEdge.eleLists.Last());
                }
                if (freeEdge.edgeProp != null)
                {
                    // edgeProp may be null. When present, its cbAnz index is set to the list count
                    // minus one, so a single list selects index 0.
                    freeEdge.edgeProp.cbAnz.SelectedIndex = freeEdge.eleLists.Count - 1;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
