/*
 * Partial Calc that keeps the window passed to its constructor.
 */
using MathNet.Numerics.LinearAlgebra.Double;

using SharpFELib;


namespace IsoDesign {
    public partial class Calc {

        private MainWindow main;


        /// <summary>
        /// Static, so one value is shared by every Calc instance.
        /// </summary>
        private static double maxUz;


        public Calc( MainWindow main ) {
            this.main = main;
        }

    }
}
