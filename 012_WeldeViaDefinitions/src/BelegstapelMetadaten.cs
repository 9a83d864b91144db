using System;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    //XmlTyp
    /// <summary>
    /// Metadaten zum Belegstapel.
    /// </summary>
    
    public class BelegstapelMetadaten
    {
        /// <summary>
        /// Netzwerkknoten-Nummer
        /// </summary>
        public Guid NetworkMemberId { get; set; }

        /// <summary>
        /// Stapel-ID
        /// </summary>
        public Guid StapelId { get; set; }

        /// <summary>
        /// Datum und Uhrzeit der Stapelerstellung
        /// </summary>
        public DateTime Erstellung { get; set; }

        /// <summary>
        /// FiBu-Datum
        /// </summary>
        public DateTime Belegstapeldatum { get; set; }

        /// <summary>
        /// ID des Sachbereichs
        /// </summary>
        public string SachbereichId { get; set; }

        /// <summary>
        /// Bezeichnung des Belegstapels
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// ID der Organisation
        /// </summary>
        public Guid OrganizationId { get; set; }

        public ReceiptType ReceiptType { get; set; }


        /// <summary>
        /// Leaves every property at its default: Guid.Empty for the IDs, DateTime.MinValue for both
        /// dates, null for the strings and the zero value of ReceiptType.
        /// </summary>
        public BelegstapelMetadaten()
        {

        }
    }
}
