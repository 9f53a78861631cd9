namespace IsoDesign
{
    /// <summary>
    /// Zweiteiliges Bauteil für Fertigteile
    /// </summary>
    public class IsoPro_A_IP_2teilig : IsoPro_A_IP
    {
        public override bool isInParts() => true;
    }
}
