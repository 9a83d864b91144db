/*
 * Defines how a practice stamp is looked up: a container returns the item holding name lines,
 * address and contact fields for a project kind and a client number.
 */
namespace WeldeVia.Definitions
{
    public enum KanzleistempelProjektEnum
    {
        Financials,
        /// <summary>
        /// TagesEB has the same value as Financials, so both names ask for the same stamp.
        /// </summary>
        TagesEB = Financials
    }

    /// <summary>
    /// Der Kanzleistempel, den eine Kanzlei für ein Sachgebiet eines Mandanten führt.
    /// </summary>
    public class KanzleistempelItem
    {
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Name3 { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Strasse { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string Fax { get; set; }
        public string Internet { get; set; }
    }

    public interface IKanzleistempelContainer
    {
        KanzleistempelItem GetStempel(KanzleistempelProjektEnum projekt, uint mandantNr);
    }
}
