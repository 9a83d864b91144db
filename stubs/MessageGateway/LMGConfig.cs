// Stand-in for the local message gateway's client (Dorrinex.Service.MessageGateway.LegacyClient), a host service:
// it records the plug-in configuration it is given in the data folder (MessageGateway/QueueWatcher.json).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using WeldeVia.Definitions;

namespace Dorrinex.Service.MessageGateway.LegacyClient
{
    public class LMGConfig
    {
        /// <summary>Ein eingetragenes QueueWatcher-Plugin einer Portal-Organisation.</summary>
        public class QueueWatcherPlugin
        {
            public Guid OrganizationId { get; set; }
            public string Plugin { get; set; }
            public string Parameter { get; set; }
            public bool Aktiv { get; set; }
        }

        /// <summary>Die Datei der Konfiguration im Datenordner.</summary>
        public static string ConfigFile => Path.Combine(ResourceConnection.DataFolder, "MessageGateway", "QueueWatcher.json");

        public static List<QueueWatcherPlugin> ReadQueueWatcherPlugins()
        {
            return File.Exists(ConfigFile)
                ? JsonConvert.DeserializeObject<List<QueueWatcherPlugin>>(File.ReadAllText(ConfigFile)) ?? new List<QueueWatcherPlugin>()
                : new List<QueueWatcherPlugin>();
        }

        /// <summary>
        /// Trägt das Plugin für die Organisation ein oder ändert seinen Eintrag; wirft
        /// <see cref="LMGNotAccessibleException"/>, wenn die Konfiguration nicht geschrieben werden kann.
        /// </summary>
        public void SetConfigQueueWatcherPlugin(Guid organizationId, string plugin, string parameter, bool aktiv)
        {
            if (string.IsNullOrEmpty(plugin))
                throw new LMGException("Kein Plugin angegeben.");
            try
            {
                var plugins = ReadQueueWatcherPlugins();
                plugins.RemoveAll(p => p.OrganizationId == organizationId && p.Plugin == plugin);
                plugins.Add(new QueueWatcherPlugin { OrganizationId = organizationId, Plugin = plugin, Parameter = parameter, Aktiv = aktiv });
                Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
                File.WriteAllText(ConfigFile, JsonConvert.SerializeObject(plugins, Formatting.Indented));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                throw new LMGNotAccessibleException("Das Message-Gateway ist nicht erreichbar: " + e.Message, e);
            }
        }
    }

    public class LMGException : Exception
    {
        public LMGException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }

    public class LMGNotAccessibleException : LMGException
    {
        public LMGNotAccessibleException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }
}
