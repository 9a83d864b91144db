using System;

namespace Dorrinex.Framework.Base
{
    /// <summary>
    /// Das Anwendungsobjekt des Hosts, wie die Module es aufrufen.
    /// </summary>
    public interface IApplication
    {
        /// <summary>Anmeldename des aktuellen Benutzers.</summary>
        string UserName { get; }

        bool IsUserAdmin { get; }

        /// <summary>Meldet den Fortschritt einer Arbeit an den Host; MaxCount = 0 beendet die Anzeige.</summary>
        void OnRaiseProgress(object sender, ProgressEventArgs e);

        /// <summary>Ein Objekt, das der Host unter der ID bereithält (z. B. den Token-Speicher), sonst null.</summary>
        object GetNamedObject(Guid id);

        /// <summary>Meldet dem Host einen geänderten Text eines Moduls, etwa den Titel (<c>name://Dorrinex.Framework.Base/controltitle</c>).</summary>
        void OnRaiseTextChanged(object sender, ChangeEventArgs<string> e);

        /// <summary>Schließt die Ansicht, die der Host unter dieser Adresse geöffnet hat.</summary>
        void CloseLink(string uri);

        /// <summary>Daten zu einem Thema wurden außerhalb der Ansicht geändert (Wert "All": alles neu laden).</summary>
        event EventHandler<ChangeEventArgs<string>> ExternalDataChanged;

        /// <summary>Eine Nummer wurde gewechselt, etwa der aktive Mandant (<c>name://Dorrinex.Framework.Base/client</c>).</summary>
        event EventHandler<ChangeEventArgs<int>> NumberChanged;
    }

    /// <summary>
    /// Hält das Anwendungsobjekt, das der Host beim Start setzt.
    /// </summary>
    public static class ApplicationFactory
    {
        public static IApplication Application { get; set; }
    }

    /// <summary>
    /// Fortschritt: Meldung, aktueller Stand und Gesamtzahl.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(string source, string title, string message, int current = 0, int maxCount = 0)
        {
            Source = source;
            Title = title;
            Message = message;
            Current = current;
            MaxCount = maxCount;
        }

        public string Source { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public int Current { get; set; }
        public int MaxCount { get; set; }
    }

    /// <summary>
    /// Änderung eines Werts zu einem Thema (<c>name://...</c>).
    /// </summary>
    public class ChangeEventArgs<T> : EventArgs
    {
        public ChangeEventArgs(string source, string topic, T changedValue)
        {
            Source = source;
            Topic = topic;
            ChangedValue = changedValue;
        }

        public string Source { get; private set; }
        public string Topic { get; private set; }
        public T ChangedValue { get; private set; }
    }
}
