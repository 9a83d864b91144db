// Stand-in for the desktop shell's application object (Dorrinex.Framework.Base.ApplicationFactory.Application):
// the signed-in user comes from a setting, progress goes to the trace, named objects (the token store) are what the start hands in;
// a view's title, a closed view and the shell's data and number change events are plain .NET events here.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using Dorrinex.Framework.Base;

namespace Suite.Stubs.Host
{
    public class HostApplication : IApplication
    {
        /// <summary>
        /// Benutzer aus der Einstellung <c>UserName</c>, sonst aus <c>SUITE_USER</c>, sonst der Benutzer der Beispieldaten.
        /// </summary>
        public HostApplication(string userName = null)
        {
            UserName = userName
                ?? NichtLeer(ConfigurationManager.AppSettings["UserName"])
                ?? NichtLeer(Environment.GetEnvironmentVariable("SUITE_USER"))
                ?? "mueller";
            bool admin;
            IsUserAdmin = bool.TryParse(ConfigurationManager.AppSettings["IsUserAdmin"], out admin) && admin;
        }

        public string UserName { get; set; }

        public bool IsUserAdmin { get; set; }

        public event EventHandler<ProgressEventArgs> Progress;

        /// <summary>Die Objekte, die der Host unter ihrer ID bereithält.</summary>
        public Dictionary<Guid, object> NamedObjects { get; } = new Dictionary<Guid, object>();

        public object GetNamedObject(Guid id)
        {
            object named;
            return NamedObjects.TryGetValue(id, out named) ? named : null;
        }

        public void OnRaiseProgress(object sender, ProgressEventArgs e)
        {
            Trace.TraceInformation("{0} {1}/{2}", e.Message, e.Current, e.MaxCount);
            Progress?.Invoke(sender, e);
        }

        /// <summary>Der zuletzt gemeldete Titel der Ansicht.</summary>
        public string Title { get; private set; }

        public event EventHandler<ChangeEventArgs<string>> TextChanged;

        /// <summary>Eine Ansicht bittet, unter dieser Adresse geschlossen zu werden.</summary>
        public event EventHandler<string> LinkClosed;

        public event EventHandler<ChangeEventArgs<string>> ExternalDataChanged;

        public event EventHandler<ChangeEventArgs<int>> NumberChanged;

        public void OnRaiseTextChanged(object sender, ChangeEventArgs<string> e)
        {
            if (e.Topic == "name://Dorrinex.Framework.Base/controltitle")
                Title = e.ChangedValue;
            TextChanged?.Invoke(sender, e);
        }

        public void CloseLink(string uri)
        {
            LinkClosed?.Invoke(this, uri);
        }

        /// <summary>Meldet den Ansichten, dass Daten zu <paramref name="topic"/> außerhalb geändert wurden.</summary>
        public void RaiseExternalDataChanged(string topic, string value)
        {
            ExternalDataChanged?.Invoke(this, new ChangeEventArgs<string>("host", topic, value));
        }

        /// <summary>Meldet den Ansichten einen Wechsel der Nummer zu <paramref name="topic"/>, etwa des Mandanten.</summary>
        public void RaiseNumberChanged(string topic, int value)
        {
            NumberChanged?.Invoke(this, new ChangeEventArgs<int>("host", topic, value));
        }

        private static string NichtLeer(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
