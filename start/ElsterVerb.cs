/*
 * Runs one ELSTER authorisation job, named by the first word (default list), against a single
 * RechteDataProvider that is disposed when the job ends. The authorisation records are loaded
 * first, and the nr= selection is resolved into them before the switch. Local jobs (delete,
 * status, add) save through the provider. The submitting jobs (apply, update, activate, cancel,
 * sync, diva) go through its ElsterBrmProvider with a certificate that Zertifikat picks from cert=
 * and pin=. After any job except list and certs, the collected error texts and system messages are
 * printed with a German success line, and the exit code is 0 or 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Global.Elster.ElsterVdb;
using Dorrinex.Framework.Base;
using WeldeVia.Definitions;

namespace Suite.Start
{
    /// <summary>
    /// <c>elster JOB [key=value ...]</c>: the business jobs of the ELSTER authorisations (007) as the screen's controller
    /// calls them on <see cref="RechteDataProvider"/> and its <c>ElsterBrmProvider</c>, against the ERiC stand-in.
    /// Records are chosen with <c>nr=1,2</c> (the numbers <c>list</c> prints), the certificate with <c>cert=</c>
    /// (Id or owner; else the first) and <c>pin=</c>.
    /// </summary>
    internal static class ElsterVerb
    {
        /// <summary>
        /// Returns 0 on success and 1 on failure or an unknown job. list and certs return 0
        /// straight away, so they print neither the collected messages nor the success line.
        /// </summary>
        internal static int Run(Arguments args)
        {
            var job = args.Words.FirstOrDefault() ?? "list";
            var variablen = new Dictionary<string, string> { { "mandant", args.Get("mandant", "") }, { "aktentype", args.Get("aktentype", "") } };
            using (var provider = new RechteDataProvider())
            {
                // Only list applies the mandant and aktentype filters. Every other job loads the
                // records unfiltered, so the numbers in nr= index that unfiltered order.
                var rechte = provider.LoadBerechtigungen(job == "list" ? variablen : new Dictionary<string, string>()).ToList();
                // nr is 1-based and comma separated: "nr=1,3" picks rechte[0] and rechte[2]. A
                // number of 0 or above the record count makes the list indexer throw, and a
                // non-numeric entry makes int.Parse throw. Without nr the selection is empty.
                var gewaehlt = (args.Get("nr") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => rechte[int.Parse(n) - 1]).ToList();
                // Collects the error texts that the ElsterBrmProvider calls fill in. For sync and
                // diva these texts alone decide ok.
                var fehler = new List<string>();
                bool ok = true;
                switch (job)
                {
                    case "list":
                        for (int i = 0; i < rechte.Count; i++)
                        {
                            var r = rechte[i];
                            Console.WriteLine("{0,3}  {1,6}  {2,-32}  {3,-11}  {4,-14}  {5}", i + 1, r.MandantNr,
                                r.Firmenname ?? r.Name + ", " + r.Vorname, r.SteuerId, r.Status, r.AntragsId);
                            foreach (var st in provider.GetSteuernummerFinanzamtListe(r))
                                Console.WriteLine("       {0} {1} {2} {3}", st.Steuerart, st.FinanzamtsNr, st.FinanzamtsName, st.Steuernummer);
                        }
                        return 0;
                    case "certs":
                        foreach (var c in provider.SelectCert(ApplicationFactory.Application.UserName, CertScope.Elster))
                            Console.WriteLine("{0}  {1,-10}  {2}", c.Id, c.Owner, c.PathToKeystore);
                        return 0;
                    case "add":
                        // Only the exact value "1" marks the new records as firm (Kanzlei)
                        // records.
                        var isKanzlei = args.Get("kanzlei") == "1";
                        // mandant is a comma list of client numbers. An empty or missing mandant
                        // reaches int.Parse as "" and throws. Every person gets the same steuerid.
                        var personen = args.Get("mandant", "").Split(',').Select(n => new PersonDataViewModel(int.Parse(n), args.Get("steuerid", ""), "", null, 0, isKanzlei));
                        // again=1 passes null in place of the loaded records. Otherwise the loaded
                        // list goes along with the new persons. Only the records the provider
                        // returns are saved and printed.
                        foreach (var recht in provider.AddNewRechte(personen, args.Get("again") == "1" ? null : rechte, isKanzlei))
                        {
                            provider.SaveRecht(recht);
                            Console.WriteLine("angelegt: {0} {1}", recht.MandantNr, recht.Ordnungsbegriff ?? recht.Firmenname);
                        }
                        break;
                    case "delete":
                        gewaehlt.ForEach(r => provider.DeleteRecht(r));
                        break;
                    case "status":
                        foreach (var r in gewaehlt)
                        {
                            // status= must name an AntragsStatus member exactly, because this
                            // Enum.Parse overload is case-sensitive. Setting Offen also stamps
                            // Antragsdatum with the current time.
                            r.Status = (AntragsStatus)Enum.Parse(typeof(AntragsStatus), args.Get("status"));
                            if (r.Status == AntragsStatus.Offen)
                                r.Antragsdatum = DateTime.Now;
                            provider.SaveRecht(r);
                        }
                        break;
                    case "apply":
                    case "update":
                        // The certificate can be null when no certificate matches cert=. It is
                        // handed on unchanged.
                        var cert = Zertifikat(provider, args);
                        if (args.Get("kind") == "stb")
                        {
                            if (job == "apply")
                                gewaehlt.ForEach(r => { Optionen(r, args); provider.SaveRecht(r); });
                            ok = job == "apply" ? provider.ElsterBrmProvider.VMoVmvStBAnlage(gewaehlt, fehler, cert) : provider.ElsterBrmProvider.VMoVmvStBUpdate(gewaehlt, fehler, cert);
                        }
                        else
                            ok = job == "apply" ? provider.ElsterBrmProvider.AbrufvollmachtAnlage(gewaehlt, fehler, cert) : provider.ElsterBrmProvider.AbrufvollmachtUpdate(gewaehlt, fehler, cert);
                        break;
                    case "activate":
                        // id= overrides the stored AntragsId, which is kept when id= is absent.
                        // Freischaltcode takes whatever code= gives. Each record is saved before
                        // the activation is sent.
                        gewaehlt.ForEach(r => { r.AntragsId = args.Get("id", r.AntragsId); r.Freischaltcode = args.Get("code"); provider.SaveRecht(r); });
                        ok = provider.ElsterBrmProvider.VMoVmvFreischaltung(gewaehlt, fehler, Zertifikat(provider, args));
                        break;
                    case "cancel":
                        ok = provider.ElsterBrmProvider.StorniereRecht(gewaehlt, fehler, Zertifikat(provider, args));
                        break;
                    case "sync":
                        Console.WriteLine(provider.ElsterBrmProvider.GetVMErgebnisListeVNSicht(Zertifikat(provider, args), fehler));
                        // ok depends only on whether any error text came back, not on the result
                        // text printed above.
                        ok = !fehler.Any();
                        break;
                    case "diva":
                        var bescheide = provider.GetDivaDaten(Zertifikat(provider, args), fehler, Console.WriteLine);
                        foreach (var b in bescheide ?? new List<DivaBescheid>())
                            Console.WriteLine("{0}  {1}  {2}  {3} Anhang/Anhänge", b.IdAbholung, b.Steuerart, b.ReturnCode, b.Anhaenge?.Count ?? 0);
                        ok = !fehler.Any();
                        break;
                    default:
                        Console.Error.WriteLine("unknown job: " + job);
                        return 1;
                }
                // System messages are printed together with the job's errors but do not change ok.
                fehler.AddRange(provider.GetSystemMessages() ?? new List<string>());
                fehler.ForEach(Console.WriteLine);
                Console.WriteLine(ok ? "Die Aktion wurde erfolgreich ausgeführt" : "Die Aktion ist fehlgeschlagen");
                return ok ? 0 : 1;
            }
        }

        /// <summary>The certificate by Id or owner (else the first one the user may use), with the PIN given.</summary>
        private static CertInfo Zertifikat(RechteDataProvider provider, Arguments args)
        {
            // With no cert= given, wahl is null and the first certificate of the user's ELSTER
            // scope is taken.
            var wahl = args.Get("cert");
            var cert = provider.SelectCert(ApplicationFactory.Application.UserName, CertScope.Elster)
                .FirstOrDefault(c => wahl == null || c.Id == wahl || c.Owner == wahl);
            // The PIN is set on the CertInfo object that SelectCert returned, and only when a
            // certificate was found and pin= is present. Each call of Zertifikat queries
            // SelectCert again.
            if (cert != null && args.Get("pin") != null)
                cert.Pin = args.Get("pin");
            return cert;
        }

        /// <summary>The options of the notification-authority dialog, as the controller copies them onto the record.</summary>
        private static void Optionen(IVollmacht recht, Arguments args)
        {
            // Holds the parsed value for both date options in turn.
            DateTime datum;
            // ausschluss is copied as given, including a missing value.
            recht.Ausschluss = args.Get("ausschluss");
            // Each flag is true only for the exact value "1". Any other value, or a missing key,
            // clears it.
            recht.UntervollmachtenMoeglich = args.Get("untervollmacht") == "1";
            recht.EntgegennahmeSteuerbescheide = args.Get("bescheide") == "1";
            recht.EntgegennahmeMahnungen = args.Get("mahnungen") == "1";
            recht.DivaTeilnahme = args.Get("diva") == "1";
            recht.UnbeschraenkteAbrufbefugnis = args.Get("unbeschraenkt") == "1";
            recht.ErloeschenVollmacht = args.Get("erloeschen") == "1";
            // ab and bis go through DateTime.TryParse in the current culture. An unparseable or
            // missing value sets null rather than keeping the old date.
            recht.GueltigVon = DateTime.TryParse(args.Get("ab"), out datum) ? datum : (DateTime?)null;
            recht.Gueltigkeitsdauer = DateTime.TryParse(args.Get("bis"), out datum) ? datum : (DateTime?)null;
        }
    }
}
