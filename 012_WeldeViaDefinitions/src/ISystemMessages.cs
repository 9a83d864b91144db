using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Meldungen der Bibliothek an den Benutzer.
    /// </summary>
    public interface ISystemMessages
    {
        void AddLine(string line);

        /// <summary>Die gesammelten Meldungen; danach ist die Liste leer.</summary>
        IList<string> GetMessageList();
    }
}
