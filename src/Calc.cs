using MathNet.Numerics.LinearAlgebra.Double;

using SharpFELib;


namespace IsoDesign {
    public partial class Calc {

        private MainWindow main;

        /// <summary>
        /// Static, so every Calc instance shares these mesh settings; setting one changes all.
        /// </summary>
        private static double meshTopBorder;

        private static double meshSideBorder;

        private static double minEleSize;

        private static double maxUz;


        public Calc( MainWindow main ) {
            this.main = main;
        }

    }
}
