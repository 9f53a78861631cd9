using System.Windows.Shapes;
using IsoDesign.Views;
using Newtonsoft.Json;

namespace IsoDesign
{
    /// <summary>
    /// Corner of a free balcony outline at (X, Y) in m. hasCE marks a CE element at the corner;
    /// grabber, CE switch and marker are its controls on the drawing. The grabber takes the position
    /// that is current when it is made, so it is made on first use, not when a project file is read.
    /// </summary>
    public class EdgeNode
    {
        public int ID { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public bool hasCE { get; set; }

        private ViewEdgeNodeGrabber grabber;

        [JsonIgnore]
        public ViewEdgeNodeGrabber edgeNodeGrabber { get { return grabber ?? (grabber = new ViewEdgeNodeGrabber() { ID = ID }); } }
        [JsonIgnore]
        public ViewCE_Ele viewCE_Ele = new ViewCE_Ele();
        [JsonIgnore]
        public Ellipse elli = new Ellipse() { Width = ViewEdgeNodeGrabber.elliDiameter, Height = ViewEdgeNodeGrabber.elliDiameter };
    }
}
