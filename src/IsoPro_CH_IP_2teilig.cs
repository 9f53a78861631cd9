namespace IsoDesign
{
    /// <summary>
    /// Zweiteiliges Bauteil für Fertigteile
    /// </summary>
    public class IsoPro_CH_IP_2teilig : IsoPro_CH_IP
    {
        public override bool isInParts() => true;
    }
}
