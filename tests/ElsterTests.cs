/*
 * Drives the tax-office authorisation workflow end to end against the sample data. Each test
 * resets the data and builds a RechteDataProvider, then calls its add, save and delete methods and
 * its ElsterBrmProvider requests. It checks two things: the authorisations the provider reloads,
 * and the XML the server side keeps. The helpers read through a fresh LoadBerechtigungen or
 * ElsterServer.Lade call each time, so assertions see persisted state rather than the objects in
 * hand. Within each test the steps depend on order: an authorisation must be applied for before it
 * can be listed, changed, activated or cancelled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Common.Business.Global.Elster.ElsterVdb;
using Dorrinex.Business.Global.EricMtApiWrapper;
using Suite.Stubs.BoLibrary;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using Xunit;

namespace Tests
{
    /// <summary>The ELSTER authorisation jobs (007) on the sample data against the ERiC / ELSTER server stand-in.</summary>
    public class ElsterTests
    {
        /// <summary>
        /// Base namespace of the requests; each request type appends its own path and version, e.g.
        /// "abrufvollmachtanlage/v1" or "vmovmvstbanlage/v10".
        /// </summary>
        private const string Brm = "http://finkonsens.de/elster/elsterbrm/";

        private static RechteDataProvider Provider()
        {
            // The data must be reset before the provider is constructed, so the provider starts
            // from the sample state and not from what an earlier test saved.
            ModelTests.FreshData();
            return new RechteDataProvider();
        }

        /// <summary>The certificate the user may use, with its PIN.</summary>
        private static CertInfo Cert(RechteDataProvider provider, string pin = "123456")
        {
            // Single throws unless the user "mueller" sees exactly one certificate owned by
            // "brenner". The PIN decides acceptance: tests pass "000000" to provoke the PIN error
            // and rely on the default otherwise.
            var cert = provider.SelectCert("mueller", CertScope.Elster).Single(c => c.Owner == "brenner");
            cert.Pin = pin;
            return cert;
        }

        private static List<IVollmacht> Rechte(RechteDataProvider provider, string mandant = "")
        {
            // An empty client number returns the authorisations of all clients, and a number
            // narrows them to that client. Each call reloads, so callers see what was last saved.
            return provider.LoadBerechtigungen(new Dictionary<string, string> { { "mandant", mandant }, { "aktentype", "" } }).ToList();
        }

        /// <summary>What the server keeps of the authorisation with the id.</summary>
        private static XElement Server(string id)
        {
            // Reads the server state anew on each call; Single throws if the id is missing or
            // stored twice.
            return ElsterServer.Lade().Root.Element("Vollmachten").Elements("Vollmacht").Single(v => (string)v.Attribute("id") == id);
        }

        private static IVollmacht Add(RechteDataProvider provider, uint mandantNr)
        {
            // Builds the authorisation from the client number alone. Single fails if the provider
            // rejects the client, as it does for missing tax data. SaveRecht persists it so later
            // Rechte calls find it.
            var recht = provider.AddNewRechte(new[] { new PersonDataViewModel((int)mandantNr, "", "", null, 0, false) }, Rechte(provider), false).Single();
            provider.SaveRecht(recht);
            return recht;
        }

        [Fact]
        public void AuthorisationsAreLoadedAddedStoredChangedAndDeleted()
        {
            var provider = Provider();
            // The sample data starts with one authorisation, for Hoffmann, and none for client
            // 10002.
            Assert.Equal("Hoffmann", Rechte(provider).Single().Name);
            Assert.Empty(Rechte(provider, "10002"));

            // Client 10001 is added again although it already has an authorisation, and still
            // yields a new entry, so two come back.
            var neu = provider.AddNewRechte(new[] { 10001, 10002 }.Select(nr => new PersonDataViewModel(nr, "", "", null, 0, false)), Rechte(provider), false);
            // The natural person gets its tax id, while the company 10002 has none and is
            // identified by its company name instead.
            Assert.Equal(new[] { "98765432106", null }, neu.Select(r => r.SteuerId));
            Assert.Equal("Hoffmann", neu[0].Name);
            Assert.Equal(new[] { (int)MandantenType.NatuerlichePerson, (int)MandantenType.NichtNatuerlichePerson }, neu.Select(r => (int)r.MandantenType));
            Assert.Equal("Bäckerei Wagner GmbH", neu[1].Firmenname);
            foreach (var recht in neu)
                Assert.Equal(0, provider.SaveRecht(recht));

            var wagner = Rechte(provider, "10002").Single();
            // The tax number comes from the client's tax-office list, in slashed form.
            Assert.Equal("5214/0815/4711", provider.GetSteuernummerFinanzamtListe(wagner).Single().Steuernummer);
            wagner.Status = AntragsStatus.Gesperrt;
            provider.SaveRecht(wagner);
            Assert.Equal(AntragsStatus.Gesperrt, Rechte(provider, "10002").Single().Status);
            // Saving records the acting user, "mueller", as the editor alongside the changed
            // status.
            Assert.Equal("mueller", Rechte(provider, "10002").Single().BearbeitetVon);

            Assert.Equal(0, provider.DeleteRecht(Rechte(provider, "10002").Single()));
            // 1 original + 2 added - 1 deleted = 2 remaining across all clients.
            Assert.Equal(2, Rechte(provider).Count);
        }

        [Fact]
        public void ClientsWithoutTaxIdBirthdayOrTaxOfficeAreNotAddedButReported()
        {
            ModelTests.FreshData();
            // Each client loses a different required item: the spouse's birthday, the tax id, or
            // the tax-office list. Speichern persists the changes so the new provider below reads
            // them.
            BoLibraryExecutor.PerformAction(library =>
            {
                var bestand = ((Bibliothek)library).Bestand;
                bestand.FindeMandant(10001, false).Ehegatte.Geburtstag = null;
                bestand.FindeMandant(10003, false).Person.SteuerId = null;
                bestand.FindeMandant(10004, false).SteuernummerFinanzamtListe.Clear();
                bestand.Speichern();
            });
            var provider = new RechteDataProvider();
            // The result of this first call is discarded; the assertion below expects exactly the
            // three messages raised by AddNewRechte.
            provider.GetSystemMessages();

            var neu = provider.AddNewRechte(new[] { 10001, 10003, 10004 }.Select(nr => new PersonDataViewModel(nr, "", "", null, 0, false)), Rechte(provider), false);

            // None of the three clients is added. Each gap yields one message, in the order the
            // clients were given.
            Assert.Empty(neu);
            var meldungen = provider.GetSystemMessages();
            Assert.Equal(3, meldungen.Count);
            Assert.Contains("Ehegatte Hoffmann, Sabine der Mandantennummer 10001 hat kein Geburtdatum", meldungen[0]);
            Assert.Contains("Schulz, Martin der Mandantennummer 10003 hat keine Steueridentnummer", meldungen[1]);
            Assert.Contains("Kraft Immobilien KG mit der Mandantennummer 10004 hat kein Finanzamt und Steuernummer", meldungen[2]);
        }

        [Fact]
        public void RetrievalAuthorityIsAppliedForListedAndChanged()
        {
            var provider = Provider();
            var peter = Rechte(provider).Single();
            var fehler = new List<string>();

            // A wrong PIN fails the request and leaves one error carrying the ERiC code.
            Assert.False(provider.ElsterBrmProvider.AbrufvollmachtAnlage(new[] { peter }, fehler, Cert(provider, "000000")));
            Assert.Contains("ERIC_CRYPT_PIN_FALSCH", fehler.Single());
            // The command-line "diva" verb with the same wrong PIN exits with 1, and no receipt
            // reaches the server.
            Assert.Equal(1, Suite.Start.ElsterVerb.Run(Suite.Start.Arguments.Parse(new[] { "diva", "pin=000000" })));
            Assert.Empty(ElsterServer.Lade().Root.Element("Quittungen").Elements());
            var unbekannt = Cert(provider);
            unbekannt.PathToKeystore = "Zertifikate/Fremd.pfx";
            // fehler keeps accumulating across calls, so later checks read the last entry.
            Assert.False(provider.ElsterBrmProvider.AbrufvollmachtAnlage(new[] { peter }, fehler, unbekannt));
            Assert.Equal("Das Zertifikat wurde nicht gefunden.", fehler.Last());
            // Neither failed attempt changes the stored status.
            Assert.Equal(AntragsStatus.Nichtbeantragt, Rechte(provider).Single().Status);

            // The first successful application gets the id VM0000000001 on the server and moves
            // the status to Beantragt.
            Assert.True(provider.ElsterBrmProvider.AbrufvollmachtAnlage(new[] { peter }, fehler, Cert(provider)));
            Assert.Equal(AntragsStatus.Beantragt, Rechte(provider).Single().Status);
            XNamespace ns = Brm + "abrufvollmachtanlage/v1";
            var antrag = Server("VM0000000001").Element("Antrag").Element(ns + "AbrufvollmachtAnlage");
            var person = antrag.Element(ns + "Vollmachtgeber").Element(ns + "NatuerlichePerson");
            // The natural person is sent as tax id, birth date in dd.MM.yyyy, surname, first name,
            // in that order.
            Assert.Equal(new[] { "12345678903", "12.04.1971", "Hoffmann", "Peter" }, person.Elements().Select(e => e.Value));
            Assert.Equal("5217051234567", antrag.Element(ns + "Steuernummern").Element(ns + "BekannteSteuernummer").Value);

            XNamespace liste = "http://finkonsens.de/elster/elstervollmachtdb/vmergebnislistevnsicht/v10";
            // The test flag is switched on only for the list request. Resetting it in finally
            // keeps a failing call from leaving it on for other tests.
            Common.Business.Global.Elster.ElsterVdb.Properties.Settings.Default.Testkenner = true;
            XDocument antwort;
            try
            {
                antwort = XDocument.Parse(provider.ElsterBrmProvider.GetVMErgebnisListeVNSicht(Cert(provider), fehler));
            }
            finally
            {
                Common.Business.Global.Elster.ElsterVdb.Properties.Settings.Default.Testkenner = false;
            }
            // With the flag set, the response carries the test marker.
            Assert.Equal("370000001", antwort.Descendants(XName.Get("Testmerker", "http://www.elster.de/elsterxml/schema/v11")).Single().Value);
            var vollmacht = antwort.Descendants(liste + "Vollmacht").Single();
            Assert.Equal("VM0000000001", vollmacht.Element(liste + "VollmachtID").Value);
            Assert.Equal("12345678903", vollmacht.Element(liste + "Identifikationsnummer").Value);
            Assert.Equal("VollmachtID_beantragt", vollmacht.Element(liste + "Status").Value);
            // The listed authorisation shows today as its creation date.
            Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), vollmacht.Element(liste + "Anlagedatum").Value);
            // MakeBescheidStNr turns the list's unslashed tax number into the slashed assessment
            // form.
            Assert.Equal("217/5123/4567", provider.ElsterBrmProvider.MakeBescheidStNr(vollmacht.Element(liste + "Steuernummer").Value));

            peter.AntragsId = "VM0000000001";
            // A change needs the server's id in AntragsId; with the known id the server stores an
            // update request under it.
            Assert.True(provider.ElsterBrmProvider.AbrufvollmachtUpdate(new[] { peter }, fehler, Cert(provider)));
            XNamespace update = Brm + "abrufvollmachtupdate/v1";
            Assert.Equal("VM0000000001", (string)Server("VM0000000001").Element("Antrag").Element(update + "AbrufvollmachtUpdate").Element(update + "VollmachtID"));
            peter.AntragsId = "VM0000000099";
            // An id the server does not know is refused with a message naming it.
            Assert.False(provider.ElsterBrmProvider.AbrufvollmachtUpdate(new[] { peter }, fehler, Cert(provider)));
            Assert.Contains("Die Vollmacht VM0000000099 ist nicht bekannt.", fehler.Last());

            // For a client without a tax number the change goes without tax numbers.
            Datenbestand.Oeffnen(ResourceConnection.DataFolder).FindeMandant(10001, false).SteuernummerFinanzamtListe.Clear();
            // The known id is restored, so the missing tax numbers are the only difference from
            // the successful change above.
            peter.AntragsId = "VM0000000001";
            Assert.True(provider.ElsterBrmProvider.AbrufvollmachtUpdate(new[] { peter }, fehler, Cert(provider)));
            Assert.Null(Server("VM0000000001").Element("Antrag").Element(update + "AbrufvollmachtUpdate").Element(update + "Steuernummern"));
        }
    
        [Fact]
        public void NotificationAuthorityIsAppliedForWithItsOptionsActivatedChangedAndCancelled()
        {
            var provider = Provider();
            var wagner = Add(provider, 10002);
            // The comma-separated exclusions become one SteuerartOderVerfahren element each.
            wagner.Ausschluss = "Umsatzsteuer,Erbschafts-Schenkungssteuer";
            wagner.DivaTeilnahme = true;
            wagner.EntgegennahmeSteuerbescheide = true;
            // The year of GueltigVon is sent as AbVZ.
            wagner.GueltigVon = new DateTime(2024, 1, 1);
            var fehler = new List<string>();

            Assert.True(provider.ElsterBrmProvider.VMoVmvStBAnlage(new[] { wagner }, fehler, Cert(provider)));
            // A notification authority waits for activation, so its status is Offen rather than
            // Beantragt.
            Assert.Equal(AntragsStatus.Offen, Rechte(provider, "10002").Single().Status);
            XNamespace ns = Brm + "vmovmvstbanlage/v10";
            var server = Server("VM0000000001");
            var antrag = server.Element("Antrag").Element(ns + "VMoVMVStBAnlage");
            Assert.Equal("Bäckerei Wagner GmbH", antrag.Element(ns + "Vollmachtgeber").Element(ns + "NichtNatuerlichePerson").Value);
            Assert.Equal(new[] { "Umsatzsteuer", "Erbschafts-Schenkungssteuer" }, antrag.Descendants(ns + "SteuerartOderVerfahren").Select(e => e.Value));
            Assert.Equal("Ja", antrag.Element(ns + "Bekanntgabevollmacht").Element(ns + "EntgegennahmeSteuerbescheide").Value);
            // Only options that were set appear; Mahnungen was never set, so its element is
            // absent.
            Assert.Null(antrag.Element(ns + "Bekanntgabevollmacht").Element(ns + "EntgegennahmeMahnungen"));
            Assert.Equal("2024", antrag.Descendants(ns + "AbVZ").Single().Value);
            Assert.Equal("Nein", antrag.Descendants(ns + "VollmachtErloeschen").Single().Value);
            // The slashed number from the first test, 5214/0815/4711, reaches the request as the
            // 13-digit 5214008154711.
            Assert.Equal("5214008154711", antrag.Descendants(ns + "Steuernummer").Single().Value);
            Assert.Equal("Ja", antrag.Element(ns + "Diva").Element(ns + "DivaTeilnahme").Value);

            wagner.AntragsId = "VM0000000001";
            wagner.Freischaltcode = "AAAA-BBBB-CCCC";
            // A wrong activation code is refused with a message naming the authorisation.
            Assert.False(provider.ElsterBrmProvider.VMoVmvFreischaltung(new[] { wagner }, fehler, Cert(provider)));
            Assert.Contains("Der Vollmachtcode zur Vollmacht VM0000000001 ist falsch.", fehler.Single());
            // The server's code attribute holds the code that activates it; success sets Genehmigt
            // locally and "geprueft" on the server.
            wagner.Freischaltcode = (string)server.Attribute("code");
            Assert.True(provider.ElsterBrmProvider.VMoVmvFreischaltung(new[] { wagner }, fehler, Cert(provider)));
            Assert.Equal(AntragsStatus.Genehmigt, Rechte(provider, "10002").Single().Status);
            Assert.Equal("geprueft", (string)Server("VM0000000001").Attribute("status"));

            wagner.DivaTeilnahme = false;
            Assert.True(provider.ElsterBrmProvider.VMoVmvStBUpdate(new[] { wagner }, fehler, Cert(provider)));
            // The change carries the new DivaTeilnahme value to the server's diva attribute.
            Assert.False((bool)Server("VM0000000001").Attribute("diva"));

            Assert.True(provider.ElsterBrmProvider.StorniereRecht(new[] { wagner }, fehler, Cert(provider)));
            Assert.Equal(AntragsStatus.Storniert, Rechte(provider, "10002").Single().Status);
            Assert.Equal("widerrufen", (string)Server("VM0000000001").Attribute("status"));
            // Once revoked, the authorisation accepts no further changes.
            Assert.False(provider.ElsterBrmProvider.VMoVmvStBUpdate(new[] { wagner }, fehler, Cert(provider)));
            Assert.Contains("Die Vollmacht VM0000000001 ist widerrufen.", fehler.Last());
        }

        [Fact]
        public void AssessmentsAreFetchedDecodedFiledWithTheirClientsAndAcknowledged()
        {
            var provider = Provider();
            var fehler = new List<string>();

            // The progress callback is ignored here.
            var bescheide = provider.GetDivaDaten(Cert(provider), fehler, _ => { });

            Assert.Empty(fehler);
            // Both waiting assessments are fetched and decode without error.
            Assert.Equal(new[] { "100001", "100002" }, bescheide.Select(b => b.IdAbholung));
            Assert.All(bescheide, b => Assert.Equal(DivaBescheidReturnCode.OK, b.ReturnCode));
            Assert.Equal("217/5123/4567", bescheide[0].MetaInformationen["bescheidsteuernummer"]);
            // The attachment bytes are the PDF content itself, not a reference.
            Assert.StartsWith("%PDF-1.4\n% Einkommensteuerbescheid 2024 Schulz", Encoding.ASCII.GetString(bescheide[1].Anhaenge.Single().Dateiinhalt));
            Assert.Equal("Bescheid", bescheide[1].Anhaenge.Single().MetaInformationen["Art"]);
            var abgelegt = BoLibraryExecutor.PerformFunc(library => ((Bibliothek)library).Bestand.DivaBescheide.Select(b => b.MandantNr).ToList());
            // Each assessment is filed under its client, here 10001 and 10003.
            Assert.Equal(new uint[] { 10001, 10003 }, abgelegt);
            // Receipts for both fetched ids are sent, so the server considers them collected.
            Assert.Equal(new[] { "100001", "100002" }, ElsterServer.Lade().Root.Element("Quittungen").Elements().Select(q => (string)q.Attribute("id")));

            // After acknowledgement nothing is left, so a second fetch returns null with a single
            // message.
            Assert.Null(provider.GetDivaDaten(Cert(provider), fehler, _ => { }));
            Assert.Equal("Es stehen keine neuen Bescheide zur Abholung bereit.", fehler.Single());
        }
    }
}
