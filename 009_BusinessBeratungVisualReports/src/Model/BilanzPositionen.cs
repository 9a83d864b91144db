/*
 * Plain, unserialized holders for a balance presentation. BilanzPraesentation fixes Type, Periode
 * and Version in its constructor through private setters, and carries KopfDaten plus a list of
 * BilanzPosition rows with year and previous-year values.
 */
using System;
using System.Collections.Generic;

namespace Business.Beratung.VisualReports.Model
{
    public class BilanzPosition
    {
        public Int32 PositionsNummer { get; set; }
        public Int32 Bezeichnung { get; set; }
        public decimal WertJahr;
        public decimal WertVorjahr;

        public BilanzPosition()
        {
           
        }
    }

    public class BilanzPraesentation
    {
        public string Type { get; private set; }
        public int Periode { get; private set; }
        public int Jahr { get; private set; }
        public int Version { get; private set; }
        public AuswertungsKopfDaten KopfDaten { get; set; }

        /// <summary>
        /// Not created by the constructor, so it is null until a caller assigns a list.
        /// </summary>
        public List<BilanzPosition> BilanzPositionen;

        public BilanzPraesentation(string type, int periode, int version)
        {
            Version = version;
            Periode = periode;
            Type = type;
        }
    }
}
