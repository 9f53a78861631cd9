/*
 * Lets the user retype the length of one element list on a free edge and then moves the rest of
 * that edge to match. The control holds the edge and the index of one of its lists. Each accepted
 * edit converts the entered value from display units and moves this list's end by the change in
 * length. It shifts the later lists by the same offset and cuts off any lists beyond the one that
 * reaches the edge's end point. It then refits the last list to end at the edge end, stores the
 * new length for the next edit and flips the position's change marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Editors;
using IsoDesign.Data;
using System.Windows.Controls.Primitives;

namespace IsoDesign.Views
{
    public partial class MassBoxEleList : UserControl
    {
        FreeEdge _freeEdge = null;
        int _id = -1;
        /// <summary>
        /// Length of this list in internal units before the current edit; 0 means not yet known, so
        /// the first non-null value seeds it.
        /// </summary>
        double oldValue = 0;
        public MassBoxEleList(FreeEdge freeEdge, int id)
        {
            InitializeComponent();
            _freeEdge = freeEdge;
            _id = id;
        }



        private void TextEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            IsoPosition_ currentPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            if (e.NewValue == null) { return; }
            if (oldValue == 0)
            {
                // Dividing by laengenEinheitWert turns the entered display value into internal
                // length units.
                oldValue = Math.Round((double)e.NewValue / currentPos.laengenEinheitWert, 8);
            }
            if (e.OldValue == null || (double)e.NewValue == 0) { return; }
            // A positive previous value from the editor replaces the stored one, so the stored
            // value is only used when the editor reports no usable old value.
            if ((double)e.OldValue > 0)
            {
                oldValue = (double)e.OldValue/currentPos.laengenEinheitWert;
            }

            double oldVal = Math.Round(oldValue, 8);
            double newVal = Math.Round((double)e.NewValue / currentPos.laengenEinheitWert, 8);
            // If the value is unchanged after rounding to 8 decimals, nothing is moved.
            if (oldVal == newVal) { return; }
            List<IsoElementInfo> eleList = _freeEdge.eleLists[_id];
            // Offset of this list's end when its span scales by newVal/oldVal: a list from (0,0)
            // to (2,0) with oldVal 2 and newVal 3 gives 2*(3-2)/2 = 1, so X shifts by 1 and Y by
            // 0.
            double newXShift = Math.Round((eleList.Last().drawEndPoint.X - eleList[0].drawStartPoint.X) * (newVal-oldVal)/oldVal, 5);
            double newYShift = Math.Round((eleList.Last().drawEndPoint.Y - eleList[0].drawStartPoint.Y) * (newVal - oldVal) / oldVal, 5);

          
            Point startPoint = new Point();
            Point endPoint = new Point();
            EdgeType randTyp = EdgeType.eingespannt;
            // Edge and list lengths are read before any point moves, so the loop below works with
            // the lengths as they were before this edit.
            double freeEdgeLength = Math.Round(_freeEdge.GetLength(),8);
            List<double> lenOfEleLists = new List<double>();
            foreach (List<IsoElementInfo> eleListX in _freeEdge.eleLists) { 
                lenOfEleLists.Add(_freeEdge.GetLengthOfEleList(eleListX));
            }

            int lastEleList = _freeEdge.eleLists.Count - 1;

           

            // Running end position, measured from the edge start, of the list being handled; it
            // starts at the earlier lists' lengths plus the edited list's new length.
            double distanceToHere = 0;
            for (int i = 0; i < _id; i++)
            {
                distanceToHere = distanceToHere + lenOfEleLists[i];
            }
            distanceToHere = distanceToHere + newVal;




            bool hasCE = currentPos.FreeEdgeNodes[_freeEdge.ID].hasCE;

            int nextEdge = _freeEdge.ID + 1;
            // The last edge's end node wraps around to node 0.
            if (currentPos.FreeEdgeNodes.Count() == _freeEdge.ID + 1) { nextEdge = 0; }
            bool hasCEEnd = currentPos.FreeEdgeNodes[nextEdge].hasCE;
            bool lastReached = false;
            for (int i = _id; i <= lastEleList; i++)
            {
                if (lastReached) { break; }
                // Only list 0 starts at the edge's start node, so every other list drops that
                // flag.
                if (i > 0)
                {
                    hasCE = false;
                }
                //Damit wenn alle vor dem Edit Knoten angeschlossen sind, keine Streifen auftauchen
                
                List<IsoElementInfo> eleList2 = _freeEdge.eleLists[i];
                startPoint = new Point() { X = _freeEdge.eleLists[i][0].drawStartPoint.X, Y = _freeEdge.eleLists[i][0].drawStartPoint.Y };


                randTyp = eleList2[0].randTyp;
                // Later lists begin at their shifted start and add their unchanged length to the
                // running distance.
                if (i > _id)
                {
                    startPoint.X = startPoint.X + newXShift;
                    startPoint.Y = startPoint.Y + newYShift;
                    distanceToHere = distanceToHere + lenOfEleLists[i];
                }

                distanceToHere = Math.Round(distanceToHere, 8);

                // Once the running distance reaches the edge length, this list is closed at the
                // edge end point and any lists after it are removed. The count box then selects
                // index i.
                if (distanceToHere >= freeEdgeLength)
                {
                    endPoint = new Point() { X = _freeEdge.endPoint.X, Y = _freeEdge.endPoint.Y };
                    lastReached = true;



                    Calc.FillEdgeSegment(_freeEdge.eleLists[i], startPoint, endPoint, randTyp, hasCE, hasCEEnd);

                    if (i < lastEleList)// Wenn mehrere Elementlisten, dann Rest löschen
                    {
                        _freeEdge.eleLists.RemoveRange(i+1, lastEleList - i);
                    }


                    ((DevExpress.Xpf.Editors.LookUpEditBase)_freeEdge.edgeProp.cbAnz).SelectedIndex = i;
                }
                else
                {
                   
                    if (!lastReached)
                    {
                        if (i == _id)
                        {
                            // The edited list keeps its start and gets its end moved by the
                            // offset. It passes false for the end flag because it does not end at
                            // the edge end here.
                            endPoint = new Point() { X = eleList.Last().drawEndPoint.X + newXShift , Y = eleList.Last().drawEndPoint.Y + newYShift };

                            Calc.FillEdgeSegment(eleList, startPoint, endPoint, randTyp, hasCE, false);
                        }
                        else
                        {
                            // Later lists that still fit are only translated by the offset, both
                            // draw points and plain points.
                            foreach (IsoElementInfo ele in _freeEdge.eleLists[i])
                            {
                                ele.drawStartPoint.X = ele.drawStartPoint.X + newXShift;
                                ele.drawEndPoint.X = ele.drawEndPoint.X + newXShift;
                                ele.startPoint.X = ele.startPoint.X + newXShift;
                                ele.endPoint.X = ele.endPoint.X + newXShift;
                                ele.drawStartPoint.Y = ele.drawStartPoint.Y + newYShift;
                                ele.drawEndPoint.Y = ele.drawEndPoint.Y + newYShift;
                                ele.startPoint.Y = ele.startPoint.Y + newYShift;
                                ele.endPoint.Y = ele.endPoint.Y + newYShift;

                            }
                        }
                    }
                }
            }

            // After the loop, startPoint is the start of the last list visited; the last list is
            // refitted so that it ends exactly at the edge end point.
            endPoint = new Point() { X = this._freeEdge.endPoint.X, Y = this._freeEdge.endPoint.Y };
            Calc.FillEdgeSegment(this._freeEdge.eleLists.Last(), startPoint, endPoint, randTyp, hasCE, hasCEEnd);


            // Stored so the next edit measures its change from this length.
            oldValue = Math.Round((double)e.NewValue / currentPos.laengenEinheitWert, 5);


            Global.mw.SetPosNrFree();

            

            // Negating the marker changes its value on every edit that gets this far.
            currentPos.FreeInputChanged = -currentPos.FreeInputChanged;
        }


     
    }
}
