namespace IsoDesign
{
    /// <summary>
    /// Zweiteiliges Bauteil für Fertigteile
    /// </summary>
    public class IP120_2teilig : IP120
    {
        public override bool isInParts() => true;
    }
}
