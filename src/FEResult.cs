/*
 * Holds a plate model's geometry and its results: FEResult owns the node and element lists, with
 * nodeIndex as the lookup from node number to list place, and one ElementResultSet per load case,
 * each a list of ElementResult values with the extremes of displacement and both rotations.
 */
using System.Collections.Generic;

namespace IsoDesign
{
    /// <summary>
    /// What a position keeps of the FE calculation: nodes and plate elements for the drawing, the
    /// outline nodes and, per load case, their displacements and rotations.
    /// </summary>
    public class FEResult
    {
        public List<FENode> nodeList = new List<FENode>();
        public List<FEElement> elementList = new List<FEElement>();
        public List<int> edgePolyNodes = new List<int>();
        /// <summary>Node number to index in nodeList.</summary>
        public Dictionary<int, int> nodeIndex = new Dictionary<int, int>();
        public List<ElementResultSet> loadcaseResults = new List<ElementResultSet>();

        public FEResult() { }

        /// <summary>
        /// Copies the lists and the dictionary but not the objects in them: nodes, elements and
        /// result sets stay shared, so a change made to one through the copy also shows in the
        /// original.
        /// </summary>
        public FEResult(FEResult orig)
        {
            nodeList = new List<FENode>(orig.nodeList);
            elementList = new List<FEElement>(orig.elementList);
            edgePolyNodes = new List<int>(orig.edgePolyNodes);
            nodeIndex = new Dictionary<int, int>(orig.nodeIndex);
            loadcaseResults = new List<ElementResultSet>(orig.loadcaseResults);
        }
    }

    public class FENode
    {
        public double X;
        public double Y;
        public double Z;
        public int nr;
    }

    public class FEElement
    {
        public int node1;
        public int node2;
        public int node3;
        public int node4;
        public FEElementType eleType;
    }

    public class ElementResultSet
    {
        public List<ElementResult> eleResults = new List<ElementResult>();
        public double maxDisp;
        public double minDisp;
        public double maxRotX;
        public double minRotX;
        public double maxRotY;
        public double minRotY;
    }

    public class ElementResult
    {
        public double disp;
        public double rotX;
        public double rotY;
    }
}
