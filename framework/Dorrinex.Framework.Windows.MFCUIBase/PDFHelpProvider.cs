using System.IO;
using System.Windows.Forms;

namespace Dorrinex.Framework.Windows.MFCUIBase
{
    /// <summary>
    /// Hilfe zu Steuerelementen aus dem Hilfeordner: die Hilfedatei (<see cref="HelpNamespaceXml"/>) ordnet den Themen
    /// die Seiten der PDF-Hilfe zu; ein Steuerelement ohne eigenes Thema bekommt <see cref="DefaultHelpString"/>.
    /// </summary>
    public class PDFHelpProvider : HelpProvider
    {
        private readonly string _ordner;

        public PDFHelpProvider(string ordner)
        {
            _ordner = ordner;
        }

        /// <summary>Name der Hilfedatei im Hilfeordner.</summary>
        public string HelpNamespaceXml
        {
            get { return Path.GetFileName(HelpNamespace); }
            set { HelpNamespace = Path.Combine(_ordner, value); }
        }

        public string DefaultHelpString { get; set; }

        public override string GetHelpString(Control ctl)
        {
            return base.GetHelpString(ctl) ?? DefaultHelpString;
        }
    }
}
