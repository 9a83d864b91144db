/*
 * Sets a fixed German culture and installs the host application, then dispatches on the first
 * command-line argument to one entry of a fixed verb table. The remaining arguments are split into
 * key=value pairs and plain words and passed to the chosen verb's delegate. The delegate's return
 * value becomes the process exit code. A missing or unknown verb prints the usage text built from
 * each entry's name, syntax and description, and exits with 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Dorrinex.Framework.Base;
using Suite.Stubs.Host;

namespace Suite.Start
{
    /// <summary>
    /// The start: does the host's part for one module and hands over to the module's own entry class.
    /// </summary>
    internal static class Program
    {
        /// <summary>The verbs: name, arguments, description.</summary>
        private static readonly List<Verb> Verbs = new List<Verb>
        {
            new Verb("clients", "[ActivePortal|UserHasAccessTo|None ...] [type=Desktop]", "client selection: the clients that pass the filters", ClientsVerb.Run),
            new Verb("elster", "list|certs|add|delete|status|apply|update|activate|cancel|sync|diva [key=value ...]", "ELSTER authorisations (007): the business jobs against the ERiC stand-in", ElsterVerb.Run),
            new Verb("upload", "<file> <client number> <domain object> <import service> <format>", "export tool: uploads a file to the client's domain on the SDN portal (stand-in)", UploadVerb.Run),
            new Verb("wizard", "<client number> [batch] [interactive] [mandant=dd.MM.yyyy] [kanzlei=dd.MM.yyyy] [tags=k:v,...]", "service-agreement wizard: creates the client's service agreement from a template of the SDN portal (stand-in)", WizardVerb.Run),
            new Verb("migration", "run|dry-run|status|delete [clients=10001,10002] [jobs=SyncRebToSmc,...] [mode=sequential|async|parallel] [connect=local|tokenstore]", "migration dashboard: runs the clients' migration jobs against the SDN portal (stand-in), keeps their status", MigrationVerb.Run),
            new Verb("cpm", "<ActionName> Name=Value ... | parse-request <file> | parse-response <file>", "CPM sync jobs: runs a scheduler action, its command goes to the SDN stand-in", CpmVerb.Run),
            new Verb("export", "mandant=N von=dd.mm.yyyy bis=dd.mm.yyyy [all|firmendaten|kontenstamm|grusu|kostenstellenstamm|bwa|sdnTargetZBR|twinfieldMigration|forcedCompleteCopy ...] [key=value ...]", "accounting export tool: FinanzReport, ZBR or Twinfield files of a client", ExportVerb.Run),
            new Verb("bwa", "desktop configFile debugMode mandant kanzlei wjBeginn periode auswertungskreis", "accounting export tool: the BWAs of a client, one file per BWA and period", BwaVerb.Run),
            new Verb("vdb", "[modus jahr mandantNr aktenType readOnly adminMode]", "ELSTER authorisations screen (002 BrmControl) in a window", VdbVerb.Run),
            new Verb("accounting-sync", "mandant=N [Onboarding=SmartConnect?dd.mm.yyyy|SmartBox?dd.mm.yyyy] [sdnTargetZBR|sdnTargetSmartBox|FullSyncBuchung|firmendaten ...] [key=value ...]", "accounting sync: SmartConnect/SmartBox content files of a client, then the new sync states", AccountingSyncVerb.Run),
            new Verb("mr", "configure|preview|control|portal|<method> [mandant=N kanzlei=false periode=N jahr=yyyy-mm-dd variante=... www=false file=...]", "visual reports: the monthly reporting's configurator and preview; any other method of DataMonatsreporting, result as JSON", a => ConfiguratorVerb.Run("mr", a) ?? MonatsreportingVerb.Run(a)),
            new Verb("jap", "preview|<method> [mandant=N kanzlei=false jahr=yyyy-mm-dd file=...]", "visual reports: the annual-accounts presentation's preview; any other method of DataJahresabschlussPraesentation, result as JSON", a => ConfiguratorVerb.Run("jap", a) ?? JahresabschlussVerb.Run(a)),
        };

        /// <summary>
        /// Runs the main thread in a single-threaded apartment, which Windows Forms needs for the
        /// forms and controls that verbs such as vdb and wizard open on this thread.
        /// </summary>
        [STAThread]
        internal static int Main(string[] args)
        {
            // The culture is fixed regardless of the machine's settings, so culture-dependent
            // formatting and parsing follow de-DE conventions, such as the decimal comma.
            var culture = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            // The default cultures also cover threads started after this point, which setting only
            // the current thread would leave on the system culture.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            // This must happen before dispatch, because verbs read the application back from the
            // factory; vdb, for example, casts it to HostApplication.
            ApplicationFactory.Application = new HostApplication();

            // The name match is exact and case-sensitive and takes the first entry, so "Clients"
            // finds nothing.
            var verb = args.Length == 0 ? null : Verbs.FirstOrDefault(v => v.Name == args[0]);
            if (verb == null)
            {
                Usage();
                // Exit code 1 marks a usage error here, as it does in the verbs that reject their
                // own arguments.
                return 1;
            }
            // The verb name itself is skipped, so "upload a.txt 10001 x y z" yields Words [a.txt,
            // 10001, x, y, z] and no Values.
            return verb.Run(Arguments.Parse(args.Skip(1)));
        }

        private static void Usage()
        {
            Console.WriteLine("Usage: mono Suite.exe <verb> [key=value ...]");
            Console.WriteLine("Verbs:");
            // Each verb takes two lines: the name and syntax, then the description under the
            // syntax, indented by an empty string padded to 12 columns.
            foreach (var verb in Verbs)
                Console.WriteLine("  {0,-12} {1}\n  {2,-12} {3}", verb.Name, verb.Syntax, "", verb.Description);
            if (Verbs.Count == 0)
                Console.WriteLine("  (none yet)");
        }

        private sealed class Verb
        {
            public Verb(string name, string syntax, string description, Func<Arguments, int> run)
            {
                Name = name;
                Syntax = syntax;
                Description = description;
                Run = run;
            }

            public string Name { get; }
            public string Syntax { get; }
            public string Description { get; }
            public Func<Arguments, int> Run { get; }
        }
    }

    /// <summary>
    /// The verb's arguments: <c>key=value</c> pairs and plain words.
    /// </summary>
    internal sealed class Arguments
    {
        /// <summary>
        /// Keys compare case-insensitively, so mandant=5 and MANDANT=5 fill the same entry.
        /// </summary>
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Words { get; } = new List<string>();

        public static Arguments Parse(IEnumerable<string> args)
        {
            var result = new Arguments();
            foreach (var arg in args)
            {
                // Only the first '=' splits an argument, so "tags=k:v=1" gives the key tags and
                // the value "k:v=1".
                int eq = arg.IndexOf('=');
                // A key must be non-empty: "=x" has eq 0 and becomes a word, as does any argument
                // without '='. A repeated key keeps its last value.
                if (eq > 0)
                    result.Values[arg.Substring(0, eq)] = arg.Substring(eq + 1);
                else
                    result.Words.Add(arg);
            }
            return result;
        }

        public string Get(string key, string fallback = null)
        {
            string value;
            // A missing key returns the fallback, which defaults to null, while "key=" returns the
            // empty string and not the fallback.
            return Values.TryGetValue(key, out value) ? value : fallback;
        }
    }
}
