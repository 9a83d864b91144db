using System;
using System.IO;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using Ionic.Zip;
using WeldeVia.Definitions;

namespace Common.Business.Global.CPM2.Messages
{
    /// <summary>
    /// Zips the files named in the FileNames property and uploads the archive as one message for
    /// the whole tenant, not for a single client.
    /// </summary>
    public class FullSyncFailedResponseAction : SchedulerAction
    {
        public const String ACTION_NAME = "FullSyncFailedResponse";

        /// <summary>
        /// Separator for the FileNames property, e.g. "a.xml#b.xml" gives two files to zip.
        /// </summary>
        public char FileNamesPathSeparator => '#';

        protected override string ActionName => ACTION_NAME;

        public string LastExceptionMessage { get; private set; }

        protected override void ExecuteCore(IBOLibrary library)
        {
            // Reset first so a value from an earlier run never remains after a successful run.
            LastExceptionMessage = null;
            // Empty until the path is known, so the finally block deletes only a file this run
            // named.
            String zipFile = String.Empty;
            try
            {
                // Sende Daten über das UpDown Portal, wenn die Datei größer ist, als der konfigurierte Websender damit umgehen kann.
                SendDataOverPortal = true;

                // Wenn diese Eigenschaft auf "true" gesetzt ist, wird verhindert, dass der Upload an Client Mandanten gesendet wird,
                // N heißt es an OnPremise.
                IsCpm2Message = true;

                // Werte aus den Actionsproperties holen
                // Die CPM Tenant-Id; muss übergeben werden.
                ActionProperty tenantIdActionProperty;
                if (!TryGetProperty(ActionPropertyName.TenantId.ToString(), out tenantIdActionProperty))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.TenantId}\" fehlt!");

                // Die/der Dateiname/n; muss übergeben werden.
                ActionProperty fileNamesActionProperty;
                if (!TryGetProperty(ActionPropertyName.FileNames.ToString(), out fileNamesActionProperty))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.FileNames}\" fehlt!");
                // A missing property and an empty value are rejected separately, since an empty
                // value would give no file to zip.
                if (String.IsNullOrEmpty(fileNamesActionProperty.Value))
                    throw new ArgumentException($"Das ActionProperty \"{ActionPropertyName.FileNames}\" ist leer.!");

                // Die OperationId kann fehlen
                ActionProperty operationIdActionProperty;
                // The result is ignored; a missing OperationId leaves the property null for
                // GetMessageId.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out operationIdActionProperty);

                // The zip gets the temp file's name with a ".zip" ending; the ".tmp" file that
                // GetTempFileName creates is left as it is.
                zipFile = Path.GetTempFileName().Replace(".tmp", ".zip");
                using (ZipFile zip = new ZipFile())
                {
                    // Each part is passed to AddFile as it stands, so an empty part or a duplicate
                    // name goes straight to the zip library.
                    String[] files = fileNamesActionProperty.Value.Split(new[] { FileNamesPathSeparator });
                    foreach (string file in files)
                    {
                        // "." puts every file at the archive root, so two files with the same name
                        // but different folders collide.
                        zip.AddFile(file, ".");
                    }
                    zip.Save(zipFile);
                }
                MessageDescription md = CreateMessageDescription(ACTION_NAME, "", "PracticeManagementDomain",
                    "sdn.intl.domain.cpm");

                if (md == null)
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription!");

                md.Description = ACTION_NAME;
                // ClientNo 0 marks the message as not tied to any client.
                md.ClientNo = 0;
                md.messageId = FillCommandHelper.GetMessageId(md.messageId, operationIdActionProperty);
                // Wenn bei UploadFile Ex wie "...Browserback detected and CSRF occured..." kann das mit der Config in den action.json zu tun haben, da MultipartRequest den QueryString ändert.
                if (!UploadFile(zipFile, md))
                    throw new ApplicationException($"Fehler beim Upload der Datei '{zipFile}' zu DORRINEX OneClick!");
            }
            catch (Exception Exception)
            {
                // The whole exception, with its stack trace, is logged and kept in
                // LastExceptionMessage before it is rethrown to the caller.
                string message = $"Fehler in {nameof(FullSyncFailedResponseAction)}.{nameof(ExecuteCore)}: {Exception}";
                LogError(message);
                LastExceptionMessage = message;
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the zip never outlives the upload attempt.
                if (!String.IsNullOrEmpty(zipFile) && File.Exists(zipFile))
                    File.Delete(zipFile);
            }
        }
    }
}
