/*
 * Runs the export tool's file upload end to end against the SDN portal started by
 * SdnStandIn.Start. The constructor prepares fresh data, points the SDN settings at a free
 * loopback port before starting the portal, and writes a one-line CSV file. Each test uploads that
 * file, then checks both the captured console output and the uploads the portal recorded. Dispose
 * stops the portal before deleting the folder.
 */
using System;
using System.IO;
using System.Linq;
using Common.Business.ReWe.ExportTool;
using Suite.Start;
using Suite.Stubs.Sdn;
using Xunit;

namespace Tests
{
    /// <summary>The export tool's file upload (008) against the SDN stand-in on a free loopback port.</summary>
    public class SdnUploadTests : IDisposable
    {
        private readonly string _folder;
        private readonly SdnPortal _portal;
        private readonly string _file;

        /// <summary>The stand-in as the start starts it, over fresh sample data, on a free port.</summary>
        public SdnUploadTests()
        {
            _folder = ModelTests.FreshData();
            ModelTests.SdnOnFreePort();
            _portal = SdnStandIn.Start();

            // FreshData only names the folder, so it is created here before the file is written
            // into it.
            Directory.CreateDirectory(_folder);
            _file = Path.Combine(_folder, "Buchungen_2026.csv");
            File.WriteAllText(_file, "B;1;4400;1200;119,00;Erlöse\r\n");
        }

        public void Dispose()
        {
            _portal.Dispose();
            Directory.Delete(_folder, true);
        }

        private string Upload(int mandant, string domain)
        {
            var output = new StringWriter();
            // The upload reports only through Console, so its output is captured by swapping
            // Console.Out. The finally block restores the writer even when DoUpload throws.
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // The arguments are the file, the client number, the domain, the import service
                // and the format.
                new ExportToolFileUpload(new string[0]).DoUpload(_file, mandant, domain, "BuchungsImport", "csv");
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void UploadLandsInTheClientsOrganisationAndDomain()
        {
            string output = Upload(10002, "ZBR");

            Assert.Contains("File uploaded", output);
            var upload = _portal.Uploads.Single();
            // The organisation is the one the sample data assigns to client 10002, and ZBR is the
            // domain object passed in. The other fields echo the upload's arguments and the file
            // name.
            Assert.Equal(new[] { "3f2c1a9e-5b7d-4e61-9a0c-1d2e3f405102", "10002", "AccountingDomain", "ZBR", "BuchungsImport", "csv", "Buchungen_2026.csv" },
                new[] { upload.Organisation, upload.Nummer, upload.BusinessDomain, upload.DomainObject, upload.ImportService, upload.Format, upload.FileName });
            // The stored upload must match the local file byte for byte.
            Assert.Equal(File.ReadAllBytes(_file), File.ReadAllBytes(upload.Path));
        }

        [Fact]
        public void UnknownClientOrDomainUploadsNothing()
        {
            // Client 10003 has no organisation and "Lohn" is not a known domain. Neither call
            // reaches the portal, so no uploads are recorded.
            Assert.Contains("No Organization found for Mandant: 10003", Upload(10003, "ZBR"));
            Assert.DoesNotContain("File uploaded", Upload(10002, "Lohn"));
            Assert.Empty(_portal.Uploads);
        }

        [Fact]
        public void RefusedTokenStopsBeforeAnyUpload()
        {
            // With a wrong password the token request fails with 401. No organisation lookup
            // appears in the output, so the token is fetched before anything else.
            SDNHelper.Impl.SDNPasswort = "falsch";

            string output = Upload(10002, "ZBR");

            Assert.Contains("401", output);
            Assert.DoesNotContain("Organization/Id", output);
            Assert.Empty(_portal.Uploads);
        }
    }
}
