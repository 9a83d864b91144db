/*
 * Describes the evaluation schemas of a fiscal year. Each schema is either a balance sheet or a
 * BWA (Kennzeichen), has a company type and may carry a specification.
 * IWirtschaftsjahr.GetBilanzSchemenFiltered takes a BilanzSchemenFilter built from these three
 * values and returns the matching AuswSchemaInfos records.
 */
namespace WeldeVia.Definitions.Fibu
{
    /// <summary>
    /// Gesellschaftstyp eines Bilanz- oder BWA-Schemas. Kapitalgesellschaft und Kapitalgesellschaften sind derselbe Typ.
    /// </summary>
    public enum BilanzSchemaGesellschaftstyp
    {
        /// <summary>
        /// Undefiniert comes first, so it has the value 0, and an unset field of this type reads as
        /// Undefiniert.
        /// </summary>
        Undefiniert,
        Einzelunternehmen,
        Personengesellschaften,
        Kommanditgesellschaft,
        OffeneHandelsgesellschaft,
        Kapitalgesellschaften,
        Kapitalgesellschaft = Kapitalgesellschaften,
        /// <summary>
        /// An alias does not advance the numbering: Kapitalgesellschaften is 5, Kapitalgesellschaft
        /// is also 5, so this member is 6.
        /// </summary>
        OeffentlicheUnternehmen,
        Sonstige,
        Generisch
    }

    public enum BilanzSchemaKennzeichen
    {
        Bilanz,
        BWA
    }

    public enum BilanzSchemaSpezifikation
    {
        unspezifiziert,
        Keine = unspezifiziert
    }

    /// <summary>
    /// Filter der Schemata eines Wirtschaftsjahres.
    /// </summary>
    public class BilanzSchemenFilter
    {
        /// <summary>
        /// All three criteria can be set only here, because the setters are private, so changing
        /// one means building a new filter.
        /// </summary>
        public BilanzSchemenFilter(BilanzSchemaKennzeichen kennzeichen, BilanzSchemaGesellschaftstyp gesellschaftstyp, BilanzSchemaSpezifikation spezifikation)
        {
            Kennzeichen = kennzeichen;
            Gesellschaftstyp = gesellschaftstyp;
            Spezifikation = spezifikation;
        }

        public BilanzSchemaKennzeichen Kennzeichen { get; private set; }
        public BilanzSchemaGesellschaftstyp Gesellschaftstyp { get; private set; }
        public BilanzSchemaSpezifikation Spezifikation { get; private set; }
    }

    /// <summary>
    /// Ein Auswertungsschema (BWA oder Bilanz) eines Wirtschaftsjahres.
    /// </summary>
    public class AuswSchemaInfos
    {
        public string Bezeichnung { get; set; }
        public BilanzSchemaKennzeichen Kennzeichen { get; set; }
        public BilanzSchemaGesellschaftstyp Gesellschaftstyp { get; set; }
        public int Schema { get; set; }
    }
}
