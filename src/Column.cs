using IsoDesign.Views;
using Newtonsoft.Json;

namespace IsoDesign
{
    /// <summary>
    /// Column under the balcony at (X, Y) in m; index is its place in the position's column list,
    /// columnGrabber the handle that drags it on the drawing. The handle takes the position that is
    /// current when it is made, so it is made on first use, not when a project file is read.
    /// </summary>
    public class Column
    {
        public double X { get; set; }
        public double Y { get; set; }
        public int index { get; set; }

        private ViewColumnGrabber grabber;

        [JsonIgnore]
        public ViewColumnGrabber columnGrabber { get { return grabber ?? (grabber = new ViewColumnGrabber() { ID = index }); } }

        public Column() { }

        public Column(Column orig)
        {
            X = orig.X;
            Y = orig.Y;
            index = orig.index;
        }
    }
}
