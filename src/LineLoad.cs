namespace IsoDesign
{
    /// <summary>
    /// Line load from (xa, ya) to (xe, ye) in m with permanent gk and variable qk in kN/m; index is
    /// its place in the position's LineLoadList.
    /// </summary>
    public class LineLoad
    {
        public double xa { get; set; }
        public double ya { get; set; }
        public double xe { get; set; }
        public double ye { get; set; }
        public double gk { get; set; }
        public double qk { get; set; }
        public int index { get; set; }

        public LineLoad() { }

        public LineLoad(LineLoad orig)
        {
            xa = orig.xa;
            ya = orig.ya;
            xe = orig.xe;
            ye = orig.ye;
            gk = orig.gk;
            qk = orig.qk;
            index = orig.index;
        }
    }
}
