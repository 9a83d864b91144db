// Stand-in for the desktop shell's application object (Dorrinex.Framework.Base.ApplicationFactory.Application):
// the signed-in user comes from a setting, progress goes to the trace, named objects (the token store) are what the start hands in.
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

        private static string NichtLeer(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
