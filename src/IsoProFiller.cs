namespace IsoDesign
{
    /// <summary>
    /// ISOPRO Füllstück ohne Bewehrung: eine Stufe, schraffiert gezeichnet
    /// </summary>
    public class IsoProFiller : IsoTyp
    {
        public static readonly string[] MomentenTragstufe = { "IP Filler" };

        public override int Count_mt() => 1;
        public override int Count_qt() => 1;
        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        public override bool hatched() => true;
    }
}
