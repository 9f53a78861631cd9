/*
 * Fixed indices into MainWindow.Sprachliste; each constant selects the text at that position of
 * the chosen language, so the numbers must match the line order of the language resources.
 */
namespace LanguageListDE
{
    /// <summary>
    /// Indices into MainWindow.Sprachliste for the names and questions of the project tree commands.
    /// </summary>
    public static class LangNrDE
    {
        /// <summary>
        /// The values run from 438 to 449 without gaps, so inserting a text in the resources shifts
        /// every index that follows it.
        /// </summary>
        public const int Bauteil1 = 438;
        public const int Position1 = 439;
        public const int Kopie = 440;
        public const int FehlerLetztenBauteilLoeschen = 441;
        public const int FrageBauteilLoeschen = 442;
        public const int FrageBauteilLoeschenText = 443;
        public const int FehlerLetztePositionLoeschen = 444;
        public const int FragePositionLoeschen = 445;
        public const int FragePositionLoeschenText = 446;
        public const int FehlerLetztesProjektSchliessen = 447;
        public const int FrageSpeichern = 448;
        public const int FrageSpeichernText = 449;
    }
}
