using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using DevExpress.Xpf.Grid;

namespace IsoDesign
{
    public partial class MainWindow
    {
        /// <summary>
        /// Texts of the chosen language, one per line of its resource; Translation fills it and
        /// every caption and message reads it by fixed index.
        /// </summary>
        public static List<string> Sprachliste = new List<string>();

        /// <summary>Support reactions of the last calculation, emptied before each new one.</summary>
        public static List<double> aufllager_v = new List<double>();
        public static List<double> aufllager_mx = new List<double>();
        public static List<double> aufllager_my = new List<double>();

        private static readonly HttpClient client = new HttpClient();
    }

    /// <summary>
    /// Children of the project tree: the components of a project, the positions of a component.
    /// </summary>
    public class ProjectTreeChildNodesSelector : IChildNodesSelector
    {
        public IEnumerable SelectChildren(object item)
        {
            if (item is IsoProject_ project) return project.BauteilList;
            if (item is IsoBauteil_ bauteil) return bauteil.PositionList;
            return null;
        }
    }
}
