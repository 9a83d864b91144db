/*
 * Uploads an export file to a client's SDN domain. It connects, opens a session and reads the
 * organizations, then finds the organization for the given client number. Next it loads that
 * organization's domains and uploads to the domain whose DomainObject matches. The outcome of each
 * step is written both to the console and to the trace log.
 */
using System;

namespace Common.Business.ReWe.ExportTool
{
    public class ExportToolFileUpload
    {
        private readonly ArgsHelper _argsHelper;
        /// <summary>
        /// Shared by every DoUpload call on this instance, and each call connects and opens a new
        /// session again.
        /// </summary>
        private readonly SDNConnection connection = new SDNConnection();
        public ExportToolFileUpload(string[] args)
        {
            _argsHelper = new ArgsHelper(args);
        }
        public void DoUpload(string fileName, int sdnDestMandantenNr, string sdnDestDomain, string sdnImportService, string format)
        {
            Console.WriteLine("Entering ExportToolFileUpload, Mandant {0}, Domain {1}, ImportService {2}, Format {3}", sdnDestMandantenNr, sdnDestDomain, sdnImportService, format);
            Static.Trace.TraceInformation("Entering ExportToolFileUpload, Mandant {0}, Domain {1}, ImportService {2}, Format {3}", sdnDestMandantenNr, sdnDestDomain, sdnImportService, format);
            try
            {
                SDNOrganization organization = null;
                // A client number of zero or less skips the upload entirely, leaving only the
                // entry log line.
                if (sdnDestMandantenNr > 0)
                {
                    connection.Connect();
                    connection.CreateSession();
                    connection.ReadOrganizations();
                    organization = connection.FindMandantOrganization(sdnDestMandantenNr);
                    if (organization != null)
                    {
                        Console.WriteLine("Organization/Id: {0}/{1} found for Mandant {2}", organization.Name, organization.Id, sdnDestMandantenNr.ToString());
                        Static.Trace.TraceInformation("Organization/Id: {0}/{1} found for Mandant {2}", organization.Name, organization.Id, sdnDestMandantenNr.ToString());
                        // Domains must be loaded before the Find below, which searches
                        // organization.Domains for an exact DomainObject match. When no domain
                        // matches, nothing further is logged.
                        connection.LoadDomains(organization);
                        SDNDomain domain = organization.Domains.Find(item => item.DomainObject == sdnDestDomain);
                        if (domain != null)
                        {
                            Console.WriteLine("Domain: {0} found for Organization {1}", domain.Name, organization.Name);
                            Static.Trace.TraceInformation("Domain: {0} found for Organization {1}", domain.Name, organization.Name);
                            connection.DoFileUpload(domain, sdnImportService, organization.Id, fileName, format);

                            Console.WriteLine("File uploaded: {0}", fileName);
                            Static.Trace.TraceInformation("File uploaded: {0}", fileName);
                        }
                    }
                    else
                    {
                        Console.WriteLine("No Organization found for Mandant: {0}", sdnDestMandantenNr.ToString());
                        Static.Trace.TraceInformation("No Organization found for Mandant: {0}", sdnDestMandantenNr.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in connecting, lookup or upload ends here and is only logged with
                // its base exception. The caller gets no signal that the upload failed.
                Static.Trace.TraceInformation("Common.Business.ReWe.ExportTool::ExportToolFileUpload::DoUpload(), Fehler {0}", ex.GetBaseException().ToString());
                Console.WriteLine("Common.Business.ReWe.ExportTool::ExportToolFileUpload::DoUpload(), Fehler {0}", ex.GetBaseException().ToString());
            }
        }
    }
}
