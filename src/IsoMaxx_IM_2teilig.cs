namespace IsoDesign
{
    /// <summary>
    /// Zweiteiliges Bauteil für Fertigteile
    /// </summary>
    public class IsoMaxx_IM_2teilig : IsoMaxx_IM
    {
        public override bool isInParts() => true;
    }
}
