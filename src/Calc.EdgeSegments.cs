/*
 * Lays out insulation elements along one straight edge segment and gives each element a concrete
 * iso type. FillEdgeSegment clears the passed list and splits the edge length into optional 0.5 m
 * end pieces, whole 1 m elements and a remainder. It places them by stepping along a per-metre
 * direction vector and then types every element through SetIsoTyp. SetIsoTyp and SetKurzElement
 * choose the type from the position's damping type, the element's edge and member type, and the
 * country code two parents above the position; a country not listed throws. SetAnschlussInfos
 * applies the same typing to every element list of the current position and then sets cv to 2 for
 * 50-50 joints. FillEdgeSegment, SetIsoTyp and SetAnschlussInfos read the current position from
 * Global.projects, so it must be set before they are called.
 */
using IsoDesign.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IsoDesign.Views;

namespace IsoDesign
{
    public partial class Calc
    {
        /// <summary>
        /// Fügt die Isodämmelemente anhand der eingegebenen Werte auf einem Randsegment ein
        /// </summary>
        /// <param name="eleList">Liste in die die Randelemente eingefügt werden sollen</param>
        /// <param name="sp">Startpunkt des Randes</param>
        /// <param name="ep">Endpunkt des Randes</param>
        /// <param name="et">Art des Randes</param>
        /// <param name="startWithCE">Der Start soll mit einem 50cm CE versehen werden</param>
        /// <param name="endWithCE">Das Ende soll mit einem 50cm CE versehen werden</param>
        public static void FillEdgeSegment(List<IsoElementInfo> eleList, Point sp, Point ep, EdgeType et, bool startWithCE = false, bool endWithCE = false)
        {
            // In the plain layout this counts only the 0.5 m end pieces, which lets the final
            // reordering step skip them when it counts the other elements.
            int ceCount = 0;
            // Any exception ends the method silently through the empty catch, leaving eleList as
            // filled up to that point. Two cases that reach it: reading the first element when the
            // list is empty, and an unlisted country in SetIsoTyp.
            try
            {
                // The damping type, the Optimized flag and BetondeckungIndex (copied into cv) all
                // come from this current position, not from the arguments.
                var cp = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                // 0.5 m end pieces exist only for ISOPRO120; for every other damping type both
                // flags are cleared, whatever the caller passed.
                if (cp.DaemmungTyp != DampingType.ISOPRO120)
                {
                    startWithCE = false;
                    endWithCE = false;
                }
                // The list is always rebuilt from scratch, so elements from an earlier call on the
                // same list are dropped.
                eleList.Clear();
                PolygonHelper ph = new PolygonHelper();
                // The edge length in drawing units; every length below is treated as metres, so
                // one unit is 1 m.
                double edgeLength = ph.distance(sp, ep);
                double ceS = 0, ceE = 0;
                if (startWithCE)
                {
                    ceS = 0.5;
                }
                if (endWithCE)
                {
                    ceE = 0.5;
                }
                // The end pieces are taken off first, so only the part between them is split into
                // whole elements and a remainder.
                edgeLength -= ceS + ceE;
                // Rounding to 5 places keeps tiny negative float noise from counting as "does not
                // fit". Example: a 0.8 m edge with both end pieces leaves -0.2, so both are
                // dropped and the full 0.8 m is laid out without them.
                if (Math.Round(edgeLength, 5) < 0) //Case CE passt nicht
                {
                    edgeLength += ceS + ceE;
                    ceS = 0;
                    ceE = 0;
                    startWithCE = false;
                    endWithCE = false;
                }
                // Whole 1 m elements. Rounding before Floor means that 2.9999999 counts as 3 and
                // not as 2.
                int ganzeAnzahl = (int)Math.Floor(Math.Round(edgeLength, 5));
                // Example: an edge of 3.37 with no end pieces gives 3 whole elements and a
                // remainder of 0.37. The remainder is rounded to centimetres.
                double reststueck = Math.Round(edgeLength - ganzeAnzahl, 2);

                // The step per metre along the edge. The divisor rebuilds the edge length from its
                // parts, so for 3.37 m the point after n metres is sp + n·(dx/3.37, dy/3.37).
                double vektX = (ep.X - sp.X) / (ceS + ganzeAnzahl + reststueck + ceE);
                double vektY = (ep.Y - sp.Y) / (ceS + ganzeAnzahl + reststueck + ceE);

                // Running cursor along the edge. It is advanced and rounded after each group so
                // that the next group starts exactly where the last one ended.
                double startX = Math.Round(sp.X, 8);
                double startY = Math.Round(sp.Y, 8);
                // The plain layout is used when optimisation is off or when the part between the
                // end pieces is shorter than 1.5 m. Otherwise the grouped layout in the else
                // branch is built.
                if (cp.Optimized == false || Math.Round(edgeLength, 5) < 1.5)
                {
                    // The start piece is marked as a CE piece and keeps the position's cover
                    // index; it is also counted in ceCount.
                    if (startWithCE)
                    {
                        var s = new IsoElementInfo();
                        s.length = ceS; //50cm
                        s.drawLength = s.length;
                        s.startPoint = new Point(startX, startY);
                        s.endPoint = new Point((startX + ceS * vektX), (startY + ceS * vektY));
                        s.drawStartPoint = new Point(startX, startY);
                        s.drawEndPoint = new Point((startX + ceS * vektX), (startY + ceS * vektY));
                        s.cv = cp.BetondeckungIndex;
                        s.randTyp = et;
                        s.isCE = true;
                        ceCount++;
                        eleList.Add(s); 
                    }
                    // The cursor moves by ceS even when it is 0, so the loops below can always
                    // start from startX/startY.
                    startX += ceS * vektX;
                    startY += ceS * vektY;
                    startX = Math.Round(startX, 5);
                    startY = Math.Round(startY, 5);

                    // Element i covers metres i to i+1 measured from the cursor, so consecutive
                    // elements share their end and start points.
                    for (int i = 0; i < ganzeAnzahl; i++)
                    {
                        var ii = new IsoElementInfo();
                        ii.length = 1;
                        ii.drawLength = ii.length;
                        ii.startPoint = new Point(startX + i * vektX, startY + i * vektY);
                        ii.endPoint = new Point(startX + (i + 1) * vektX, startY + (i + 1) * vektY);
                        ii.drawStartPoint = new Point(startX + i * vektX, startY + i * vektY);
                        ii.drawEndPoint = new Point(startX + (i + 1) * vektX, startY + (i + 1) * vektY);
                        ii.randTyp = et;
                        ii.cv = cp.BetondeckungIndex;
                        eleList.Add(ii); 
                    }
                    // Jumps the cursor past all whole elements at once instead of adding vektX in
                    // the loop, so rounding error does not build up.
                    startX += ganzeAnzahl * vektX;
                    startY += ganzeAnzahl * vektY;
                    startX = Math.Round(startX, 5); //Sicherheitshalber auf formfehler prüfen
                    startY = Math.Round(startY, 5);
                    // A remainder of 0 adds nothing. A positive remainder becomes its own element,
                    // or is merged into the last element if it does not exceed minEleSize.
                    if (reststueck > 0)
                    {
                        // Example: with 0.37 left over above minEleSize, a separate 0.37 m element
                        // is added with the edge's type.
                        if (reststueck > minEleSize)
                        {
                            var iii = new IsoElementInfo();
                            iii.length = reststueck;
                            iii.drawLength = iii.length;
                            iii.startPoint = new Point(startX, startY);
                            iii.endPoint = new Point((startX + reststueck * vektX), (startY + reststueck * vektY));
                            iii.drawStartPoint = new Point(startX, startY);
                            iii.drawEndPoint = new Point((startX + reststueck * vektX), (startY + reststueck * vektY));
                            iii.randTyp = et;
                            // A remainder under 0.25 m is marked as filler, so SetIsoTyp gives it
                            // a filler type instead of the edge's connection type.
                            if (reststueck < 0.25)
                            {
                                iii.randTyp = EdgeType.filler;
                            }
                            iii.cv = cp.BetondeckungIndex;
                            eleList.Add(iii);
                        }
                        else
                        {
                            // A remainder too small to stand alone lengthens the previous element,
                            // for example a 1 m element becomes 1.02 m. This needs at least one
                            // element already in the list. With an empty list the index is -1 and
                            // the catch ends the method.
                            var last = eleList[eleList.Count - 1];
                            last.length += reststueck;
                            last.drawLength += reststueck;
                            last.endPoint.X += reststueck * vektX;
                            last.endPoint.Y += reststueck * vektY;
                            last.drawEndPoint.X += reststueck * vektX;
                            last.drawEndPoint.Y += reststueck * vektY;
                        }
                    }
                    // The cursor is moved by the remainder even when it was merged, so the end
                    // piece starts at the true end of the middle part.
                    startX += reststueck * vektX;
                    startY += reststueck * vektY;
                    startX = Math.Round(startX, 5);
                    startY = Math.Round(startY, 5);
                    // The end piece and the element before it both get cv 2 instead of the
                    // position's cover index.
                    if (endWithCE)
                    {
                        var e = new IsoElementInfo();
                        e.length = ceE;
                        e.drawLength = e.length;
                        e.startPoint = new Point(startX, startY);
                        e.endPoint = new Point((startX + ceE * vektX), (startY + ceE * vektY));
                        e.drawStartPoint = new Point(startX, startY);
                        e.drawEndPoint = new Point((startX + ceE * vektX), (startY + ceE * vektY));
                        e.randTyp = et;
                        // Fixed cover value 2 for the end piece. The previous element, which may
                        // be the start piece, is set to match.
                        e.cv = 2;
                        if (eleList.Count > 0)
                        {
                            eleList.Last().cv = 2;
                        }
                        e.isCE = true;
                        ceCount++;
                        eleList.Add(e);
                    }
                    // Counts only elements that are not CE. The check guarantees that index - 1 is
                    // valid before the short last element is moved in front of its longer
                    // neighbour; an end CE is skipped and stays at the end.
                    if (eleList.Count - ceCount > 2)
                    {
                        // Starts from the last element that is not a CE piece. With an end piece
                        // present, that element is one place earlier.
                        int index = eleList.Count - 1;
                        if (endWithCE) index--;
                        // Example for 3.37 m: the list reads 1,1,1,0.37. The 0.37 piece is shorter
                        // than 1 and shorter than its neighbour, so positions 2 and 3 go to
                        // Calc.SwitchIsoElements, which moves the short piece one place in from
                        // the end.
                        if (eleList[index].length < 1 && eleList[index].length < eleList[index - 1].length)
                        {
                            Calc.SwitchIsoElements(eleList, index - 1, index);
                        }
                    }
                }
                else
                {
                    //Calculate 3 groups (2 outer kurz groups & 1 plus bigger inner group)
                    int outerPluse = 0, innerPlus = 0, outerMinus = 0, extraHalf = 0;
                    // k and t are the two filler pieces the remainder is split into. t stays 0
                    // when the remainder is small enough to go into k alone.
                    double k = 0, t = 0;
                    // Separate cursor for the grouped layout. It starts at the raw start point,
                    // not at the rounded startX/startY.
                    double startXIso = sp.X, startYIso = sp.Y;

                    // Case - even number
                    if (ganzeAnzahl % 2 == 0)
                    {
                        // Even count: the whole elements are split evenly between the group before
                        // the fillers and the group after them. For 4 elements that is 2 and 2,
                        // with no middle group.
                        outerPluse = ganzeAnzahl / 2;
                        innerPlus = ganzeAnzahl / 2;
                        // A remainder of at least 0.5 m gives one extra 0.5 m element, and only
                        // what is left over goes to the fillers. Example: 4.8 m gives 4 whole, 0.8
                        // left, 1 half, 0.3 left.
                        if (reststueck >= 0.5)
                        {
                            extraHalf = 1;
                            reststueck = Math.Round(reststueck - 0.5, 2);
                        }
                        // A remainder under 0.19 m becomes a single filler k. A larger one is
                        // split into two fillers.
                        if (reststueck < 0.19)
                        {
                            k = reststueck;
                        }
                        else
                        {
                            // Example: 0.3 gives k = 0.15 and t = 0.15. Because k is rounded and t
                            // takes the difference, k + t always equals the remainder.
                            k = Math.Round(reststueck / 2, 2);
                            t = reststueck - k;
                        }
                    }
                    else // Case - odd number
                    {
                        // Counts 1 and 2 have no three-way split: one element goes before the
                        // fillers and the rest after them. For 1 that leaves nothing after them.
                        if (ganzeAnzahl < 3)
                        {
                            outerPluse = 1;
                            outerMinus = 0;
                            innerPlus = ganzeAnzahl - outerPluse;
                        }
                        else
                        {
                            // Odd count of 3 or more: a third each goes to the first and last
                            // groups, and the rest to the middle group. Example: 7 gives 2, 3 and
                            // 2; 3 gives 1, 1 and 1.
                            outerPluse = ganzeAnzahl / 3;
                            innerPlus = ganzeAnzahl / 3;
                            outerMinus = ganzeAnzahl - outerPluse - innerPlus;
                        }
                        if (reststueck >= 0.5)
                        {
                            extraHalf = 1;
                            reststueck = Math.Round(reststueck - 0.5, 2);
                        }
                        if (reststueck < 0.19)
                        {
                            k = reststueck;
                        }
                        else
                        {
                            k = Math.Round(reststueck / 2, 2);
                            t = reststueck - k;
                        }
                    }
                    // From here the elements are placed in this order: start piece, first whole
                    // group, filler k, middle group, half element, filler t, last whole group, end
                    // piece. For 4.8 m: 1,1,0.15,0.5,0.15,1,1 = 4.8.
                    if (startWithCE)
                    {
                        var s = new IsoElementInfo();
                        s.length = ceS; //50cm
                        s.drawLength = s.length;
                        s.startPoint = new Point(startXIso, startY);
                        s.endPoint = new Point((startXIso + ceS * vektX), (startYIso + ceS * vektY));
                        s.drawStartPoint = new Point(startX, startY);
                        s.drawEndPoint = new Point((startX + ceS * vektX), (startYIso + ceS * vektY));
                        s.randTyp = et;
                        s.cv = cp.BetondeckungIndex;
                        s.isCE = true;
                        ceCount++;
                        eleList.Add(s);
                    }
                    // Skips the start piece; with no start piece ceS is 0 and the cursor stays at
                    // sp.
                    startXIso += ceS * vektX;
                    startYIso += ceS * vektY;
                    startXIso = Math.Round(startXIso, 5);
                    startYIso = Math.Round(startYIso, 5);
                    // First group of whole 1 m elements, stepped out from the group's start in the
                    // same way as the plain layout.
                    for (int i = 0; i < outerPluse; i++)
                    {
                        var oP = new IsoElementInfo();
                        oP.length = 1;
                        oP.drawLength = oP.length;
                        oP.startPoint = new Point(startXIso + i * vektX, startYIso + i * vektY);
                        oP.endPoint = new Point(startXIso + (i + 1) * vektX, startYIso + (i + 1) * vektY);
                        oP.drawStartPoint = new Point(startXIso + i * vektX, startYIso + i * vektY);
                        oP.drawEndPoint = new Point(startXIso + (i + 1) * vektX, startYIso + (i + 1) * vektY);
                        oP.randTyp = et;
                        oP.cv = cp.BetondeckungIndex;
                        ceCount++;
                        eleList.Add(oP);
                    }
                    startXIso += outerPluse * vektX;
                    startYIso += outerPluse * vektY;
                    startXIso = Math.Round(startXIso, 5); //Sicherheitshalber auf formfehler prüfen
                    startYIso = Math.Round(startYIso, 5);
                    // Filler k is always typed as filler, whatever the edge type, and is placed
                    // directly after the first group.
                    if (k > 0)
                    {
                        var kIs = new IsoElementInfo();
                        kIs.length = k;
                        kIs.drawLength = kIs.length;
                        kIs.startPoint = new Point(startXIso, startYIso);
                        kIs.endPoint = new Point((startXIso + k * vektX), (startYIso + k * vektY));
                        kIs.drawStartPoint = new Point(startXIso, startYIso);
                        kIs.drawEndPoint = new Point((startXIso + k * vektX), (startYIso + k * vektY));
                        kIs.randTyp = EdgeType.filler;
                        kIs.cv = cp.BetondeckungIndex;
                        ceCount++;
                        eleList.Add(kIs);
                    }
                    startXIso += k * vektX;
                    startYIso += k * vektY;
                    startXIso = Math.Round(startXIso, 5);
                    startYIso = Math.Round(startYIso, 5);
                    // Middle group of whole elements. It is empty for every even count, because
                    // outerMinus stays 0 there.
                    for (int i = 0; i < outerMinus; i++)
                    {
                        var iP = new IsoElementInfo();
                        iP.length = 1;
                        iP.drawLength = iP.length;
                        iP.startPoint = new Point(startXIso + i * vektX, startYIso + i * vektY);
                        iP.endPoint = new Point(startXIso + (i + 1) * vektX, startYIso + (i + 1) * vektY);
                        iP.drawStartPoint = new Point(startXIso + i * vektX, startYIso + i * vektY);
                        iP.drawEndPoint = new Point(startXIso + (i + 1) * vektX, startYIso + (i + 1) * vektY);
                        iP.randTyp = et;
                        iP.cv = cp.BetondeckungIndex;
                        ceCount++;
                        eleList.Add(iP);
                    }
                    startXIso += outerMinus * vektX;
                    startYIso += outerMinus * vektY;
                    startXIso = Math.Round(startXIso, 5);
                    startYIso = Math.Round(startYIso, 5);
                    // extraHalf is 0 or 1, so this loop adds at most one 0.5 m element, and only
                    // for i = 0.
                    for (int i = 0; i < extraHalf; i++)
                    {
                        var extra = new IsoElementInfo();
                        extra.length = 0.5;
                        extra.drawLength = extra.length;
                        extra.startPoint = new Point(startXIso + i * 0.5 * vektX, startYIso + i * 0.5 * vektY);
                        extra.endPoint = new Point(startXIso + (i + 1) * 0.5 * vektX, startYIso + (i + 1) * 0.5 * vektY);
                        extra.drawStartPoint = new Point(startXIso + i * vektX, startYIso + i * vektY);
                        extra.drawEndPoint = new Point(startXIso + (i + 1) * 0.5 * vektX, startYIso + (i + 1) * 0.5 * vektY);
                        extra.randTyp = et;
                        eleList.Add(extra);
                    }
                    startXIso += extraHalf * 0.5 * vektX;
                    startYIso += extraHalf * 0.5 * vektY;
                    startXIso = Math.Round(startXIso, 5);
                    startYIso = Math.Round(startYIso, 5);
                    // The second filler exists only when the remainder was split, that is when it
                    // was at least 0.19 m after any half element was taken off.
                    if (t > 0)
                    {
                        var tIs = new IsoElementInfo();
                        tIs.length = t;
                        tIs.drawLength = tIs.length;
                        tIs.startPoint = new Point(startXIso, startYIso);
                        tIs.endPoint = new Point((startXIso + t * vektX), (startYIso + t * vektY));
                        tIs.drawStartPoint = new Point(startXIso, startYIso);
                        tIs.drawEndPoint = new Point((startXIso + t * vektX), (startYIso + t * vektY));
                        tIs.randTyp = EdgeType.filler;
                        eleList.Add(tIs);
                        ceCount++;
                    }
                    startXIso += t * vektX;
                    startYIso += t * vektY;
                    startXIso = Math.Round(startXIso, 5);
                    startYIso = Math.Round(startYIso, 5);
                    // Last group of whole elements, placed right before any end piece.
                    for (int i = 0; i < innerPlus; i++)
                    {
                        var oM = new IsoElementInfo();
                        oM.length = 1;
                        oM.drawLength = oM.length;
                        oM.startPoint = new Point(startXIso + i * vektX, startYIso + i * vektY);
                        oM.endPoint = new Point(startXIso + (i + 1) * vektX, startYIso + (i + 1) * vektY);
                        oM.drawStartPoint = new Point(startXIso + i * vektX, startYIso + i * vektY);
                        oM.drawEndPoint = new Point(startXIso + (i + 1) * vektX, startYIso + (i + 1) * vektY);
                        oM.randTyp = et;
                        oM.cv = cp.BetondeckungIndex;
                        ceCount++;
                        eleList.Add(oM);
                    }
                    startXIso += innerPlus * vektX;
                    startYIso += innerPlus * vektY;
                    startXIso = Math.Round(startXIso, 5);
                    startYIso = Math.Round(startYIso, 5);
                    // The end piece and the element before it both get cv 2, as in the plain
                    // layout.
                    if (endWithCE)
                    {
                        var e = new IsoElementInfo();
                        e.length = ceE;
                        e.drawLength = e.length;
                        e.startPoint = new Point(startXIso, startYIso);
                        e.endPoint = new Point((startXIso + ceE * vektX), (startYIso + ceE * vektY));
                        e.drawStartPoint = new Point(startXIso, startYIso);
                        e.drawEndPoint = new Point((startXIso + ceE * vektX), (startYIso + ceE * vektY));
                        e.randTyp = et;
                        e.cv = 2;
                        if (eleList.Count > 0)
                        {
                            eleList.Last().cv = 2;
                        }
                        e.isCE = true;
                        ceCount++;
                        eleList.Add(e);
                    }
                }
                // Every element is typed only after the whole layout is built, because SetIsoTyp
                // reads each element's final length, edge type and CE flag.
                foreach (var e in eleList)
                {
                    SetIsoTyp(e);
                }
                // The first element is marked as selected. With an empty list this throws and the
                // catch absorbs it.
                eleList[0].isSelected = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets a short element's type for a hinged edge; zugEle picks the tension variant (the
        /// ...Z types). ISOPRO120 gets the same pair in every country, and ISOPRO80 leaves the
        /// element unchanged. ISOPRO and ISOMAXX go by the country's group, and an unlisted country
        /// throws IndexOutOfRangeException. Any other damping type in a listed country also leaves
        /// isoTyp unchanged.
        /// </summary>
        public static void SetKurzElement(IsoPosition_ position, IsoElementInfo ele, bool zugEle)
        {
            
            // The country code sits two levels above the position in the parent chain. It is read
            // before the damping-type checks, so a broken chain fails even for ISOPRO120.
            var country = position.GetParent().GetParent().Code;
            // ISOPRO120 does not depend on the country and returns before the country switch.
            if (position.DaemmungTyp == DampingType.ISOPRO120)
            {
                ele.isoTyp = new IP120QS();
                if (zugEle)
                {
                    ele.isoTyp = new IP120QSZ();
                }
                return;
            }
            // ISOPRO80 returns early and keeps whatever type the element already had.
            if (position.DaemmungTyp == DampingType.ISOPRO80)
            {
                return;
            }
            // The countries form groups that differ only in the ISOPRO variant. ISOMAXX maps to
            // the same two types in every group.
            switch (country)
            {
                case Code.German:
                case Code.UK:
                case Code.Danmark:
                case Code.Finland:
                case Code.France:
                case Code.Norway:
                case Code.Spain:
                    if (position.DaemmungTyp == DampingType.ISOPRO)
                    {
                        ele.isoTyp = new IsoPro_IPQS();
                        if (zugEle)
                        {
                            ele.isoTyp = new IsoPro_IPQZ();
                        }
                    }
                    if (position.DaemmungTyp == DampingType.ISOMAXX)
                    {
                        ele.isoTyp = new IsoMaxx_IMQS();
                        if (zugEle)
                        {
                            ele.isoTyp = new IsoMaxx_IMQZ();
                        }
                    }
                    break;
                case Code.Austria:
                case Code.Belgium:
                case Code.Lithaunia:
                case Code.Romania:
                case Code.Estonia:
                case Code.Slovenia:
                case Code.Czech:
                case Code.Russia:
                case Code.Netherlands:
                case Code.Hungary:
                case Code.Italy:
                    if (position.DaemmungTyp == DampingType.ISOPRO)
                    {
                        ele.isoTyp = new IsoPro_A_IPQS();
                        if (zugEle)
                        {
                            ele.isoTyp = new IsoPro_A_IPQZ();
                        }
                    }
                    if (position.DaemmungTyp == DampingType.ISOMAXX)
                    {
                        ele.isoTyp = new IsoMaxx_IMQS();
                        if (zugEle)
                        {
                            ele.isoTyp = new IsoMaxx_IMQZ();
                        }
                    }
                    break;
                case Code.Poland:
                    if (position.DaemmungTyp == DampingType.ISOPRO)
                    {
                        ele.isoTyp = new IsoPro_PL_IPQS();
                        if (zugEle)
                        {
                            ele.isoTyp = new IsoPro_PL_IPQZ();
                        }
                    }
                    if (position.DaemmungTyp == DampingType.ISOMAXX)
                    {
                        ele.isoTyp = new IsoMaxx_IMQS();
                        if (zugEle)
                        {
                            ele.isoTyp = new IsoMaxx_IMQZ();
                        }
                    }
                    break;
                case Code.Swiss:
                    if (position.DaemmungTyp == DampingType.ISOPRO)
                    {
                        ele.isoTyp = new IsoPro_CH_IPQS();
                        if (zugEle)
                        {
                            ele.isoTyp = new IsoPro_CH_IPQZ();
                        }
                    }
                    if (position.DaemmungTyp == DampingType.ISOMAXX)
                    {
                        ele.isoTyp = new IsoMaxx_IMQS();
                        if (zugEle)
                        {
                            ele.isoTyp = new IsoMaxx_IMQZ();
                        }
                    }
                    break;
                // A country that is not listed stops the typing with an exception, and the element
                // keeps its old type.
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Gives ele its iso type. Short elements on a hinged edge go through SetKurzElement or get
        /// a plain IsoTyp. Every other element gets a type built in two passes: a first pick from
        /// damping type, edge type and member type, which the country switch may then replace for
        /// its own variants. The result is written to ele only at the end, so an unknown country
        /// leaves the old type in place.
        /// </summary>
        public static  void SetIsoTyp(IsoElementInfo ele)
        {
            var position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // Only short elements on a hinged edge take this branch. A short element on a fixed or
            // filler edge is typed like any other element.
            if (ele.isKurzEle && ele.randTyp == EdgeType.gelenkig)
            {
                switch (ele.memberType)
                {
                    // For a balcony slab, the tension variant is kept if the element already has
                    // any of the tension types, so typing it again does not switch it back to the
                    // plain short type.
                    case MemberType.BalkonPlatte:
                        var zugEle = false;
                        // Lists the tension types of all damping types and country variants, so
                        // the check holds whichever SetKurzElement branch set the type before.
                        if (ele.isoTyp is IsoPro_IPQZ || ele.isoTyp is IP120QSZ || ele.isoTyp is IsoMaxx_IMQZ || ele.isoTyp is IsoPro_A_IPQZ || ele.isoTyp is IsoPro_CH_IPQZ || ele.isoTyp is IsoPro_PL_IPQZ)
                        {
                            zugEle = true;
                        }
                        SetKurzElement(position, ele, zugEle);
                        break;
                    // Walls and upper or lower slabs get a plain IsoTyp for short hinged elements.
                    // For other member types, isoTyp is left as it was.
                    case MemberType.WandUnten:
                    case MemberType.WandOben:
                    case MemberType.PlatteOben:
                    case MemberType.PlatteUnten:
                        ele.isoTyp = new IsoTyp();
                        break;
                }
            }
            else
            {
                // Starting value. Any combination that no branch below handles ends as a plain
                // IsoTyp.
                var ip = new IsoTyp();
                // Read up front because the country switch below throws for an unlisted code
                // before ele is changed.
                var country = position.GetParent().GetParent().Code;
                // Fixed edge: the type depends on the damping type and member type. For a balcony
                // slab, Fertigteil picks the two-part variant.
                if (ele.randTyp == EdgeType.eingespannt)
                {
                    if (position.DaemmungTyp == DampingType.ISOPRO)
                    {
                        switch (ele.memberType)
                        {
                            case MemberType.BalkonPlatte:
                                ip = position.Fertigteil ? new IsoPro_IP_2teilig() : new IsoPro_IP();
                                break;
                            case MemberType.WandUnten:
                                ip = new IsoPro_IP_Var_I_WU();
                                break;
                            case MemberType.WandOben:
                                ip = new IsoPro_IP_Var_II_WO();
                                break;
                            case MemberType.PlatteOben:
                                ip = new IsoPro_IP_Var_III_HV();
                                break;
                            case MemberType.PlatteUnten:
                                ip = new IsoPro_IP_Var_III_UV();
                                break;
                        }
                    }
                    else if (position.DaemmungTyp == DampingType.ISOMAXX)
                    {
                        switch (ele.memberType)
                        {
                            case MemberType.BalkonPlatte:
                                ip = position.Fertigteil ? new IsoMaxx_IM_2teilig() : new IsoMaxx_IM();
                                break;
                            case MemberType.WandUnten:
                                ip = new IsoMaxx_IM_Var_I_WU();
                                break;
                            case MemberType.WandOben:
                                ip = new IsoMaxx_IM_Var_II_WO();
                                break;
                            case MemberType.PlatteOben:
                                ip = new IsoMaxx_IM_Var_III_HV();
                                break;
                            case MemberType.PlatteUnten:
                                ip = new IsoMaxx_IM_Var_III_UV();
                                break;
                        }
                    }
                    else if (position.DaemmungTyp == DampingType.ISOPRO120)
                    {
                        switch (ele.memberType)
                        {
                            case MemberType.BalkonPlatte:
                                ip = position.Fertigteil ? new IP120_2teilig() : new IP120();
                                break;
                            case MemberType.WandUnten:
                                ip = new IP120_Var_WU();
                                break;
                            case MemberType.WandOben:
                                ip = new IP120_Var_WO();
                                break;
                            case MemberType.PlatteOben:
                                ip = new IP120_Var_HV();
                                break;
                            case MemberType.PlatteUnten:
                                ip = new IP120_Var_UV();
                                break;
                        }
                        // A 0.5 m piece flagged as CE, either placed as an end piece or marked as
                        // a standard CE, overrides the member-type choice with the CE type. The
                        // length is rounded to 5 places so that float noise still matches 0.5.
                        if (ele.isCE && Math.Round(ele.length, 5) == 0.5)
                        {
                            ip = new IP120CE();
                        }
                        if (ele.isCEasStandard && Math.Round(ele.length, 5) == 0.5)
                        {
                            ip = new IP120CE();
                        }
                    }
                    
                }
                else if (ele.randTyp == EdgeType.gelenkig)
                {
                    // Hinged edge: only a balcony slab gets a hinged type from the damping type.
                    // Walls and upper or lower slabs are set to plain IsoTyp just below.
                    if (position.DaemmungTyp == DampingType.ISOPRO)
                    {
                        if (ele.memberType == MemberType.BalkonPlatte)
                        {
                            ip = new IsoPro_IPQ();
                        }
                    }
                    else if (position.DaemmungTyp == DampingType.ISOMAXX)
                    {
                        if (ele.memberType == MemberType.BalkonPlatte)
                        {
                            ip = new IsoMaxx_IMQ();
                        }
                    }
                    else if (position.DaemmungTyp == DampingType.ISOPRO120)
                    {
                        if (ele.memberType == MemberType.BalkonPlatte)
                        {
                            ip = new IP120Q();
                        }
                    }
                    // This runs for every damping type, so the wall and slab members are plain
                    // even for damping types that none of the branches above handle.
                    switch (ele.memberType)
                    {
                        case MemberType.WandUnten:
                        case MemberType.WandOben:
                        case MemberType.PlatteOben:
                        case MemberType.PlatteUnten:
                            ip = new IsoTyp();
                            break;
                    }
                }
                else if (ele.randTyp == EdgeType.filler)
                {
                    // Filler type depends only on the damping type. The country switch has no
                    // filler case, so it keeps this choice in every country.
                    if (position.DaemmungTyp == DampingType.ISOPRO)
                    {
                        ip = new IsoProFiller();
                    }
                    else if (position.DaemmungTyp == DampingType.ISOMAXX)
                    {
                        ip = new IsoMaxxFiller();
                    }
                    else if(position.DaemmungTyp == DampingType.ISOPRO120)
                    {
                        ip = new IP120Filler();
                    }
                }

                // Country pass. Some countries replace the first pick for ISOPRO only, while
                // ISOMAXX, ISOPRO120 and filler keep the type from the first pass.
                switch (country)
                {
                    case Code.German:
                    case Code.UK:
                    case Code.Danmark:
                    case Code.Finland:
                    case Code.France:
                    case Code.Norway:
                    case Code.Spain:
                        // This group uses the types from the first pass unchanged.
                        break;
                    case Code.Austria:
                    case Code.Belgium:
                    case Code.Lithaunia:
                    case Code.Romania:
                    case Code.Estonia:
                    case Code.Slovenia:
                    case Code.Czech:
                    case Code.Russia:
                    case Code.Netherlands:
                    case Code.Hungary:
                    case Code.Italy:
                        // The ISOPRO fixed-edge types are swapped for this group's own variants,
                        // with the same member-type and two-part rules as in the first pass.
                        if (ele.randTyp == EdgeType.eingespannt)
                        {
                            if (position.DaemmungTyp == DampingType.ISOPRO)
                            {
                                switch (ele.memberType)
                                {
                                    case MemberType.BalkonPlatte:
                                        ip = position.Fertigteil ? new IsoPro_A_IP_2teilig() : new IsoPro_A_IP();
                                        break;
                                    case MemberType.WandUnten:
                                        ip = new IsoPro_A_IP_Var_I_WU();
                                        break;
                                    case MemberType.WandOben:
                                        ip = new IsoPro_A_IP_Var_II_WO();
                                        break;
                                    case MemberType.PlatteOben:
                                        ip = new IsoPro_A_IP_Var_III_HV();
                                        break;
                                    case MemberType.PlatteUnten:
                                        ip = new IsoPro_A_IP_Var_III_UV();
                                        break;
                                }
                            }
                        }
                        else if (ele.randTyp == EdgeType.gelenkig)
                        {
                            if (position.DaemmungTyp == DampingType.ISOPRO)
                            {
                                if (ele.memberType == MemberType.BalkonPlatte)
                                {
                                    ip = new IsoPro_A_IPQ();
                                }
                            }
                            switch (ele.memberType)
                            {
                                case MemberType.WandUnten:
                                case MemberType.WandOben:
                                case MemberType.PlatteOben:
                                case MemberType.PlatteUnten:
                                    ip = new IsoTyp();
                                    break;
                            }
                        }
                        break;
                    case Code.Swiss:
                        if (ele.randTyp == EdgeType.eingespannt)
                        {
                            if (position.DaemmungTyp == DampingType.ISOPRO)
                            {
                                switch (ele.memberType)
                                {
                                    case MemberType.BalkonPlatte:
                                        ip = position.Fertigteil ? new IsoPro_CH_IP_2teilig() : new IsoPro_CH_IP();
                                        break;
                                    case MemberType.WandUnten:
                                        ip = new IsoPro_CH_IP_Var_I_WU();
                                        break;
                                    case MemberType.WandOben:
                                        ip = new IsoPro_CH_IP_Var_II_WO();
                                        break;
                                    case MemberType.PlatteOben:
                                        ip = new IsoPro_CH_IP_Var_III_HV();
                                        break;
                                    case MemberType.PlatteUnten:
                                        ip = new IsoPro_CH_IP_Var_III_UV();
                                        break;
                                }
                            }
                        }
                        else if (ele.randTyp == EdgeType.gelenkig)
                        {
                            if (position.DaemmungTyp == DampingType.ISOPRO)
                            {
                                if (ele.memberType == MemberType.BalkonPlatte)
                                {
                                    ip = new IsoPro_CH_IPQ();
                                }
                            }
                            switch (ele.memberType)
                            {
                                case MemberType.WandUnten:
                                case MemberType.WandOben:
                                case MemberType.PlatteOben:
                                case MemberType.PlatteUnten:
                                    ip = new IsoTyp();
                                    break;
                            }
                        }
                        break;
                    // Poland has one fixed-edge type for all wall and slab members, and no
                    // two-part variant for the balcony slab.
                    case Code.Poland:
                        if (ele.randTyp == EdgeType.eingespannt)
                        {
                            if (position.DaemmungTyp == DampingType.ISOPRO)
                            {
                                // Default for member types that the switch below does not list, so
                                // any ISOPRO fixed element gets a Polish type.
                                ip = new IsoPro_PL_IPN();
                                switch (ele.memberType)
                                {
                                    case MemberType.BalkonPlatte:
                                        ip = new IsoPro_PL_IPN();
                                        break;
                                    case MemberType.WandUnten:
                                    case MemberType.WandOben:
                                    case MemberType.PlatteOben:
                                    case MemberType.PlatteUnten:
                                        ip = new IsoPro_PL_IP_Var();
                                        break;
                                }
                            }
                        }
                        else if (ele.randTyp == EdgeType.gelenkig)
                        {
                            if (position.DaemmungTyp == DampingType.ISOPRO)
                            {
                                if (ele.memberType == MemberType.BalkonPlatte)
                                {
                                    ip = new IsoPro_PL_IPQ();
                                }
                            }
                            switch (ele.memberType)
                            {
                                case MemberType.WandUnten:
                                case MemberType.WandOben:
                                case MemberType.PlatteOben:
                                case MemberType.PlatteUnten:
                                    ip = new IsoTyp();
                                    break;
                            }
                        }
                        break;
                    // Thrown before the assignment below, so ele keeps its earlier type. When
                    // called from FillEdgeSegment, the catch there stops typing the remaining
                    // elements.
                    default:
                        throw new IndexOutOfRangeException();
                }
                // The only write to ele.isoTyp in the general branch, after both passes.
                ele.isoTyp = ip;
            }
        }

        /// <summary>
        /// Refreshes every element of the current position: its property view, its iso type and its
        /// product-list views, in that order. It then applies the cover value 2 that the position's
        /// 50-50 joint flags ask for on the top, left and right lists.
        /// </summary>
        private static void SetAnschlussInfos()
        {
            // All lists and flags below come from this position, so the updates apply only to the
            // position currently selected.
            var cPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            MainWindow mw = Global.mw;
            List<List<IsoElementInfo>> elesLists = new List<List<IsoElementInfo>>();
            // FillEleLists collects the position's element lists into elesLists, which starts
            // empty here.
            FillEleLists(elesLists, cPos);
            // Every element is typed again here, so types stay in step after the position's
            // settings change.
            foreach (var eleList in elesLists)
            {
                foreach (var ele in eleList)
                {
                    SetIsoPropView(ele, cPos);
                    SetIsoTyp(ele);
                    SetProductListView(ele);
                }
            }
            //Besonderheiten bei 50-50 Stoßstellen
            if (cPos.cv50_xRi == true)//rechter Rand waagerecht einfach extrudieren
            {
                // Horizontal 50-50 joint: every element of the inner and outer top lists gets cv
                // 2.
                if (cPos.InnerTopEleList.Count() > 0)
                {
                    foreach (var ele in cPos.InnerTopEleList)
                    {
                        ele.cv = 2;
                    }
                }
                if (cPos.OuterTopEleList.Count() > 0)
                {
                    foreach (var ele in cPos.OuterTopEleList)
                    {
                        ele.cv = 2;
                    }
                }
            }
            // Vertical 50-50 joint: the inner left list and the outer right list are set to cv 2.
            if (cPos.cv50_yRi == true)//oberer Rand senkrecht einfach extrudieren
            {
                if (cPos.InnerLeftEleList.Count() > 0)
                {
                    foreach (var ele in cPos.InnerLeftEleList)
                    {
                        ele.cv = 2;
                    }
                }
                if (cPos.OuterRightEleList.Count() > 0)
                {
                    foreach (var ele in cPos.OuterRightEleList)
                    {
                        ele.cv = 2;
                    }
                }
            }
            // Corner-only joint: only single elements next to the corner get cv 2. This reads
            // index 1 and Count - 2, so each list needs at least two elements.
            if (cPos.cv50_nurEcke == true)
            {
                // The first element of the inner top list is not changed here. The second one is
                // added, which needs at least two elements.
                if (cPos.InnerTopEleList.Count() > 1)//waagerechter Rand untere Reihe
                {
                    //das 2. Element hinzunehmen
                    cPos.InnerTopEleList[1].cv = 2;
                }
                if (cPos.OuterTopEleList.Count() > 1)
                {
                    //das vorletzte Element hinzunehmen
                    cPos.OuterTopEleList[cPos.OuterTopEleList.Count - 2].cv = 2;
                }
                // If the second-to-last outer element is an end piece, the element before it also
                // gets cv 2. This needs at least three elements.
                if (cPos.OuterTopEleList.Count() > 2 && cPos.OuterTopEleList[cPos.OuterTopEleList.Count - 2].isCE)
                {
                    cPos.OuterTopEleList[cPos.OuterTopEleList.Count - 3].cv = 2;
                }
            }
        }

        /// <summary>
        /// Gives the element two new 16×16 ViewProductList views built on it, one for productList
        /// and one for productListPos. Each call replaces both views with new instances.
        /// </summary>
        public static void SetProductListView(IsoElementInfo ele)
        {
            ele.productList = new ViewProductList(ele) { Height = 16, Width = 16 };
            ele.productListPos = new ViewProductList(ele) { Height = 16, Width = 16 };
        }
    }
}
