using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace Dorrinex.Resources.ImageCollections
{
    /// <summary>
    /// Die Bildersammlung der Anwendung für Leisten und Menüs, gewählt über <see cref="ListKey"/> ("Images16", "Images24").
    /// Die Bilder selbst gehören zum Produkt und liegen hier nicht vor: die Sammlung bleibt leer, Einträge zeigen kein Bild.
    /// </summary>
    public class ResourceImageCollection : Component, ISupportInitialize
    {
        public Size ImageSize { get; set; }

        public object ImageStream { get; set; }

        public DefaultBoolean IsDpiAware { get; set; }

        public string ListKey { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
