using IsoDesign.Views;
using Newtonsoft.Json;

namespace IsoDesign
{
    /// <summary>
    /// Column under the balcony at (X, Y) in m; index is its place in the position's column list,
    /// columnGrabber the handle that drags it on the drawing.
    /// </summary>
    public class Column
    {
        public double X { get; set; }
        public double Y { get; set; }
        public int index { get; set; }

        [JsonIgnore]
        public ViewColumnGrabber columnGrabber = new ViewColumnGrabber();

        public Column() { }

        public Column(Column orig)
        {
            X = orig.X;
            Y = orig.Y;
            index = orig.index;
            columnGrabber.ID = orig.columnGrabber.ID;
        }
    }
}
