using System.Collections.Generic;

namespace IsoDesign
{
    /// <summary>
    /// Property names a position raises, sorted by the update they need (see
    /// IsoPosition_.RaisePropertyChanged); any other name asks for a full recalculation.
    /// </summary>
    public static class EventChangeLists
    {
        /// <summary>Names, counts, selections, fire protection (parts list only), texts and the snap raster: nothing to recalculate.</summary>
        public static readonly List<string> noCalcNeeded = new List<string>() {
            "Name", "AnzPos", "OrderSelected", "ReportSelected", "RequestSelected", "BemessungErfolgreich",
            "Brandschutz", "TipIsoProHeaderValue", "TipIsoProValue", "laengenEinheitWert", "hoehenEinheitWert", "Raster_" };

        /// <summary>Partial factors, concrete classes, utilisation limits and the precast mark: only the design is redone.</summary>
        public static readonly List<string> bemessungNeeded = new List<string>() {
            "GammaG", "GammaDG", "GammaQ", "Psi2", "BetonBalkon", "BetonDecke", "Eta_m", "Eta_v", "Fertigteil" };

        /// <summary>Loads, springs, mesh and elements edited by hand: results are reset, the elements are kept.</summary>
        public static readonly List<string> noSetIsoNeeded = new List<string>() {
            "gBalkon", "qBalkon", "gDelta", "gBruestung", "qHolm", "Umlaufend", "areaLoadType", "Feder_tz", "Feder_m",
            "MeshSizeBasic_", "MeshSizeLoggia_", "MeshSizeInner_", "MeshSizeOuter_", "MeshSizeFree_",
            "CustomIsoPropChanched", "freeInputChanged" };
    }
}
