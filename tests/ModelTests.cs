/*
 * Tests the model layer over fresh sample data: client selection filters, a client's stored data
 * container, order attachments unpacked from zip payloads, the certificate device-to-driver
 * mapping, and splitting a street line. FreshData and SdnOnFreePort are shared helpers that the
 * other test classes also call from their constructors. They set process-wide static state (the
 * data folder, the host application, the SDN endpoints), so tests in this assembly run one at a
 * time. Tests that read or write stored data call FreshData first, which keeps changes from one
 * test out of the next.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Common.App.Kanzlei.Mandantenauswahl;
using Dorrinex.Framework.Base;
using Suite.Stubs.BoLibrary;
using Suite.Stubs.Host;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using WeldeVia.Definitions.Enums;
using Xunit;

// The business-object library's data folder and the host's application object are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ModelTests
    {
        /// <summary>A fresh data folder (copy of the sample data on first connect) and the host signed in as the user.</summary>
        internal static string FreshData(string user = "mueller")
        {
            // A GUID-named folder under the temp path is unique to each call. It is only named
            // here, not created, which is why SdnUploadTests creates it before writing a file into
            // it.
            string folder = Path.Combine(Path.GetTempPath(), "suite-test-" + Guid.NewGuid().ToString("N"));
            // DataFolder is static, so every library connection opened later in the process uses
            // this folder.
            ResourceConnection.DataFolder = folder;
            // Replaces the process-wide host application. VdbScreenTests reads it back through
            // ApplicationFactory.Application and casts it to HostApplication, which holds because
            // of this line.
            ApplicationFactory.Application = new HostApplication(user);
            return folder;
        }

        /// <summary>Points the SDN settings at a free loopback port (the stand-in's user and password); returns the base address.</summary>
        internal static string SdnOnFreePort()
        {
            // Binding to port 0 makes the operating system pick an unused loopback port. The port
            // is read from LocalEndpoint after Start, and Stop then releases it so the SDN portal
            // can bind there later.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string url = $"http://localhost:{port}/sdn-local-debug";
            // The OAuth and REST addresses share one base URL. These static settings are read by
            // the upload and wizard code later in the same process.
            Common.Business.ReWe.ExportTool.SDNHelper.Impl.SDNOAuth = url + "/oauth";
            Common.Business.ReWe.ExportTool.SDNHelper.Impl.SDNServer = url + "/rest";
            // RefusedTokenStopsBeforeAnyUpload overwrites this value to provoke a 401, so the
            // other tests depend on this password being accepted.
            Common.Business.ReWe.ExportTool.SDNHelper.Impl.SDNPasswort = "geheim";
            return url;
        }

        /// <summary>
        /// The rows show that the flags combine as AND. ActivePortal drops 10003, UserHasAccessTo
        /// drops 10004, and both together leave 10001 and 10002.
        /// </summary>
        [Theory]
        [InlineData(ClientSelectionFilter.None, new uint[] { 10001, 10002, 10003, 10004 })]
        [InlineData(ClientSelectionFilter.ActivePortal, new uint[] { 10001, 10002, 10004 })]
        [InlineData(ClientSelectionFilter.UserHasAccessTo, new uint[] { 10001, 10002, 10003 })]
        [InlineData(ClientSelectionFilter.ActivePortal | ClientSelectionFilter.UserHasAccessTo, new uint[] { 10001, 10002 })]
        public void ClientSelectionKeepsTheClientsThatPassEveryFilter(ClientSelectionFilter filter, uint[] expected)
        {
            FreshData();
            // No further call is needed before ClientList is read, so the constructor already
            // loads the filtered list.
            var selection = new ClientSelectionBO(ResourceConnection.ConnectionType.Desktop, filter);

            // Assert.Equal on sequences also compares order, so the list must come back sorted by
            // client number for every filter.
            Assert.Equal(expected, selection.ClientList.Select(c => c.MandantNr));
            // 10001 comes first under every filter, so the name and portal-status checks hold in
            // each case.
            var hoffmann = selection.ClientList.First();
            Assert.Equal("Hoffmann, Peter und Sabine", hoffmann.Kurzbezeichnung);
            Assert.Equal(MandantData.PortalStatus.Generated, hoffmann.OnlineStatus);
        }

        /// <summary>
        /// A public class with a public get/set property, as XML serialisation needs for the round
        /// trip below.
        /// </summary>
        public class Notiz
        {
            public string Text { get; set; }
        }

        [Fact]
        public void WhatAClientStoresIsThereOnTheNextConnection()
        {
            string folder = FreshData();
            BoLibraryExecutor.PerformAction(library =>
            {
                // Adds a new "Notiz" container to client 10003's Reserve data. Reading it back
                // with GetAt(0) later assumes it is the only container there in fresh data.
                var data = library.GetMandant(10003).GetDataContainer(EnumDbDataType.Reserve).Add("Notiz");
                // The lock is exclusive: a second Lock on the same container returns false, even
                // for the holder of the first lock.
                Assert.True(data.Lock());
                Assert.False(data.Lock());
                // A result above zero is taken as success of the XML serialisation into the
                // container.
                Assert.True(data.SerializeData(new Notiz { Text = "Belege fehlen" }, EnumSerialisationType.XML) > 0);
                // Store succeeds only while the lock is held; the same call after UnLock returns
                // false.
                Assert.True(data.Store());
                data.UnLock();
                Assert.False(data.Store());
            });

            // Finding the text in the data file inside the test's folder shows the value went to
            // disk, not only into memory.
            Assert.Contains("Belege fehlen", File.ReadAllText(Path.Combine(folder, Datenbestand.Dateiname)));
            // A second PerformFunc opens a new library session, so the note is read back from the
            // stored data rather than from the object written above.
            var notiz = BoLibraryExecutor.PerformFunc(library =>
                library.GetMandant(10003).GetDataContainer(EnumDbDataType.Reserve).GetAt(0).DeserializeData<Notiz>(EnumSerialisationType.XML));
            Assert.Equal("Belege fehlen", notiz.Text);
        }

        /// <summary>
        /// Builds an in-memory zip with one text entry per (name, text) pair.
        /// </summary>
        private static byte[] Zip(params (string name, string text)[] entries)
        {
            var stream = new MemoryStream();
            // leaveOpen true keeps the MemoryStream usable after the archive is disposed.
            // Disposing the archive writes the zip's central directory, so ToArray must come after
            // the using block.
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                foreach (var (name, text) in entries)
                    using (var writer = new StreamWriter(archive.CreateEntry(name).Open()))
                        writer.Write(text);
            return stream.ToArray();
        }

        private static AuftragWithAnhang OrderWithAttachment(Guid refGuid, string entryName)
        {
            // An attachment's Dateiinhalt holds a GUID, which names the zip entry with the
            // content. Dateityp application/pdf decides the ".pdf" extension of the unpacked file.
            string xml = "<Elster xmlns=\"http://www.elster.de/elsterxml/schema/v11\"><Anhaenge><Anhang>"
                + "<Dateibezeichnung>Bescheid 2024</Dateibezeichnung><Dateityp>application/pdf</Dateityp>"
                + "<Dateiinhalt>" + refGuid + "</Dateiinhalt></Anhang></Anhaenge></Elster>";
            var auftrag = new Auftrag { AuftragDat = Encoding.UTF8.GetBytes(xml) };
            // The attachment zip travels as Item1 of slot 5 of VerarbAuftragData; Item2 stays
            // null.
            auftrag.VerarbAuftragData[5] = Tuple.Create(Zip((entryName, "%PDF-1.4 Bescheid")), (byte[])null);
            return new AuftragWithAnhang(auftrag);
        }

        [Fact]
        public void AttachmentsOfAnOrderAreListedAndUnpackedIntoTheTempFolder()
        {
            var refGuid = Guid.NewGuid();
            // The entry is named by the GUID alone, so it resolves inside the temp folder.
            var order = OrderWithAttachment(refGuid, refGuid.ToString());

            var anhang = order.Anhaenge.Single();
            Assert.Equal("Bescheid 2024", anhang.Bezeichnung);
            Assert.Equal(refGuid, anhang.RefGuid);

            // ExtractAnhang writes the entry to disk and returns the file's full path.
            string path = order.ExtractAnhang(anhang);
            try
            {
                Assert.Equal(Path.Combine(Path.GetFullPath(Path.GetTempPath()), refGuid + ".pdf"), path);
                Assert.Equal("%PDF-1.4 Bescheid", File.ReadAllText(path));
            }
            finally
            {
                // The file lands in the shared temp folder, so it is deleted even when an
                // assertion fails.
                File.Delete(path);
            }

            // An order with empty AuftragDat yields null Anhaenge, not an empty collection.
            Assert.Null(new AuftragWithAnhang(new Auftrag { AuftragDat = new byte[0] }).Anhaenge);
        }

        [Fact]
        public void AnAttachmentEntryPointingOutsideTheTempFolderIsNotUnpacked()
        {
            var refGuid = Guid.NewGuid();
            // The "../" prefix makes the entry resolve into the parent of the temp folder.
            var order = OrderWithAttachment(refGuid, "../" + refGuid);

            // Extraction throws InvalidDataException instead of writing outside the temp folder.
            Assert.Throws<InvalidDataException>(() => order.ExtractAnhang(order.Anhaenge.Single()));
            // TrimEnd removes the trailing separator; without it, GetDirectoryName would return
            // the temp folder itself rather than its parent. The parent is where the escaping
            // entry would have landed.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Path.GetTempPath()).TrimEnd('/', '\\')), refGuid + ".pdf")));
        }

        /// <summary>
        /// The element name carries the device kind and its value picks the card or stick type. For
        /// example, Smartcard with value 3 maps to aetpkss1.dll and the crypto stick id, while a
        /// Stick element leaves SmartCardID at 0.
        /// </summary>
        [Theory]
        [InlineData(CertInfoDeviceType.CERTDEVICETYPE_SMARTCARD, "Smartcard", "15", SmartCardId.SMARTCARD_ID_TELESEC_PKS, "P11TCOS3Elster.dll", StickId.STICK_ID_SICHERHEITSSTICK)]
        [InlineData(CertInfoDeviceType.CERTDEVICETYPE_SMARTCARD, "Smartcard", "0", SmartCardId.SMARTCARD_ID_DORRINEX, "siqP11.dll", StickId.STICK_ID_SICHERHEITSSTICK)]
        [InlineData(CertInfoDeviceType.CERTDEVICETYPE_SMARTCARD, "Smartcard", "3", SmartCardId.SMARTCARD_ID_DB_SIGNATURCARD, "aetpkss1.dll", StickId.STICK_ID_CRYPTO)]
        [InlineData(CertInfoDeviceType.CERTDEVICETYPE_STICK, "Stick", "2", (SmartCardId)0, "starsignpkcs11_w32.dll", StickId.STICK_ID_SICHERHEITSSTICK)]
        public void CertificateOrderMapsItsDeviceToTheDriver(CertInfoDeviceType deviceType, string element, string value, SmartCardId smartCard, string driver, StickId stick)
        {
            // DeviceType is written as the enum's integer value, and Scope 1 reads back as
            // CertScope.Elster.
            string xml = "<Zertifikat><Owner>mueller</Owner><DeviceType>" + (int)deviceType + "</DeviceType><Scope>1</Scope>"
                + "<BBSSchutz>0</BBSSchutz><" + element + ">" + value + "</" + element + "></Zertifikat>";
            var cert = new CertInfo();
            // The Id comes from the order, not from the XML.
            cert.Initialize(new Auftrag { Id = "Z-1", AuftragDat = Encoding.UTF8.GetBytes(xml) });

            Assert.Equal((int)deviceType, cert.DeviceType);
            Assert.Equal(smartCard, cert.SmartCardID);
            Assert.Equal(driver, cert.PathToKeystore);
            Assert.Equal(stick, cert.StickID);
            Assert.Equal(CertScope.Elster, cert.Scope);
            Assert.Equal("Z-1", cert.Id);
            Assert.True(cert.IsValid());
        }

        /// <summary>
        /// The split copes with a suffix without a space ("5b") and with no number at all (empty
        /// number and suffix). A line that starts with a number stays whole as the street, and the
        /// leading number becomes the house number with the rest as the suffix.
        /// </summary>
        [Theory]
        [InlineData("Hauptstraße 12 a", "Hauptstraße", "12", "a")]
        [InlineData("Am Markt 5b", "Am Markt", "5", "b")]
        [InlineData("Lindenallee", "Lindenallee", "", "")]
        [InlineData("12 Main St", "12 Main St", "12", "Main St")]
        public void StreetLineSplitsIntoStreetNumberAndSuffix(string line, string street, string number, string suffix)
        {
            // Only Strasse is set; the three parts are derived from it when read.
            var adresse = new Adresse { Strasse = line };
            Assert.Equal(street, adresse.StrasseOhneHausNr);
            Assert.Equal(number, adresse.Hausnummer);
            Assert.Equal(suffix, adresse.Hausnummerzusatz);
        }
    }
}
