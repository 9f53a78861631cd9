namespace IsoDesign
{
    /// <summary>
    /// Zweiteiliges Bauteil für Fertigteile
    /// </summary>
    public class IsoPro_IP_2teilig : IsoPro_IP
    {
        public override bool isInParts() => true;
    }
}
