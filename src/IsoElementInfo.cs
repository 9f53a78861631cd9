/*
 * Keeps one element's geometry, product choice and FE results in plain fields that are saved with
 * the project, while the WPF shapes and views marked JsonIgnore belong to the drawing. The copy
 * constructor duplicates the saved state into separate lists and leaves the views null,
 * GetDrawLength measures the drawn span, and Reset empties the results and the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using IsoDesign.Data;
using IsoDesign.Views;
using Newtonsoft.Json;

namespace IsoDesign
{
    /// <summary>
    /// One connection element along a supported edge: its place (m) in the model and in the
    /// drawing, its edge type and product, the FE bearing results per load case (index = load case
    /// Id - 1), the design values (kN/m, kNm/m) and the load classes to choose from. selected is
    /// the 1-based index of the chosen class in tragstufenList, 0 for none. The controls that show
    /// the element are not saved with the project; the drawing creates them again.
    /// </summary>
    public class IsoElementInfo
    {
        public Point startPoint;
        public Point endPoint;
        /// <summary>
        /// FreeEdge.GetLengthOfEleList measures a section from the first element's drawStartPoint
        /// to the last one's drawEndPoint, so section lengths come from these points, not from
        /// length or drawLength.
        /// </summary>
        public Point drawStartPoint;
        public Point drawEndPoint;
        public double length;
        /// <summary>
        /// Stored apart from GetDrawLength, which recomputes from the draw points; the two agree
        /// only while both are updated together.
        /// </summary>
        public double drawLength;
        public double lk;
        public int posNr;

        public EdgeType randTyp { get; set; }
        public int cv { get; set; }
        public bool isKurzEle { get; set; }
        public bool isCEasStandard { get; set; }
        public string sonderNr { get; set; } = "";
        public bool isCE;
        public bool isSelected;
        public bool leftEnd;
        public bool rightEnd;
        public bool topEnd;
        public bool bottomEnd;

        public MemberType memberType;
        public IsoTyp isoTyp;
        public string bezeichnung = "";
        /// <summary>
        /// With selected 2 the chosen class is tragstufenList[1]; the value 0 must not be used as
        /// an index.
        /// </summary>
        public int selected;
        public int momentenTragstufe;
        public int querkraftTragstufe;
        public bool valid;
        public List<Iso_Tragstufe> tragstufenList = new List<Iso_Tragstufe>();

        public List<int> bearingNodes = new List<int>();
        public List<double> bearingLengthList = new List<double>();
        /// <summary>
        /// Load case 3 sits at index 2; Reset empties this list while bearingNodes and
        /// bearingLengthList keep their entries.
        /// </summary>
        public List<BearingResult> bearingResults = new List<BearingResult>();
        public List<Point> bearingNodeOffsetKurzauflager = new List<Point>();

        public double vEd_GZT_max;
        public double vEd_GZT_min;
        public double mEd_GZT_max;
        public double mEd_GZT_min;
        public double mEd_GZG_max;
        public double vRd_GZT_max;
        public double vRd_GZT_min;
        public double mRd_GZT_max;
        public double mRd_GZT_min;

        [JsonIgnore]
        public Brush farbeWD;
        [JsonIgnore]
        public ViewIsoProperties isoProp;
        [JsonIgnore]
        public ViewProductList productList;
        [JsonIgnore]
        public ViewProductList productListPos;
        [JsonIgnore]
        public ViewSonderNr EditSonderNr;
        [JsonIgnore]
        public Polygon polygonBewAussen = new Polygon();
        [JsonIgnore]
        public Polygon polygonBewInnen = new Polygon();
        [JsonIgnore]
        public TextBlock posBez = new TextBlock();
        [JsonIgnore]
        public TextBlock posBez2 = new TextBlock();
        [JsonIgnore]
        public TextBlock posBezPrint = new TextBlock();
        [JsonIgnore]
        public Ellipse elliPosBez2 = new Ellipse() { Width = 20, Height = 20, StrokeThickness = 1.0 };
        [JsonIgnore]
        public Ellipse elliPosBezPrint = new Ellipse() { Stroke = Const.farbeMasse, Fill = Const.farbeHintergrund, StrokeThickness = 1.0 };

        public IsoElementInfo() { }

        /// <summary>
        /// Copies the element with its results; the controls are new ones.
        /// </summary>
        public IsoElementInfo(IsoElementInfo orig)
        {
            startPoint = orig.startPoint;
            endPoint = orig.endPoint;
            drawStartPoint = orig.drawStartPoint;
            drawEndPoint = orig.drawEndPoint;
            length = orig.length;
            drawLength = orig.drawLength;
            lk = orig.lk;
            posNr = orig.posNr;
            randTyp = orig.randTyp;
            cv = orig.cv;
            isKurzEle = orig.isKurzEle;
            isCEasStandard = orig.isCEasStandard;
            sonderNr = orig.sonderNr;
            isCE = orig.isCE;
            isSelected = orig.isSelected;
            leftEnd = orig.leftEnd;
            rightEnd = orig.rightEnd;
            topEnd = orig.topEnd;
            bottomEnd = orig.bottomEnd;
            memberType = orig.memberType;
            // The product type object is shared between copy and original, not duplicated.
            isoTyp = orig.isoTyp;
            bezeichnung = orig.bezeichnung;
            selected = orig.selected;
            momentenTragstufe = orig.momentenTragstufe;
            querkraftTragstufe = orig.querkraftTragstufe;
            valid = orig.valid;
            // Each class goes through the Iso_Tragstufe copy constructor, so changing or resetting
            // the copy's list leaves the original's intact.
            tragstufenList = orig.tragstufenList.Select(t => new Iso_Tragstufe(t)).ToList();
            bearingNodes = new List<int>(orig.bearingNodes);
            bearingLengthList = new List<double>(orig.bearingLengthList);
            // A new list holding the same items as the original's; adding or removing items in one
            // list does not touch the other.
            bearingResults = new List<BearingResult>(orig.bearingResults);
            bearingNodeOffsetKurzauflager = new List<Point>(orig.bearingNodeOffsetKurzauflager);
            vEd_GZT_max = orig.vEd_GZT_max;
            vEd_GZT_min = orig.vEd_GZT_min;
            mEd_GZT_max = orig.mEd_GZT_max;
            mEd_GZT_min = orig.mEd_GZT_min;
            mEd_GZG_max = orig.mEd_GZG_max;
            vRd_GZT_max = orig.vRd_GZT_max;
            vRd_GZT_min = orig.vRd_GZT_min;
            mRd_GZT_max = orig.mRd_GZT_max;
            mRd_GZT_min = orig.mRd_GZT_min;
            farbeWD = orig.farbeWD;
        }

        public double GetDrawLength()
        {
            // Euclidean distance between the draw points, e.g. from (0, 0) to (3, 4) gives 5.
            return Math.Sqrt(Math.Pow(drawEndPoint.X - drawStartPoint.X, 2) + Math.Pow(drawEndPoint.Y - drawStartPoint.Y, 2));
        }

        /// <summary>
        /// Drops the FE and design results; place, edge type, product and special number stay.
        /// </summary>
        public void Reset()
        {
            // The lists are cleared in place, so code holding a reference to them sees them empty
            // too.
            bearingResults.Clear();
            tragstufenList.Clear();
            bezeichnung = "";
            // Set to 0 with the emptied tragstufenList, since any other value would point past its
            // end.
            selected = 0;
            momentenTragstufe = 0;
            querkraftTragstufe = 0;
            valid = false;
            vEd_GZT_max = 0.0;
            vEd_GZT_min = 0.0;
            mEd_GZT_max = 0.0;
            mEd_GZT_min = 0.0;
            mEd_GZG_max = 0.0;
            vRd_GZT_max = 0.0;
            vRd_GZT_min = 0.0;
            mRd_GZT_max = 0.0;
            mRd_GZT_min = 0.0;
        }
    }
}
