// Stand-in for the CPM API of the SDN portal (service agreements): the firm's service-agreement templates and the
// clients' service agreements, kept as JSON in the store folder's cpm/. The templates are copied on first use from
// the sample file Vorlagen.json beside the program; an agreement is made when a CreateServiceAgreementFromTemplateCommand
// message arrives, from its template and process starts. Errors are answered as {"error":{"message","details":[...]}}.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eldetec.cpm.api.proto3;

namespace Suite.Stubs.Sdn
{
    public sealed partial class SdnPortal
    {
        private const string CpmApiPfad = "cpm/v1/";

        /// <summary>The firm's service-agreement templates.</summary>
        public JArray Vorlagen => CpmDaten("templates.json", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vorlagen.json"));

        /// <summary>The clients' service agreements, oldest first.</summary>
        public JArray Servicevereinbarungen => CpmDaten("serviceAgreements.json", null);

        private JArray CpmDaten(string name, string vorlage)
        {
            string datei = Path.Combine(StoreFolder, "cpm", name);
            lock (_lock)
            {
                if (File.Exists(datei))
                    return JArray.Parse(File.ReadAllText(datei));
                return vorlage != null && File.Exists(vorlage) ? JArray.Parse(File.ReadAllText(vorlage)) : new JArray();
            }
        }

        private void CpmSpeichern(string name, JArray daten)
        {
            Directory.CreateDirectory(Path.Combine(StoreFolder, "cpm"));
            File.WriteAllText(Path.Combine(StoreFolder, "cpm", name), daten.ToString(Formatting.Indented));
        }

        private int CpmApi(SdnRequest request, string token, string route, out object body)
        {
            if (token == null || !_tokens.ContainsKey(token))
                return CpmFehler(401, "Unauthorized", "Das Access-Token fehlt oder ist ungültig.", out body);
            var parts = route.Split('/');
            if (request.Method == "GET" && route == "serviceAgreementTemplates")
            {
                body = new { data = Vorlagen };
                return 200;
            }
            if (request.Method == "GET" && parts.Length == 3 && parts[0] == "clients" && parts[2] == "serviceAgreement")
            {
                Guid clientId;
                if (!Guid.TryParse(parts[1], out clientId))
                    return CpmFehler(400, "Bad Request", $"'{parts[1]}' ist keine gültige Mandanten-ID.", out body);
                var vereinbarung = Servicevereinbarungen.LastOrDefault(v => (string)v["clientId"] == clientId.ToString());
                body = vereinbarung == null ? (object)new JObject() : new { data = vereinbarung };
                return 200;
            }
            return CpmFehler(404, "Not Found", $"Die API-Funktion '{route}' gibt es nicht.", out body);
        }

        private static int CpmFehler(int status, string message, string detail, out object body)
        {
            body = new { error = new { message, details = new[] { new { message = detail } } } };
            return status;
        }

        /// <summary>Makes the client's agreement from the command in the message file: the template's processes that it starts.</summary>
        private void ServicevereinbarungAnlegen(string datei)
        {
            CreateServiceAgreementFromTemplateCommand command;
            using (var stream = File.OpenRead(datei))
                command = ProtoBuf.Serializer.Deserialize<CreateServiceAgreementFromTemplateCommand>(stream);
            var sa = command.ServiceAgreement;
            var vorlage = Vorlagen.FirstOrDefault(v => (string)v["id"] == sa.TemplateId?.Value);
            if (vorlage == null)
                return;
            var vorgaenge = new JArray();
            foreach (var start in sa.ProcessStarts)
            {
                var vorgang = (JObject)vorlage["processes"].FirstOrDefault(p => (string)p["id"] == start.ProcessId?.Value)?.DeepClone();
                if (vorgang == null)
                    continue;
                foreach (var key in new[] { "onDemand", "customDeadlineActive", "clientDeliveryDate", "firmDeliveryDate" })
                    vorgang.Remove(key);
                vorgang["state"] = "active";
                vorgang["processInstances"] = new JArray(JObject.FromObject(new
                {
                    processInstanceId = Guid.NewGuid().ToString(), periodName = start.startDate?.Value, validFrom = start.startDate?.Value,
                    validTo = (string)null, clientDeliveryDate = start.clientDeliveryDate?.Value, firmDeliveryDate = start.firmDeliveryDate?.Value,
                }));
                vorgaenge.Add(vorgang);
            }
            var alle = Servicevereinbarungen;
            alle.Add(JObject.FromObject(new
            {
                id = sa.ServiceAgreementId?.Value, name = (string)vorlage["name"], templateId = sa.TemplateId.Value, clientId = sa.ClientId?.Value,
                businessUnitId = sa.BusinessUnitId?.Value, processes = vorgaenge,
            }));
            CpmSpeichern("serviceAgreements.json", alle);
        }
    }
}
