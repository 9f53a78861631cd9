using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Shapes;
using IsoDesign.Views;
using Newtonsoft.Json;

namespace IsoDesign
{
    /// <summary>
    /// Edge of a free balcony outline from startPoint to endPoint (m). eleLists holds the element
    /// rows of its sections, one list per section; the controls show it on the drawing.
    /// </summary>
    public class FreeEdge
    {
        public int ID;
        public Point startPoint;
        public Point endPoint;
        public double length;
        public bool needElements;
        public List<List<IsoElementInfo>> eleLists = new List<List<IsoElementInfo>>();

        [JsonIgnore]
        public Line edgeLine = new Line();
        [JsonIgnore]
        public EdgeProperties edgeProp;
        [JsonIgnore]
        public List<MassBoxEleList> massEditsList = new List<MassBoxEleList>();

        public FreeEdge() { }

        public FreeEdge(FreeEdge orig)
        {
            ID = orig.ID;
            startPoint = orig.startPoint;
            endPoint = orig.endPoint;
            length = orig.length;
            needElements = orig.needElements;
            foreach (var list in orig.eleLists)
                eleLists.Add(list.Select(ele => new IsoElementInfo(ele)).ToList());
        }

        public double GetLength()
        {
            return Math.Sqrt(Math.Pow(endPoint.X - startPoint.X, 2) + Math.Pow(endPoint.Y - startPoint.Y, 2));
        }

        /// <summary>Length of a section, from its first element's start to its last element's end.</summary>
        public double GetLengthOfEleList(List<IsoElementInfo> eleList)
        {
            if (eleList.Count == 0) return 0.0;
            Point s = eleList[0].drawStartPoint;
            Point e = eleList.Last().drawEndPoint;
            return Math.Sqrt(Math.Pow(e.X - s.X, 2) + Math.Pow(e.Y - s.Y, 2));
        }
    }
}
