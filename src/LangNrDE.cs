namespace LanguageListDE
{
    /// <summary>
    /// Indices into MainWindow.Sprachliste for the texts of the project tree commands. Bauteil1 and
    /// Position1 are the names the start project gets too; the others use lines no other code reads.
    /// </summary>
    public static class LangNrDE
    {
        public const int Position1 = 7;                         // Position
        public const int Bauteil1 = 88;                         // Bauteil
        public const int Kopie = 265;                           // Kopie
        public const int FehlerLetztenBauteilLoeschen = 266;    // Das letzte Bauteil eines Projekts kann nicht gelöscht werden.
        public const int FehlerLetztePositionLoeschen = 267;    // Die letzte Position eines Bauteils kann nicht gelöscht werden.
        public const int FehlerLetztesProjektSchliessen = 268;  // Das letzte offene Projekt kann nicht geschlossen werden.
        public const int FrageBauteilLoeschen = 269;            // Bauteil löschen
        public const int FrageBauteilLoeschenText = 270;        // Soll das Bauteil '{1}' im Projekt '{0}' gelöscht werden?
        public const int FragePositionLoeschen = 271;           // Position löschen
        public const int FragePositionLoeschenText = 272;       // Soll die Position '{2}' im Bauteil '{1}' des Projekts '{0}' gelöscht werden?
        public const int FrageSpeichern = 273;                  // Speichern
        public const int FrageSpeichernText = 274;              // Sollen die Änderungen am Projekt '{0}' gespeichert werden?
    }
}
