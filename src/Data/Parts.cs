namespace IsoDesign.Data
{
    /// <summary>
    /// One line of the parts list for requests, reports and the Excel export. anzahl is metres, or
    /// pieces for a short element (kurzElement); einheit holds the unit text for the output.
    /// </summary>
    public class Parts
    {
        public string bauteil = "";
        public string position = "";
        public string Name = "";
        public string anzBauteil = "";
        public string anzPos = "";
        public double anzahl;
        public string sonderNummer = "";
        public string addWforVar = "";
        public bool kurzElement;
        public string brand = "";
        public bool fertigteil;
        public string einheit = "";
    }
}
