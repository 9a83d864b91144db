/*
 * Reads and writes the office disclaimer as one XML-serialized string record named Bezeichnung in
 * the first office's EnumDbData container. Both public methods run their work inside
 * BoLibraryExecutor.PerformAction and find the record through Suche.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;

namespace Business.Beratung.VisualReports.Configurator
{
    /// <summary>
    /// Der Vorbehaltstext der Kanzlei, gespeichert bei der Kanzlei (im Datencontainer ihres Mandantensatzes neben den
    /// Metadaten, nicht bei den Auswertungen) unter "Vorbehaltstext".
    /// </summary>
    public static class VorbehaltstextHelper
    {
        private const string Bezeichnung = "Vorbehaltstext";

        public static string GetKanzleiText()
        {
            // Stays "" when no record exists or the record deserializes to null; the lambda fills
            // it, and it is returned after PerformAction.
            string text = "";
            BoLibraryExecutor.PerformAction(library =>
            {
                var daten = Suche(library);
                if (daten != null)
                {
                    text = daten.DeserializeData<string>(EnumSerialisationType.XML) ?? "";
                }
            });
            return text;
        }

        public static void SetKanzleiText(string text)
        {
            BoLibraryExecutor.PerformAction(library =>
            {
                // The record is created on the first save; without a container nothing is written.
                var daten = Suche(library) ?? Container(library)?.Add(Bezeichnung);
                // If Lock returns false because the record is already locked, the text is dropped
                // without notice; Store is only valid under the lock, so UnLock follows it.
                if (daten != null && daten.Lock())
                {
                    daten.SerializeData(text ?? "", EnumSerialisationType.XML);
                    daten.Store();
                    daten.UnLock();
                }
            });
        }

        private static IDbDataContainer Container(IBOLibrary library)
        {
            // Only the first entry GetMandanten(true) yields is used; an empty sequence gives
            // null.
            foreach (var kanzlei in library.GetMandanten(true))
            {
                return kanzlei.GetDataContainer(EnumDbDataType.EnumDbData);
            }
            return null;
        }

        private static IDbData Suche(IBOLibrary library)
        {
            var container = Container(library);
            // A linear scan that returns the first record with a matching name; a null container
            // skips the loop.
            for (uint i = 0; container != null && i < container.GetAnzahl(); i++)
            {
                if (container.GetAt(i).Bezeichnung == Bezeichnung)
                {
                    return container.GetAt(i);
                }
            }
            return null;
        }
    }
}
