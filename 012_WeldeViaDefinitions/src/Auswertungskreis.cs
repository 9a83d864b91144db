using System.Collections.Generic;

using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    //XmlTyp
    /// <summary>
    /// Auswertungskreis.
    /// </summary>
    public class Auswertungskreis
    {
        /// <summary>
        /// Constructor Auswertungskreis
        /// </summary>
        public Auswertungskreis()
        {
            // The default instance is named "Standard" with ID 0 and leaves Buchungskreise null.
            this.Bezeichnung = "Standard";
            this.AuswertungskreisID = 0;
        }

        /// <summary>
        /// Bezeichnung and AuswertungskreisID can only be set through these constructors.
        /// </summary>
        public Auswertungskreis(string bezeichnung, int auswertungskreisID, List<Buchungskreis> buchungskreise)
        {
            this.AuswertungskreisID = auswertungskreisID;
            this.Bezeichnung = bezeichnung;
            // The given list is stored as the same reference, so later changes to it show through
            // here.
            Buchungskreise = buchungskreise;
        }

        #region Musthave
        /// <summary>
        /// Bezeichnung des Auswertungskreises
        /// </summary>
        public string Bezeichnung { get; private set; }

        /// <summary>
        /// ID des Auswertungskreises
        /// </summary>
        public int AuswertungskreisID { get; private set; }

        /// <summary>
        /// Buchungskreise zum Auswertungskreis
        /// </summary>
        public List<Buchungskreis> Buchungskreise { get; set; }

        #endregion

        /// <summary>
        /// Auswertungskreis ist ein Standard
        /// </summary>
        public bool IsStartUp { get; set; }

        /// <summary>
        /// Auswertungskreis ist ein Standard für den Bilanzkreis
        /// </summary>
        public bool IsStartUpBilanz { get; set; }

        /// <summary>
        /// Buchungskreis Bilanzierungsart. 
        /// </summary>
        public BilMog_BilanzierungsArt BilanzierungsArt { get; set; }

        /// <summary>
        /// Farbe verwenden
        /// </summary>
        public bool UseColor { get; set; }

        /// <summary>
        /// Rot
        /// </summary>
        public short RGBColor_Red { get; set; }

        /// <summary>
        /// Grün
        /// </summary>
        public short RGBColor_Green { get; set; }

        /// <summary>
        /// Blau
        /// </summary>
        public short RGBColor_Blue { get; set; }
    }
}
