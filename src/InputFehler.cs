/*
 * A new instance starts with every field null, so each field counts as valid until a check stores
 * a message in it. The fields are independent strings, so one field's message never clears or sets
 * another's.
 */
namespace IsoDesign
{
    /// <summary>
    /// Current input error message per field of a position; null means the field is valid.
    /// </summary>
    public class InputFehler
    {
        public string hBalkon;
        public string hVoute;
        public string Versatz;
        public string hDecke;
        public string hWand;
        public string hWDVS;
        public string hIso;
        /// <summary>
        /// The numbered length and cantilever fields come in groups per index: index 1 has no
        /// Kragarm field, index 2 only KragarmY2, and indices 3 and 4 both.
        /// </summary>
        public string LaengeX1;
        public string LaengeY1;
        public string LaengeX2;
        public string LaengeY2;
        public string KragarmY2;
        public string LaengeX3;
        public string LaengeY3;
        public string KragarmX3;
        public string KragarmY3;
        public string LaengeX4;
        public string LaengeY4;
        public string KragarmX4;
        public string KragarmY4;
        public string FreieLl;
        public string FreieLr;
        public string ColDistanceX;
        public string ColDistanceY;
        public string gBalkon;
        public string gDelta;
        public string qBalkon;
        public string gBruestung;
        public string qHolm;
        public string eta_m;
        public string eta_v;
        public string raster;
        public string KollisionGrundriss;
        public string line1;
    }
}
