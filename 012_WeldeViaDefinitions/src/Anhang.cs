/*
 * Describes one attachment by label, content type and a reference Guid that names its entry in an
 * archive. GetSuffix maps the content type to a file extension: only the exact string
 * application/pdf is accepted, giving .pdf. Any other value, including null or different casing,
 * throws ArgumentOutOfRangeException.
 */
using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Anhang - Informationen
    /// </summary>
    public class Anhang
    {
        public string Bezeichnung { get; }
        public string ContentType { get; }

        public Guid RefGuid { get; }

        public Anhang(string bezeichnung, string dateityp, Guid refGuid)
        {
            this.Bezeichnung = bezeichnung;
            this.ContentType = dateityp;
            this.RefGuid = refGuid;
        }
        public string GetSuffix()
        {
            if (this.ContentType == "application/pdf")
            {
                return ".pdf";
            }
            else
            {
                throw new ArgumentOutOfRangeException(this.ContentType + " ist kein zugelassener Dateityp!");
            }
        }
    }
}
