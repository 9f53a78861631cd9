/*
 * Shared state for the main ribbon window, held only as fields: drag flags and current items, view
 * offsets, scale and zoom, version and password flags, and references to dialog windows.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Media3D;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json.Linq;
using DevExpress.Xpf.Printing;
using System.Net.Mail;
using Newtonsoft;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Bars;
using IsoDesign.Dialogs;
using DevExpress.Xpf.Layout.Core;
using IsoDesign.Views;
using System.Windows.Threading;
using System.Net.NetworkInformation;
using MathNet.Numerics.LinearAlgebra;
using DevExpress.Xpf.Ribbon;

namespace IsoDesign
{
    public partial class MainWindow : DXRibbonWindow
    {
        /// <summary>
        /// Each current item is paired with its own moving flag below; both flags start false.
        /// </summary>
        public EdgeNode currentEdgeNode;
        public Column currentColumn;
        public bool edgeNodeMooving = false;
        public bool columnMooving = false;

        public Views.deleteNodeIndicator delNode;
        public Views.AddNodeElli addNode;

        private bool showIsomaxx = false;
        private bool showIP = false;

        public bool intern = false;
        public string version;
        /// <summary>
        /// Static, so one value is shared by every MainWindow instance, unlike the instance field
        /// version.
        /// </summary>
        public static string currentVersion;
        public bool updateAvailable = false;
        public string passWord;
        public bool passWordValid = false;
        public bool eingabePruefen = false;
        /// <summary>
        /// Static like currentVersion, so every window instance sees the same message.
        /// </summary>
        public static string checkInputMessage = "";

        /// <summary>
        /// The print origin has its own pair of fields, so it can be set apart from the screen
        /// origin.
        /// </summary>
        public double x0_Grundriss = 5;
        public double y0_Grundriss = 5;
        public double x0_GrundrissPrint = 5;
        public double y0_GrundrissPrint = 5;
        public double meterToPix = 15;
        public double zoom = 100; //in %
        public double zoomFree = 100; //in %
        /// <summary>
        /// The free view keeps its own pan offsets and zoom, separate from the main ones.
        /// </summary>
        public double deltaX = 0;
        public double deltaY = 0;
        public double deltaXFree = 0;
        public double deltaYFree = 0;
        
        /// <summary>
        /// Both points start at the origin until a click sets them.
        /// </summary>
        private Point clickPointDown = new Point(0,0);
        private Point clickPointUp = new Point(0, 0);

        public IsoElementInfo currentEle;
        public bool resultsShowAll = false;
        public bool startUp = true;
        /// <summary>
        /// A private counter that starts at zero, like changedCount_ below.
        /// </summary>
        private int zeichnenCount_ = 0;

        public Views.SendMailattachment sendMail;
        public BatchRequestWindow requestSelection;
        public BatchReportWindow printSelection;
        private RegisterWindow regDialog;
        private bool sPressed = false;
        private bool hPressed = false;

        IsoElementInfo currentIsoEle;
        private int changedCount_ = 0;
    }
}
