using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Common.Business.Global.CPM2.Messages;
using Common.Foundation.SDNFileUpload;
using Microsoft.Extensions.Logging;
using WeldeVia.Definitions;
using FiscalYear = eldetec.cpm.api.proto3.frameDe.FiscalYear;

namespace Suite.Start
{
    /// <summary>
    /// <c>cpm &lt;ActionName&gt; Name=Value ...</c>: the scheduler's part for the CPM sync jobs (006). Creates the
    /// <see cref="SchedulerAction"/> by its class name, fills its properties from the arguments, logs to the console,
    /// starts the SDN stand-in, opens the library and runs <see cref="SchedulerAction.Execute"/>.
    /// <c>cpm parse-request &lt;file&gt;</c> / <c>cpm parse-response &lt;file&gt;</c> run the parsers of inbound files.
    /// </summary>
    internal static class CpmVerb
    {
        internal static int Run(Arguments args)
        {
            // With no words at all, the usage line is printed and the exit code is 1.
            if (args.Words.Count == 0)
            {
                Console.WriteLine("cpm <ActionName> Name=Value ... | cpm parse-request <file> | cpm parse-response <file>");
                return 1;
            }
            // Both loggers are set before anything runs, so the parsers and the action also log to
            // the console. Progress lines get their own prefix.
            Static.Logger = new ConsoleLogger("");
            Static.ProgressUpdater = new ConsoleLogger("Fortschritt: ");
            try
            {
                // The parse verbs read the file name from the second word. If it is missing, the
                // index exception is caught below and the run ends with code 2.
                if (args.Words[0] == "parse-request")
                {
                    var request = new RequestParser();
                    request.ParseFullSyncRequest(args.Words[1]);
                    Console.WriteLine(request.IsFullSync ? "FullSync" : "Subsets: " + string.Join(", ", request.Subset));
                    return 0;
                }
                if (args.Words[0] == "parse-response")
                {
                    var response = new ResponseParser();
                    // If the error response cannot be parsed, the run returns 2 and nothing is
                    // printed.
                    if (!response.ParseErrorResponse(args.Words[1]))
                        return 2;
                    Console.WriteLine("Message: {0}\nOperationId: {1}\nOperationCommand: {2}\nOperationTags: {3}", response.Message, response.OperationId,
                        response.OperationCommand, string.Join(", ", response.OperationTags.Select(t => t.Key + ":" + t.Value)));
                    return 0;
                }

                // Returns null when the name does not match a concrete SchedulerAction, and the
                // run then ends with code 1.
                var action = CreateAction(args.Words[0], args.Values);
                if (action == null)
                {
                    Console.WriteLine("Unknown action: {0}", args.Words[0]);
                    return 1;
                }
                using (var portal = SdnStandIn.Start())
                using (var library = ResourceConnection.ConnectToLibrary())
                {
                    // The message count is taken before Execute, so messages recorded earlier are
                    // not reported as this action's output.
                    int before = portal.Messages.Count;
                    action.Execute(library);
                    var messages = portal.Messages;
                    if (messages.Count == before)
                    {
                        Console.WriteLine("Nothing was sent.");
                        return 0;
                    }
                    // If the action sent several messages, only the last one is printed.
                    var message = messages.Last();
                    Console.WriteLine("Sent to {0}: {1} \"{2}\" (client {3}, message {4}), stored as {5}", message.Receiver, message.Command,
                        message.Description, message.ClientNo, message.MessageId, message.Path);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Every exception from parsing, argument conversion or the action ends up here and
                // gives exit code 2.
                Console.WriteLine("Fehler: {0}", ex.Message);
                return 2;
            }
        }

        /// <summary>
        /// The action of the class name with its properties: an argument naming a public property of the action sets it
        /// (lists as <c>;</c>-separated entries of <c>/</c>-separated fields), every other one becomes an
        /// <see cref="ActionProperty"/> (a list when the value holds commas). Null for an unknown name.
        /// </summary>
        internal static SchedulerAction CreateAction(string name, IDictionary<string, string> values)
        {
            // The class is searched for in FullSyncAction's assembly and namespace, so the name
            // must be the plain class name. Type.GetType matches it case-sensitively.
            var type = typeof(FullSyncAction).Assembly.GetType(typeof(FullSyncAction).Namespace + "." + name);
            // Types that are not SchedulerActions, or that are abstract, are rejected in the same
            // way as unknown names.
            if (type == null || !typeof(SchedulerAction).IsAssignableFrom(type) || type.IsAbstract)
                return null;
            // Requires a public parameterless constructor. If there is none, Activator throws and
            // Run reports the error.
            var action = (SchedulerAction)Activator.CreateInstance(type);
            foreach (var pair in values)
            {
                // GetProperty matches the argument key case-sensitively against public properties.
                // A key that differs only in case becomes an ActionProperty instead.
                var property = type.GetProperty(pair.Key);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(action, Convert(property.PropertyType, pair.Value));
                    continue;
                }
                // For example, "x=a,b" gives a List property with two values, and "x=a" gives a
                // Value property whose Values list holds "a".
                var parts = pair.Value.Split(',');
                action.Properties.Add(new ActionProperty
                {
                    Name = pair.Key,
                    Value = pair.Value,
                    Values = parts.ToList(),
                    Type = parts.Length > 1 ? ActionProperty.ValueType.List : ActionProperty.ValueType.Value,
                });
            }
            return action;
        }

        private static object Convert(Type type, string text)
        {
            // The text is split into entries at ';' and each entry into fields at '/'. For
            // example, "A/B;C/D" gives [[A,B],[C,D]]. Empty entries are dropped.
            var entries = text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Split('/')).ToList();
            // A bool accepts "1" as well as anything bool.Parse accepts.
            if (type == typeof(bool))
                return text == "1" || bool.Parse(text);
            if (type == typeof(List<SetCheckpointAction.Checkpoint>))
                return entries.Select(e => new SetCheckpointAction.Checkpoint { GUID = e[0], Stichtag = Date(e[1]), Erledigt = e[2] == "1" }).ToList();
            if (type == typeof(List<DomainAccessAction.DomainAccessItem>))
                return entries.GroupBy(e => e[0]).Select(g => new DomainAccessAction.DomainAccessItem
                {
                    MemberId = Guid.Parse(g.Key),
                    OrganizationAccessList = g.Select(e => new DomainAccessAction.OrganizationDomainAccessItem
                    {
                        OrganizationId = Guid.Parse(e[1]),
                        DomainGroupId = Id(e[2], typeof(DomainAccessAction.DomainGroupIds)),
                        IsAccessGranted = e[3] == "1",
                    }).ToList(),
                }).ToList();
            if (type == typeof(List<MemberAppAccessAction.MitarbeiterAppZugriff>))
                return entries.GroupBy(e => e[0]).Select(g => new MemberAppAccessAction.MitarbeiterAppZugriff
                {
                    MemberId = Guid.Parse(g.Key),
                    AppZugriffsListe = g.Select(e => new MemberAppAccessAction.AppZugriff { AppAccessId = Id(e[1], typeof(MemberAppAccessAction.AppAccessIds)), IsAccessGranted = e[2] == "1" }).ToList(),
                }).ToList();
            if (type == typeof(ServiceAgreement))
            {
                // The agreement (id/client id/template id[/business unit]), then one entry per process
                // (id/name/start[/firm delivery/client delivery]).
                var agreement = new ServiceAgreement { Id = entries[0][0], ClientId = entries[0][1], TemplateId = entries[0][2] };
                // The business unit is set only when a fourth field is present and not empty.
                if (entries[0].Length > 3 && entries[0][3] != "")
                    agreement.BusinessUnitId = Guid.Parse(entries[0][3]);
                // A process without its fourth or fifth field gets DateTime.MinValue for that
                // delivery date.
                agreement.Processes.AddRange(entries.Skip(1).Select(e => new Process
                {
                    Id = e[0],
                    Name = e[1],
                    StartDate = Date(e[2]),
                    FirmDeliveryDate = e.Length > 3 ? Date(e[3]) : DateTime.MinValue,
                    ClientDeliveryDate = e.Length > 4 ? Date(e[4]) : DateTime.MinValue,
                }));
                return agreement;
            }
            if (type == typeof(Wirtschaftsjahr))
            {
                // guid/start/end/bookkeeping period/its start[/deadline of the annual accounts]
                var e = entries[0];
                // The deadline flag is true exactly when a sixth field is present. Without it the
                // deadline stays at the enum's default.
                return new Wirtschaftsjahr
                {
                    GUID = Guid.Parse(e[0]),
                    Start = Date(e[1]),
                    End = Date(e[2]),
                    FibuPeriode = (FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry.BookkeepingPeriod)Enum.Parse(typeof(FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry.BookkeepingPeriod), e[3], true),
                    FibuPeriodeStart = Date(e[4]),
                    SetFristAufstellungHandelsbilanz = e.Length > 5,
                    FristAufstellungHandelsbilanz = e.Length > 5 ? (FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline)Enum.Parse(typeof(FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline), e[5], true) : default,
                };
            }
            // A property of any other type receives the text unchanged.
            return text;
        }

        private static DateTime Date(string text)
        {
            // Parsing with the invariant culture makes dates read the same way whatever the
            // machine's culture is.
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>A GUID, or the name of one of the action's id constants.</summary>
        private static Guid Id(string text, Type constants)
        {
            Guid id;
            // Text that is a GUID is used directly. Otherwise it is taken as the name of a public
            // static string field on the constants type, and that field's value is parsed as a
            // GUID.
            return Guid.TryParse(text, out id) ? id : Guid.Parse((string)constants.GetField(text).GetValue(null));
        }

        /// <summary>Writes each log line to the console.</summary>
        private sealed class ConsoleLogger : ILogger
        {
            private readonly string _prefix;

            public ConsoleLogger(string prefix)
            {
                _prefix = prefix;
            }

            /// <summary>
            /// Scopes are not supported: BeginScope returns null, and no scope text appears in the
            /// output.
            /// </summary>
            public IDisposable BeginScope<TState>(TState state) => null;

            /// <summary>
            /// Every log level is enabled and printed, so the console shows all output of the
            /// action.
            /// </summary>
            public bool IsEnabled(LogLevel logLevel) => true;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                // The exception text reaches the console only as far as the caller's formatter
                // includes it. The prefix is empty for the main logger and "Fortschritt: " for
                // progress.
                Console.WriteLine(_prefix + formatter(state, exception));
            }
        }
    }
}
