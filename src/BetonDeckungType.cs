namespace IsoDesign
{
    public enum BetonDeckungType
    {
        /// <summary>
        /// Implicit ordinals 0 to 2. Eckbereich is the default.
        /// </summary>
        Eckbereich, //Ecke
        LaengeX, //Qx-Seite 
        LaengeY  //Qy-Seite
    }
}
