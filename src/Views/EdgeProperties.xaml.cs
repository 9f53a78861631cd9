/*
 * A hover panel for one edge of the free-form outline on the drawing canvas. It grows from a
 * 24-pixel button when the mouse moves over it, keeps itself inside the canvas, and shows the edge
 * line. It collapses back when the mouse leaves. While the panel is open, choosing a combo box
 * index re-cuts the edge into that many plus one equal segments, keeping each old segment's edge
 * type and the hasCE flags of the edge's end nodes. Other handlers split the edge at its midpoint,
 * delete its start node, or place the add and delete markers held on the main window. Edge i runs
 * from node i to node i+1, wrapping to node 0, and split and delete keep both lists in that order
 * before renumbering IDs and refreshing.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;

namespace IsoDesign.Views {
    /// <summary>
    /// Interaction logic for EdgeProperties.xaml
    /// </summary>
    public partial class EdgeProperties : UserControl {
        /// <summary>
        /// The edge this panel edits; the handlers below rewrite its segment lists in eleLists and
        /// its start and end points.
        /// </summary>
        FreeEdge _edge;
        /// <summary>
        /// Set only by the delete handler: the edge ending at this edge's start node, which absorbs
        /// this edge.
        /// </summary>
        FreeEdge _edgeBefore;
        /// <summary>
        /// True only between an expanding mouse move and a collapse on leave; the combo handler
        /// ignores index changes while it is false.
        /// </summary>
        bool aktiv = false;

        /// <summary>
        /// The largest expanded size seen so far, starting at the 24-pixel collapsed size; leave
        /// uses it to undo the shift made on expand.
        /// </summary>
        double actualwidth = 24;
        double actualheight = 24;

        public EdgeProperties(FreeEdge edge) {
            this.InitializeComponent();
            _edge = edge;
        }

        /// <summary>
        /// This runs on every mouse move, so the shifts must not repeat: once shifted, the panel
        /// fits and the tests fail. Example: on a canvas 600 wide with left 500 and width 200, 700
        /// is more than 600, so left becomes 500 - 200 + 24 = 324. The panel then spans 324 to 524,
        /// keeping its right 24 pixels where the button was.
        /// </summary>
        private void LayoutControl_MouseMove(object sender, MouseEventArgs e) {

            // NaN lets the panel size to its content, so ActualWidth and ActualHeight then report
            // the expanded size.
            this.Width = double.NaN;
            this.Height = double.NaN;
            // Z-index 10 lifts the open panel above panels collapsed at 5.
            Panel.SetZIndex(this, 10);

            Canvas parentCanvas = VisualTreeHelper.GetParent(this) as Canvas;
            // Positioning needs the canvas size, so nothing happens unless the panel's direct
            // parent is a Canvas.
            if (parentCanvas == null) return;

            //horizontal ausrichten 
            actualwidth = System.Math.Max(this.ActualWidth, actualwidth);
            double left = Canvas.GetLeft(this);

            // The width > 24 test skips the shift while no expanded width has been measured yet.
            if (actualwidth + left > parentCanvas.ActualWidth && actualwidth > 24) {
                lg.HorizontalAlignment = HorizontalAlignment.Right;
                Canvas.SetLeft(this, left - actualwidth + 24);
            }

            //vertikal ausrichten
            actualheight = System.Math.Max(this.ActualHeight, actualheight);
            double top = Canvas.GetTop(this);

            // This works as it does horizontally: bottom alignment and an upward shift keep the
            // button's 24 pixels in place.
            if (top + actualheight > parentCanvas.ActualHeight) {
                lg.VerticalAlignment = VerticalAlignment.Bottom;
                Canvas.SetTop(this, top - actualheight + 24);
            }

            // The edge line shows while the panel is open; leave hides it again.
            _edge.edgeLine.Visibility = Visibility.Visible;
            aktiv = true;
        }

        private void LayoutControl_MouseLeave(object sender, MouseEventArgs e) {

            // While the count dropdown is open, the panel stays expanded and active.
            if (cbAnz.IsPopupOpen == true) return;

            this.Width = 24;
            this.Height = 24;
            Panel.SetZIndex(this, 5);

            // The alignment tells whether expand shifted the panel; adding actualwidth - 24 back
            // restores the original left, e.g. 324 + 200 - 24 = 500.
            if (lg.HorizontalAlignment == HorizontalAlignment.Right) {
                lg.HorizontalAlignment = HorizontalAlignment.Left;
                double left = Canvas.GetLeft(this);
                Canvas.SetLeft(this, left + actualwidth - 24);
            }
            if (lg.VerticalAlignment == VerticalAlignment.Bottom) {
                double top = Canvas.GetTop(this);
                lg.VerticalAlignment = VerticalAlignment.Top;
                Canvas.SetTop(this, top + actualheight - 24);
            }

            _edge.edgeLine.Visibility = Visibility.Hidden;
            aktiv = false;
        }

        /// <summary>
        /// Re-cuts the edge into SelectedIndex + 1 equal segments. Example: start (0,0), end
        /// (300,0) and index 2 give dx = 100, so the segments run 0-100, 100-200 and 200-300.
        /// </summary>
        private void ComboBoxEdit_SelectedIndexChanged(object sender, RoutedEventArgs e) {
            if (aktiv != true) return;
            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            ComboBoxEdit cb = (ComboBoxEdit)e.Source;
            int anz = cb.SelectedIndex;

            // Each old segment's type, read from its first element, is kept before the lists are
            // cleared.
            List<EdgeType> list = new List<EdgeType>();
            foreach (var eleList in _edge.eleLists) {
                list.Add(eleList[0].randTyp);
            }
            _edge.eleLists.Clear();

            double x1 = _edge.startPoint.X;
            double y1 = _edge.startPoint.Y;
            double x2 = _edge.endPoint.X;
            double y2 = _edge.endPoint.Y;
            double dx = (x2 - x1) / (anz + 1);
            double dy = (y2 - y1) / (anz + 1);

            for (int i = 0; i <= anz; i++) {
                EdgeType type = EdgeType.gelenkig;

                type = EdgeType.eingespannt;

                // Segments beyond the old count take the first old segment's type, so the edge
                // needs at least one segment with one element.
                if (list.Count > i) type = list[i];
                else type = list[0];

                List<IsoElementInfo> eleList = new List<IsoElementInfo>();
                _edge.eleLists.Add(eleList);
                Point startPoint = new Point(_edge.startPoint.X + i * dx, _edge.startPoint.Y + i * dy);
                Point endPoint = new Point(_edge.startPoint.X + (i + 1) * dx, _edge.startPoint.Y + (i + 1) * dy);

                bool hasCE;
                bool hasNachbarCE;

                // The edge's start node is node ID and its end node is ID + 1, wrapping to 0 after
                // the last node.
                hasCE = position.FreeEdgeNodes[_edge.ID].hasCE;
                int nachbarID = _edge.ID + 1;
                if (position.FreeEdgeNodes.Count() == _edge.ID + 1) nachbarID = 0;           //wenn die grenze erreicht ist 
                hasNachbarCE = position.FreeEdgeNodes[nachbarID].hasCE;

                // Only the first segment touches the start node and only the last touches the end
                // node, so inner segments get both flags false.
                if (i != 0) {
                    hasCE = false;
                }

                if (i != anz) {
                    hasNachbarCE = false;
                }

                Calc.FillEdgeSegment(eleList, startPoint, endPoint, type, hasCE, hasNachbarCE);
            }
            // Renumbers positions and then flips the sign of FreeInputChanged, as split and delete
            // also do after changing the outline.
            Global.mw.SetPosNrFree();
            Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.FreeInputChanged = -Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.FreeInputChanged;
        }

        /// <summary>
        /// Removes both shared markers from the canvas and clears their references, so the next
        /// hover creates new ones; the empty catches let one removal fail without stopping the
        /// other.
        /// </summary>
        private void BtNode_MouseLeave(object sender, MouseEventArgs e) {
            MainWindow mw = Global.mw;
            try {
                mw.ZeichenfeldFree.Children.Remove(mw.delNode);
                mw.delNode = null;
            } catch {

            }

            try {
                mw.ZeichenfeldFree.Children.Remove(mw.addNode);
                mw.addNode = null;
            } catch {

            }
        }

        /// <summary>
        /// Centres the shared add marker between this edge's two nodes.
        /// </summary>
        private void BtAddNode_MouseEnter(object sender, MouseEventArgs e) {
            MainWindow mw = Global.mw;
            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            if(position.FreeEdgeNodes.Count==0)
            {
                return;
            }

            // An edge's index equals its start node's index; the end node wraps to 0 for the
            // closing edge.
            int this_ID = position.FreeEdgeList.IndexOf(_edge);
            int next_ID = this_ID + 1;
            if (next_ID == position.FreeEdgeNodes.Count) {
                next_ID = 0;
            }

            // One marker is kept on the main window and reused by every panel.
            if (mw.addNode == null) {
                mw.addNode = new Views.AddNodeElli();
            }

            // Half the width difference, so the marker's centre lands on the grabber centres'
            // midpoint. Example: with a 20-pixel marker and a 10-pixel grabber the offset is 5, so
            // a midpoint left of 100 puts the marker at 95, with its centre at 105, the grabber
            // centre.
            double offsetCirc = (mw.addNode.Width) / 2 - position.FreeEdgeNodes[0].edgeNodeGrabber.Width / 2;
            double x1 = position.FreeEdgeNodes[this_ID].edgeNodeGrabber.GetLeft();
            double x2 = position.FreeEdgeNodes[next_ID].edgeNodeGrabber.GetLeft();
            double y1 = position.FreeEdgeNodes[this_ID].edgeNodeGrabber.GetTop();
            double y2 = position.FreeEdgeNodes[next_ID].edgeNodeGrabber.GetTop();

            double mitteX = x1 + (x2 - x1) / 2;
            double mitteY = y1 + (y2 - y1) / 2;
            Panel.SetZIndex(mw.addNode, 5);

            Canvas.SetLeft(mw.addNode, mitteX - offsetCirc);
            Canvas.SetTop(mw.addNode, mitteY - offsetCirc);


            // WPF refuses to add an element that already has a parent, so a marker still on the
            // canvas is only moved.
            if (mw.addNode.Parent == null) {
                mw.ZeichenfeldFree.Children.Add(mw.addNode);
            }
        }

        /// <summary>
        /// Centres the shared delete marker over this edge's start node, the node the delete
        /// handler removes.
        /// </summary>
        private void BtDelNode_MouseEnter(object sender, MouseEventArgs e) {
            MainWindow mw = Global.mw;
            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            if (position.FreeEdgeNodes.Count == 0) {
                return;
            }

            int this_ID = position.FreeEdgeList.IndexOf(_edge);


            if (mw.delNode == null) {
                mw.delNode = new Views.deleteNodeIndicator();
            }

            double offsetCirc = (mw.delNode.Width) / 2 - position.FreeEdgeNodes[this_ID].edgeNodeGrabber.Width / 2;
            double x1 = position.FreeEdgeNodes[this_ID].edgeNodeGrabber.GetLeft();
            double y1 = position.FreeEdgeNodes[this_ID].edgeNodeGrabber.GetTop();

            Panel.SetZIndex(mw.delNode, 5);
            Canvas.SetLeft(mw.delNode, x1 - offsetCirc);
            Canvas.SetTop(mw.delNode, y1 - offsetCirc);

            if (mw.delNode.Parent == null) {
                mw.ZeichenfeldFree.Children.Add(mw.delNode);
            }
        }

        /// <summary>
        /// Splits the edge at its midpoint. Example: edge (0,0)-(200,0) gets node (100,0); the new
        /// edge runs (100,0)-(200,0), and this edge is cut to (0,0)-(100,0).
        /// </summary>
        private void Bt_Split_Click(object sender, RoutedEventArgs e) {
            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            if (position.FreeEdgeNodes.Count==0) { return; }
            MainWindow mw = Global.mw;
            int this_ID = position.FreeEdgeList.IndexOf(_edge);

            //nodes splitten
            double midX = (_edge.endPoint.X + _edge.startPoint.X) / 2;
            double midY = (_edge.endPoint.Y + _edge.startPoint.Y) / 2;
            EdgeNode node = new EdgeNode();
            node.X = midX;
            node.Y = midY;

            // Inserting the node and the edge both at this_ID + 1 keeps edge i starting at node i;
            // IDs are renumbered after each insert.
            position.FreeEdgeNodes.Insert(this_ID + 1, node);
            mw.SetNodeIDs();

            //edges splitten
            FreeEdge edge = new FreeEdge();
            edge.startPoint.X = midX;
            edge.startPoint.Y = midY;

            edge.endPoint.X = _edge.endPoint.X;
            edge.endPoint.Y = _edge.endPoint.Y;

            edge.length = edge.GetLength();
            //alte/neue eleLists anfügen
            edge.eleLists = new List<List<IsoElementInfo>>();
            // The new edge starts with one empty segment list and is filled with this edge's first
            // segment type.
            edge.eleLists.Add(new List<IsoElementInfo>());


            position.FreeEdgeList.Insert(this_ID + 1, edge);
            mw.SetEdgeIDs();
            Calc.FillEdge(edge, _edge.eleLists[0][0].randTyp);
                   
            _edge.endPoint.X = midX;
            _edge.endPoint.Y = midY;
            Calc.FillEdge(_edge, _edge.eleLists[0][0].randTyp);

            //aktualisieren
            mw.SetPosNrFree();
            // Clearing ItemsSource before reassigning the same collection makes the grid rebind
            // and show the new node.
            mw.gridFreeNodes.ItemsSource = null;
            mw.gridFreeNodes.ItemsSource = position.FreeEdgeNodes;
            position.FreeInputChanged = -position.FreeInputChanged;
        }

        private void BtDelNode_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e) {
            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            MainWindow mw = Global.mw;

            // Four or more edges are needed, so the outline keeps at least three after a deletion.
            if (position.FreeEdgeList.Count < 4) {
                return;
            }

            int this_ID = position.FreeEdgeList.IndexOf(_edge);

            // The previous edge ends at this edge's start node; for edge 0 it is the last edge.
            if (this_ID > 0) {
                _edgeBefore = position.FreeEdgeList[this_ID - 1];
            }
            else {
                _edgeBefore = position.FreeEdgeList.Last();
            }

            // Example: with nodes A, B, C, D, deleting edge BC stretches AB to AC, then removes
            // edge BC and node B, leaving A, C, D.
            _edgeBefore.endPoint.X = _edge.endPoint.X;
            _edgeBefore.endPoint.Y = _edge.endPoint.Y;

            position.FreeEdgeList.RemoveAt(this_ID);
            position.FreeEdgeNodes.RemoveAt(this_ID);
            mw.SetNodeIDs();
            mw.SetEdgeIDs();
            // Refills the stretched edge with its own first segment's type.
            Calc.FillEdge(_edgeBefore, _edgeBefore.eleLists[0][0].randTyp);

            mw.SetPosNrFree();
            mw.gridFreeNodes.ItemsSource = null;
            mw.gridFreeNodes.ItemsSource = position.FreeEdgeNodes;
            position.FreeInputChanged = -position.FreeInputChanged;
        }
    }
}
