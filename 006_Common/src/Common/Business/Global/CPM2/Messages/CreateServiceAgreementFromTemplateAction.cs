/*
 * Builds a protobuf command that creates a service agreement from a template, writes it to a
 * temporary file and uploads it as a message for one client number. ExecuteCore reads the required
 * tenant and client-number action properties, then GetCreateServiceAgreementFromTemplateCommand
 * joins a header, the agreement data from the ServiceAgreement property and a frames update for
 * that client. GetFramesUpdate loads the client's frames and UpdateWirtschaftsjahr edits them in
 * place around the fiscal year in the Wirtschaftsjahr property, with GetFibuPeriode and
 * GetAnnualAccountsSettings supplying the settings. ServiceAgreement must be set before execution,
 * while Wirtschaftsjahr may stay null to send the frames as loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;
using ProtoBuf;
using WeldeVia.Definitions;
using eldetec.cpm.api.proto3;
using frameDe = eldetec.cpm.api.proto3.frameDe;

namespace Common.Business.Global.CPM2.Messages
{
    /// <summary>
    /// Messages den CreateServiceAgreementFromTemplateCommand für DORRINEX Online
    /// </summary>
    public class CreateServiceAgreementFromTemplateAction : SchedulerAction
    {
        /// <summary>
        /// The command type's name serves as ActionName, as the message description name, as the
        /// header action name and as the prefix of the upload description.
        /// </summary>
        private readonly string _actionName = nameof(CreateServiceAgreementFromTemplateCommand);
        protected override string ActionName => _actionName;
        /// <summary>
        /// Must be set by the caller before execution; ExecuteCore throws when it is null, and
        /// GetServiceAgreement reads it without further checks.
        /// </summary>
        public ServiceAgreement ServiceAgreement { get; set; }
        /// <summary>
        /// Optional; when null, UpdateWirtschaftsjahr returns at once and the loaded frames are
        /// sent unchanged.
        /// </summary>
        public Wirtschaftsjahr Wirtschaftsjahr { get; set; }

        protected override void ExecuteCore(IBOLibrary library)
        {
            // Starts empty so the finally block deletes nothing when an exception is thrown before
            // the temporary file exists.
            string tempFile = string.Empty;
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
                    throw new ArgumentException(
                        string.Format("Das ActionProperty \"{0}\" fehlt.", ActionPropertyName.TenantId));

                // Die Mandantennummer; muss übergeben werden.
                ActionProperty mandantIdActionProperty;
                if (!TryGetProperty(ActionPropertyName.MandantId.ToString(), out mandantIdActionProperty))
                    throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt.",
                        ActionPropertyName.MandantId));

                uint mandantId;
                // The client number must parse as an unsigned integer; a value such as "-5" or
                // "abc" ends the action with an ArithmeticException before any client lookup.
                if (!uint.TryParse(mandantIdActionProperty.Value, out mandantId))
                    throw new ArithmeticException("Fehler bei der Konvertierung von \"" + mandantIdActionProperty.Value +
                                                  "\" zu einer Zahl.");

                // Die OperationId kann fehlen
                ActionProperty operationIdActionProperty;
                // The return value is ignored because this property is optional; whatever
                // TryGetProperty puts into the out variable is passed on to the header and
                // message-id helpers.
                TryGetProperty(ActionPropertyName.OperationId.ToString(), out operationIdActionProperty);
                // Die OperationTags kann fehlen
                ActionProperty operationTagsActionProperty;
                TryGetProperty(ActionPropertyName.OperationTags.ToString(), out operationTagsActionProperty);

                // Checked before the command is built because GetServiceAgreement dereferences
                // this property without a check of its own.
                if (ServiceAgreement == null)
                    throw new ArithmeticException(
                        "Fehler: Die Property 'ServiceAgreement' ist null. Sie muss aber gefüllt sein.");

                CreateServiceAgreementFromTemplateCommand casftc = GetCreateServiceAgreementFromTemplateCommand(library,
                    tenantIdActionProperty, operationIdActionProperty, operationTagsActionProperty, mandantId,
                    out String mandantName);
                if (casftc == null)
                    return; // dann ist der Mandant kein CPM Mandant

                tempFile = Path.GetTempFileName();
                using (FileStream stream = File.OpenWrite(tempFile))
                {
                    // The command is written in protobuf binary form, and this file is what
                    // UploadFile sends further down.
                    Serializer.Serialize(stream, casftc);
                    stream.Close();
                }

                MessageDescription md = CreateMessageDescription(_actionName, "", "PracticeManagementDomain",
                    "sdn.intl.domain.cpm");

                if (md == null)
                    throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");

                md.Description = _actionName + " " + mandantName;
                md.ClientNo = mandantId;
                // The generated message id and the optional OperationId property are handed to
                // GetMessageId, whose result replaces the id.
                md.messageId = FillCommandHelper.GetMessageId(md.messageId, operationIdActionProperty);
                // A false result becomes an exception carrying the base class's Exception as inner
                // exception; the finally block still removes the temporary file.
                if (!UploadFile(tempFile, md))
                    throw new ApplicationException($"Fehler beim Upload der Datei '{tempFile}' zu DORRINEX Online.",
                        Exception);
            }
            finally
            {
                // Runs on success and on every failure after the temporary file was created, so no
                // serialized command stays on disk.
                if (!string.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }

        /// <summary>
        /// Ermittelt aus den übergebenen Values das CPM Command
        /// </summary>
        /// <param name="library">Die WeldeVia Bibliothek; darf nicht null sein</param>
        /// <param name="tenantId">Die Tenant-Id; darf nicht null sein</param>
        /// <param name="operationId">Die Operation-Id; darf null sein</param>
        /// <param name="operationTags">Die Operation-Tag; darf null sein</param>
        /// <param name="mandantNr">Die Mandantennummer</param>
        /// <param name="mandantName">Out: Der Mandantenname</param>
        public CreateServiceAgreementFromTemplateCommand GetCreateServiceAgreementFromTemplateCommand(IBOLibrary library,
            ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, uint mandantNr,
            out string mandantName)
        {
            mandantName = "";
            var command = new CreateServiceAgreementFromTemplateCommand
            {
                Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, _actionName)
            };

            // The lookup decides between throwing for an unknown client number and reading the
            // client's short name for the upload description.
            IMandant m = library.GetMandant(mandantNr, false);

            if (m == null)
            {
                throw new ApplicationException($"Mandant Nr. {mandantNr} existiert nicht");
            }

            mandantName = m.GetKurzbezeichnung();

            // The agreement part comes only from the ServiceAgreement property; the client object
            // feeds only the frames update.
            command.ServiceAgreement = GetServiceAgreement();
            command.FramesUpdate = GetFramesUpdate(m);
            return command;
        }

        /// <summary>
        /// Virtual so a subclass can supply the agreement part differently; identifiers are copied
        /// as strings into Uuid wrappers.
        /// </summary>
        protected virtual ServiceAgreementFromTemplate GetServiceAgreement()
        {
            var serviceAgreement = new ServiceAgreementFromTemplate
            {
                ClientId = new Uuid
                {
                    Value = ServiceAgreement.ClientId
                },
                ServiceAgreementId = new Uuid
                {
                    Value = ServiceAgreement.Id
                },
                TemplateId = new Uuid
                {
                    Value = ServiceAgreement.TemplateId
                },
            };

            // BusinessUnitId stays unset in the message when the nullable value is empty.
            if (ServiceAgreement.BusinessUnitId.HasValue)
            {
                serviceAgreement.BusinessUnitId = new Uuid
                {
                    Value = ServiceAgreement.BusinessUnitId.Value.ToString()
                };
            }

            foreach (Process p in ServiceAgreement.Processes)
            {
                // One ProcessStart is added per process, in list order; DateTime.MinValue marks an
                // unset date and is sent as null, any other date goes through DateTimeToCPMDate.
                serviceAgreement.ProcessStarts.Add(new ServiceAgreementFromTemplate.ProcessStart
                {
                    ProcessId = new Uuid
                    {
                        Value = p.Id,
                    },
                    ProcessName = p.Name,
                    startDate = p.StartDate != DateTime.MinValue
                        ? FillCommandHelper.DateTimeToCPMDate(p.StartDate)
                        : null,
                    firmDeliveryDate = p.FirmDeliveryDate != DateTime.MinValue
                        ? FillCommandHelper.DateTimeToCPMDate(p.FirmDeliveryDate)
                        : null,
                    clientDeliveryDate = p.ClientDeliveryDate != DateTime.MinValue
                        ? FillCommandHelper.DateTimeToCPMDate(p.ClientDeliveryDate)
                        : null
                });
            }

            return serviceAgreement;
        }

        private FramesUpdate GetFramesUpdate(IMandant rcMandant)
        {
            // The client data interface is obtained with a null argument and handed, together with
            // the client, to the frame loader.
            IMandantenDaten mandantenDaten = rcMandant.GetMandantenInterface(null);
            Frames frames = FillCpmClientFrames.GetClientFrames(rcMandant, mandantenDaten, true);
            // The loaded frames are edited in place before their list is copied into the update,
            // so the fiscal-year changes reach the message.
            UpdateWirtschaftsjahr(frames);

            FramesUpdate framesUpdate = new FramesUpdate();
            framesUpdate.FramesToCreateOrUpdates.AddRange(frames.FramesLists);
            return framesUpdate;
        }

        private void UpdateWirtschaftsjahr(Frames frames)
        {
            if (Wirtschaftsjahr == null)
                return;

            if (frames == null)
                frames = new Frames();

            // index counts every frame, so indexBilanzjahr is the matching year's list position.
            bool foundWJ = false;
            Frame wjFrame = null;
            int index = 0;
            int indexBilanzjahr = 0;
            // Only frames whose id parses as a Guid take part; the frame matching the fiscal
            // year's GUID is remembered with its position, a later duplicate winning, and every
            // other parsed frame with fiscal-year data loses its annual accounts settings.
            foreach (Frame iFrame in frames.FramesLists)
            {
                if (Guid.TryParse(iFrame.Id.Value, out var guid))
                {
                    if (guid == Wirtschaftsjahr.GUID)
                    {
                        foundWJ = true;
                        wjFrame = iFrame;
                        indexBilanzjahr = index;
                    }
                    else if (iFrame.FrameDe.FiscalYear != null)
                    {
                        iFrame.FrameDe.FiscalYear.annual_accounts_settings = null;
                    }
                }

                index++;
            }

            if (foundWJ)
            {
                // Walks forward from the matched frame; frames without fiscal-year data are
                // skipped, and the first fiscal-year frame not flagged MissingInOnPremise stops
                // the walk. Example: frames A, B (match at index 1), C missing, D present, E
                // missing: C is updated, D breaks the loop, E keeps its cleared settings.
                for (int i = indexBilanzjahr + 1; i < frames.FramesLists.Count; i++)
                {
                    Frame iFrame = frames.FramesLists[i];
                    if (iFrame.FrameDe.FiscalYear != null)
                    {
                        if (!iFrame.FrameDe.MissingInOnPremise)
                            break;

                        // A follow-up year gets a bookkeeping period starting at its own frame
                        // start, and annual settings derived from the matched frame's settings as
                        // they are before that frame is updated below; an unparsable start leaves
                        // the frame unchanged.
                        if (DateTime.TryParse(iFrame.Start.Value, out var startDate))
                        {
                            iFrame.FrameDe.FiscalYear.bookkeeping_settings =
                                GetFibuPeriode(Wirtschaftsjahr.FibuPeriode, startDate);
                            iFrame.FrameDe.FiscalYear.annual_accounts_settings =
                                GetAnnualAccountsSettings(wjFrame.FrameDe.FiscalYear.annual_accounts_settings);
                        }
                    }
                }
            }

            if (!foundWJ)
            {
                // Without a match, a new frame for the fiscal year is appended, marked as present
                // on premise, with an empty FiscalYear so the assignments below have a target.
                wjFrame = new Frame
                {
                    Id = new Uuid()
                    {
                        Value = Wirtschaftsjahr.GUID.ToString()
                    },
                    Start = FillCommandHelper.DateTimeToCPMDate(Wirtschaftsjahr.Start),
                    End = FillCommandHelper.DateTimeToCPMDate(Wirtschaftsjahr.End),
                };
                wjFrame.FrameDe = new frameDe.FrameDe()
                {
                    MissingInOnPremise = false,
                    FiscalYear = new frameDe.FiscalYear()
                };
                frames.FramesLists.Add(wjFrame);
            }

            // Runs for the matched or the new frame alike; here the bookkeeping period starts at
            // FibuPeriodeStart instead of the frame start.
            wjFrame.FrameDe.FiscalYear.bookkeeping_settings =
                GetFibuPeriode(Wirtschaftsjahr.FibuPeriode, Wirtschaftsjahr.FibuPeriodeStart);
            wjFrame.FrameDe.FiscalYear.annual_accounts_settings =
                GetAnnualAccountsSettings(wjFrame.FrameDe.FiscalYear.annual_accounts_settings);
        }

        private frameDe.FiscalYear.AnnualAccountsSettings GetAnnualAccountsSettings(
            frameDe.FiscalYear.AnnualAccountsSettings currentAnnualAccountsSettings)
        {
            // With SetFristAufstellungHandelsbilanz, a new settings object holds the deadline and
            // the current type, which defaults to trade and tax balance when no settings exist;
            // without it, a cash-basis type keeps the current settings and any other type yields
            // null.
            frameDe.FiscalYear.AnnualAccountsSettings settings = currentAnnualAccountsSettings;
            frameDe.FiscalYear.AnnualAccountsType annualAccountsType =
                frameDe.FiscalYear.AnnualAccountsType.AnnualAccountTypeTradeNTaxBalance;
            // Example: current settings null and flag false give the default type, which is not
            // cash basis, so the method returns null.
            if (currentAnnualAccountsSettings != null)
                annualAccountsType = currentAnnualAccountsSettings.TypeOfAnnualAccounts;

            if (Wirtschaftsjahr.SetFristAufstellungHandelsbilanz)
            {
                settings = new frameDe.FiscalYear.AnnualAccountsSettings()
                {
                    annual_accounts_deadline = Wirtschaftsjahr.FristAufstellungHandelsbilanz,
                    TypeOfAnnualAccounts = annualAccountsType
                };
            }
            else if (annualAccountsType != frameDe.FiscalYear.AnnualAccountsType.AnnualAccountTypeCashBasis)
                settings = null;

            return settings;
        }

        private frameDe.FiscalYear.BookkeepingSettings GetFibuPeriode(
            frameDe.FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry.BookkeepingPeriod fibuPeriode,
            DateTime fibuPeriodeStart)
        {
            frameDe.FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry entry =
                new frameDe.FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry()
                {
                    bookkeepingPeriod = fibuPeriode,
                    From = FillCommandHelper.DateTimeToCPMDate(fibuPeriodeStart)
                };
            // Exactly one period entry is produced, holding the given period and its start date.
            return new frameDe.FiscalYear.BookkeepingSettings() { BookkeepingPeriods = { entry } };
        }
    }
}
