using System.Collections.Generic;

namespace Common.Business.ReWe.ExportTool
{
    /// <summary>
    /// Reads BWA configuration for the export tool.
    /// </summary>
    public interface IExportToolHelper
    {
        /// <summary>
        /// Lese fuer die uebergebenen BWAConfig-Parameter(XML) die BWA-Infos aus dem IBOLibrary
        /// (und kann diese ins Fehlerlog etc. schreiben).
        /// </summary>
        /// <param name="bwaConfig">Die diversen BwaConfig-Parameter im XML-Format</param>
        /// <returns>Eine Liste mit BWAConfig-Objekten (Configs bei Fehler($null))</returns>
        List<BWAConfig> ReadBwaInfoParams(string bwaConfig);
    }
}
