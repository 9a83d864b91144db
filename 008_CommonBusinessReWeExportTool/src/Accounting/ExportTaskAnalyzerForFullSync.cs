/*
 * Plans full-sync export tasks for Konten and Buchungen from the last CRM and FIBU synchronization
 * states in the action journal. Each public entry checks the SmartConnect/SmartBox target and the
 * full-sync flags in the settings, then delegates to a private planner. Planners add tasks in
 * pairs: a Project read over a period, then an ActionJournal task limited to deletions over the
 * recorded sync period. Task order in the list matters. A true result with an empty list means no
 * sync state was recorded, so there is nothing to export.
 */
using Dorrinex.Diagnostics;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Fibu;
using System;
using System.Collections.Generic;

namespace Common.Business.ReWe.ExportTool.Accounting
{
	/// <summary>
	/// Every planner here reads the last CRM and FIBU sync state for one object type and takes a
	/// corrected end date from AccountingTools.
	/// </summary>
	internal class ExportTaskAnalyzerForFullSync : ExportTaskAnalyzer
	{
		public ExportTaskAnalyzerForFullSync(IMandant mandant, IFibuProject fibuProject, IFibuActionJournalManager actionJournalManager, ReweSchedulerSetting reweSchedulerSetting)
			: base(mandant, fibuProject, actionJournalManager, reweSchedulerSetting)
		{ }

		internal override bool AnalyzeExportTasksForKonten(out List<ExportTask> exportTasksKonten)
		{
			bool result = false;

			// Assigned before any check, because out parameters must be set on every path; callers
			// get an empty list, never null, when no branch applies.
			exportTasksKonten = new List<ExportTask>();

			if (_reweSchedulerSetting.SdnTargetSmartConnect || _reweSchedulerSetting.SdnTargetSmartBox)
			{
				if (_actionJournalManager != null && _reweSchedulerSetting != null)
				{
					// Any Konto full-sync flag takes precedence, so FIBUKO states are planned
					// directly; a Buchung-only full sync still plans Konten, through the
					// joined-state helper.
					if (_reweSchedulerSetting.IsAccountingFullSyncSachKonto() || _reweSchedulerSetting.IsAccountingFullSyncDebitorKonto() || _reweSchedulerSetting.IsAccountingFullSyncKreditorKonto())
					{
						result = this.AnalyzeFullSyncExportTasksForKonten(ActionJournalCriteria.ObjectType.FIBUKO, out exportTasksKonten);
					}
					else if (_reweSchedulerSetting.IsAccountingFullSyncBuchung())
					{
						result = this.AnalyzeFullSyncExportTasksForKontenDueToBuchungen(ActionJournalCriteria.ObjectType.FIBUKO, out exportTasksKonten);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns false only when no corrected end date is available, or when both states exist
		/// but the joined bounds cannot be computed.
		/// </summary>
		private bool AnalyzeFullSyncExportTasksForKonten(ActionJournalCriteria.ObjectType objectType, out List<ExportTask> exportTasksKonten)
		{
			bool result = false;

			exportTasksKonten = new List<ExportTask>();

			// commonPeriodTo is a lower bound for the end of each Project read below; without it,
			// planning stops with false and an empty list.
			if (!AccountingTools.GetCorrectedBisDateForKonten(_fibuProject, _reweSchedulerSetting, out DateTime commonPeriodTo))
			{
				return false;
			}

			SynchronizationState lastSyncStateCRM = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.CRM, objectType);
			SynchronizationState lastSyncStateFibu = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.FIBU, objectType);

			if (lastSyncStateCRM == null && lastSyncStateFibu == null) // keine full sync für Konten im Journal mehr pro Vorgang
			{
				result = true;
			}
			else if (lastSyncStateCRM != null && lastSyncStateFibu != null)
			{
				// Both partners have a state, so their periods are joined: the older start and the
				// younger end. If either bound has no value, result stays false and the list stays
				// empty.
				DateTime? olderPeriodFrom = AccountingTools.GetOlderSyncPeriodFrom(lastSyncStateCRM, lastSyncStateFibu);
				if (olderPeriodFrom.HasValue)
				{
					DateTime? youngerPeriodTo = AccountingTools.GetYoungerSyncPeriodTo(lastSyncStateCRM, lastSyncStateFibu);
					if (youngerPeriodTo.HasValue)
					{
						DateTime youngerPeriodToEx = youngerPeriodTo.Value;
						// Only the Project read is stretched to commonPeriodTo; the deletions task
						// keeps the recorded end. Example: recorded end E before commonPeriodTo C
						// gives a Project task up to C and a deletions task up to E.
						if (youngerPeriodTo.Value < commonPeriodTo)
						{
							youngerPeriodToEx = commonPeriodTo;
						}

						result = true;

						// Project read first, then the deletions task over the same start,
						// matching the order the caller receives.
						ExportTask exportTaskKontenProject = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.Project,
							PeriodFrom = olderPeriodFrom.Value,
							PeriodTo = youngerPeriodToEx
						};
						exportTasksKonten.Add(exportTaskKontenProject);

						// anschließend DELETE FROM [ACTIONJOURNAL]
						ExportTask exportTaskKontenActionJournal = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.ActionJournal,
							OnlyActionJournalDeletions = true,
							PeriodFrom = olderPeriodFrom.Value,
							PeriodTo = youngerPeriodTo.Value,
							TimeStamp = DateTime.MinValue,
							TimeStampNanoSecondsPart = 0
						};
						exportTasksKonten.Add(exportTaskKontenActionJournal);
					}
				}
			}
			else if (lastSyncStateCRM != null)
			{
				// Only CRM has a state: its own period is used, with the same end-stretching rule
				// as for the joined window.
				result = true;

				DateTime periodToEx = lastSyncStateCRM.PeriodEnd;
				if (lastSyncStateCRM.PeriodEnd < commonPeriodTo)
				{
					periodToEx = commonPeriodTo;
				}

				ExportTask exportTaskKontenProject = new ExportTask()
				{
					DataAccess = ExportTask.DataAccessMode.Project,
					PeriodFrom = lastSyncStateCRM.PeriodStart,
					PeriodTo = periodToEx
				};
				exportTasksKonten.Add(exportTaskKontenProject);

				// anschließend DELETE FROM [ACTIONJOURNAL]
				ExportTask exportTaskKontenActionJournal = new ExportTask()
				{
					DataAccess = ExportTask.DataAccessMode.ActionJournal,
					OnlyActionJournalDeletions = true,
					PeriodFrom = lastSyncStateCRM.PeriodStart,
					PeriodTo = lastSyncStateCRM.PeriodEnd,
					TimeStamp = DateTime.MinValue,
					TimeStampNanoSecondsPart = 0
				};
				exportTasksKonten.Add(exportTaskKontenActionJournal);
			}
			else if (lastSyncStateFibu != null)
			{
				// Only FIBU has a state: same rule as the CRM-only branch, using the FIBU period.
				result = true;

				DateTime periodToEx = lastSyncStateFibu.PeriodEnd;
				if (lastSyncStateFibu.PeriodEnd < commonPeriodTo)
				{
					periodToEx = commonPeriodTo;
				}

				ExportTask exportTaskKontenProject = new ExportTask()
				{
					DataAccess = ExportTask.DataAccessMode.Project,
					PeriodFrom = lastSyncStateFibu.PeriodStart,
					PeriodTo = periodToEx
				};
				exportTasksKonten.Add(exportTaskKontenProject);

				// anschließend DELETE FROM [ACTIONJOURNAL]
				ExportTask exportTaskKontenActionJournal = new ExportTask()
				{
					DataAccess = ExportTask.DataAccessMode.ActionJournal,
					OnlyActionJournalDeletions = true,
					PeriodFrom = lastSyncStateFibu.PeriodStart,
					PeriodTo = lastSyncStateFibu.PeriodEnd,
					TimeStamp = DateTime.MinValue,
					TimeStampNanoSecondsPart = 0
				};
				exportTasksKonten.Add(exportTaskKontenActionJournal);
			}

			return result;
		}

		/// <summary>
		/// Used when only Buchungen are full-synced. Any non-empty combination of states goes to
		/// AccountingTools, which fills the out list itself; if the helper fails, the result is
		/// false and the list is whatever the helper assigned.
		/// </summary>
		private bool AnalyzeFullSyncExportTasksForKontenDueToBuchungen(ActionJournalCriteria.ObjectType objectType, out List<ExportTask> exportTasksKonten)
		{
			bool result = false;

			exportTasksKonten = new List<ExportTask>();

			if (!AccountingTools.GetCorrectedBisDateForKonten(_fibuProject, _reweSchedulerSetting, out DateTime commonPeriodTo))
			{
				return false;
			}

			SynchronizationState lastSyncStateCRM = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.CRM, objectType);
			SynchronizationState lastSyncStateFibu = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.FIBU, objectType);

			if (lastSyncStateCRM == null && lastSyncStateFibu == null)
			{
				// No recorded state on either side: true with an empty list.
				result = true;
			}
			else
			{
				if (AccountingTools.CreateKontenExportTasksForJoinedSyncStatesPreferingActionJournal(_fibuProject, commonPeriodTo, lastSyncStateCRM, lastSyncStateFibu, out exportTasksKonten))
				{
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Buchungen are planned only for a Buchung full sync with a SmartConnect or SmartBox
		/// target; otherwise the result is false with an empty list.
		/// </summary>
		internal override bool AnalyzeExportTasksForBuchungen(out List<ExportTask> exportTasksBuchungen)
		{
			bool result = false;

			exportTasksBuchungen = new List<ExportTask>();

			if (_actionJournalManager != null && _reweSchedulerSetting != null)
			{
				if (_reweSchedulerSetting.SdnTargetSmartConnect || _reweSchedulerSetting.SdnTargetSmartBox)
				{
					if (_reweSchedulerSetting.IsAccountingFullSyncBuchung())
					{
						result = this.AnalyzeFullSyncExportTasksForBuchungen(out exportTasksBuchungen);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Works on FIBUKSATZ states. Unlike the Konten planners, the corrected end date here has
		/// no failure path.
		/// </summary>
		private bool AnalyzeFullSyncExportTasksForBuchungen(out List<ExportTask> exportTasksBuchungen)
		{
			bool result = false;

			exportTasksBuchungen = new List<ExportTask>();

			DateTime commonPeriodTo = AccountingTools.GetCorrectedBisDateForBuchungen(_fibuProject, _reweSchedulerSetting);

			SynchronizationState lastSyncStateCRM = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.CRM, objectType: ActionJournalCriteria.ObjectType.FIBUKSATZ);
			SynchronizationState lastSyncStateFibu = AccountingTools.GetLastSyncState(_actionJournalManager, SynchronizationPartner.FIBU, objectType: ActionJournalCriteria.ObjectType.FIBUKSATZ);

			if (lastSyncStateCRM == null && lastSyncStateFibu == null)
			{
				result = true;
			}
			else if (lastSyncStateCRM != null && lastSyncStateFibu != null)
			{
				// CRM starts before FIBU: CRM Buchungen cover the stretch before FIBU's start
				// month, and FIBU tasks follow.
				if (lastSyncStateCRM.PeriodStart < lastSyncStateFibu.PeriodStart)
				{
					// CRM ends before FIBU starts. The CRM read ends at the older of the last day
					// of the month before FIBU's start and commonPeriodTo. Example: FIBU starts
					// mid-month M and commonPeriodTo is later, so the CRM read ends on the last
					// day of month M-1.
					if (lastSyncStateCRM.PeriodEnd < lastSyncStateFibu.PeriodStart)
					{
						DateTime periodToEx = AccountingTools.GetOlderDate(
							AccountingTools.GetLastDayOfPrevMonth(lastSyncStateFibu.PeriodStart), commonPeriodTo);

						// zunächst CRM Buchungen holen
						ExportTask exportTaskBuchungenCRM = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.Project,
							PeriodFrom = lastSyncStateCRM.PeriodStart,
							PeriodTo = periodToEx,
							OnlySmartConnectBuchungen = true,
							// aber nur von SmartConnect, da bspw. SmartBox zu große Datenmengen teils zurückliefert und das Anlegen in RWELIS hoffnungslos macht
							// (die Buchungen, die SmartBox als veröffentlicht markiert, können aber dennoch alle abgeholt werden)
						};
						exportTasksBuchungen.Add(exportTaskBuchungenCRM);

						// anschließend DELETE FROM [ACTIONJOURNAL]
						ExportTask exportTaskBuchungenCRMDeletionsActionJournal = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.ActionJournal,
							PeriodFrom = lastSyncStateCRM.PeriodStart,
							PeriodTo = lastSyncStateCRM.PeriodEnd,
							TimeStamp = DateTime.MinValue,
							TimeStampNanoSecondsPart = 0,
							OnlySmartConnectBuchungen = true,
							OnlyActionJournalDeletions = true
						};
						exportTasksBuchungen.Add(exportTaskBuchungenCRMDeletionsActionJournal);

						// anschließend Fibu-Buchungen holen
						DateTime periodToEx2 = AccountingTools.GetYoungerDate(lastSyncStateFibu.PeriodEnd, commonPeriodTo);

						ExportTask exportTaskBuchungenFibu = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.Project,
							PeriodFrom = lastSyncStateFibu.PeriodStart,
							PeriodTo = periodToEx2
						};
						exportTasksBuchungen.Add(exportTaskBuchungenFibu);

						// anschließend DELETE FROM [ACTIONJOURNAL]
						ExportTask exportTaskBuchungenFibuDeletionsActionJournal = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.ActionJournal,
							PeriodFrom = lastSyncStateFibu.PeriodStart,
							PeriodTo = lastSyncStateFibu.PeriodEnd,
							TimeStamp = DateTime.MinValue,
							TimeStampNanoSecondsPart = 0,
							OnlyActionJournalDeletions = true
						};
						exportTasksBuchungen.Add(exportTaskBuchungenFibuDeletionsActionJournal);

						result = true;
					}
					else if (lastSyncStateCRM.PeriodEnd >= lastSyncStateFibu.PeriodStart)
					{
						DateTime periodToEx = AccountingTools.GetOlderDate(
							AccountingTools.GetLastDayOfPrevMonth(lastSyncStateFibu.PeriodStart), commonPeriodTo);

						// zunächst CRM Buchungen holen
						ExportTask exportTaskBuchungenCRM = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.Project,
							PeriodFrom = lastSyncStateCRM.PeriodStart,
							PeriodTo = periodToEx,
							OnlySmartConnectBuchungen = true
							// aber nur von SmartConnect, da bspw. SmartBox zu große Datenmengen teils zurückliefert und das Anlegen in RWELIS hoffnungslos macht
							// (die Buchungen, die SmartBox als veröffentlicht markiert, können aber dennoch alle abgeholt werden)
						};
						exportTasksBuchungen.Add(exportTaskBuchungenCRM);

						// anschließend DELETE FROM [ACTIONJOURNAL]
						ExportTask exportTaskBuchungenCRMDeletionsActionJournal = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.ActionJournal,
							PeriodFrom = lastSyncStateCRM.PeriodStart,
							PeriodTo = periodToEx,
							TimeStamp = DateTime.MinValue,
							TimeStampNanoSecondsPart = 0,
							OnlySmartConnectBuchungen = true,
							OnlyActionJournalDeletions = true
						};
						exportTasksBuchungen.Add(exportTaskBuchungenCRMDeletionsActionJournal);

						// anschließend Fibu-Buchungen holen
						DateTime periodToEx2 = AccountingTools.GetYoungerDate(lastSyncStateFibu.PeriodEnd, commonPeriodTo);

						ExportTask exportTaskBuchungenFibu = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.Project,
							PeriodFrom = lastSyncStateFibu.PeriodStart,
							PeriodTo = periodToEx2
						};
						exportTasksBuchungen.Add(exportTaskBuchungenFibu);

						// anschließend DELETE FROM [ACTIONJOURNAL]
						ExportTask exportTaskBuchungenFibuDeletionsActionJournal = new ExportTask()
						{
							DataAccess = ExportTask.DataAccessMode.ActionJournal,
							PeriodFrom = lastSyncStateFibu.PeriodStart,
							PeriodTo = lastSyncStateFibu.PeriodEnd,
							TimeStamp = DateTime.MinValue,
							TimeStampNanoSecondsPart = 0,
							OnlyActionJournalDeletions = true
						};
						exportTasksBuchungen.Add(exportTaskBuchungenFibuDeletionsActionJournal);

						result = true;
					}
				}
				else
				{
					// CRM starts on or after FIBU: only FIBU tasks are planned, and the CRM state
					// is not used.
					DateTime periodToEx = AccountingTools.GetYoungerDate(lastSyncStateFibu.PeriodEnd, commonPeriodTo);

					ExportTask exportTaskBuchungenFibu = new ExportTask()
					{
						DataAccess = ExportTask.DataAccessMode.Project,
						PeriodFrom = lastSyncStateFibu.PeriodStart,
						PeriodTo = periodToEx
					};
					exportTasksBuchungen.Add(exportTaskBuchungenFibu);

					// anschließend DELETE FROM [ACTIONJOURNAL]
					ExportTask exportTaskBuchungenFibuDeletionsActionJournal = new ExportTask()
					{
						DataAccess = ExportTask.DataAccessMode.ActionJournal,
						PeriodFrom = lastSyncStateFibu.PeriodStart,
						PeriodTo = lastSyncStateFibu.PeriodEnd,
						TimeStamp = DateTime.MinValue,
						TimeStampNanoSecondsPart = 0,
						OnlyActionJournalDeletions = true
					};
					exportTasksBuchungen.Add(exportTaskBuchungenFibuDeletionsActionJournal);

					result = true;
				}
			}
			else if (lastSyncStateCRM != null)
			{
				result = true;

				// Only CRM has a state: the read runs to the later of the recorded end and
				// commonPeriodTo and stays limited to SmartConnect Buchungen, while the deletions
				// task keeps the recorded CRM period.
				DateTime periodToEx = lastSyncStateCRM.PeriodEnd;
				if (lastSyncStateCRM.PeriodEnd < commonPeriodTo)
				{
					periodToEx = commonPeriodTo;
				}

				ExportTask exportTaskBuchungenCRM = new ExportTask()
				{
					DataAccess = ExportTask.DataAccessMode.Project,
					PeriodFrom = lastSyncStateCRM.PeriodStart,
					PeriodTo = periodToEx,
					OnlySmartConnectBuchungen = true
						// aber nur von SmartConnect, da bspw. SmartBox zu große Datenmengen teils zurückliefert und das Anlegen in RWELIS hoffnungslos macht
						// (die Buchungen, die SmartBox als veröffentlicht markiert, können aber dennoch alle abgeholt werden)
				};
				exportTasksBuchungen.Add(exportTaskBuchungenCRM);

				// anschließend DELETE FROM [ACTIONJOURNAL]
				ExportTask exportTaskBuchungenCRMDeletionsActionJournal = new ExportTask()
				{
					DataAccess = ExportTask.DataAccessMode.ActionJournal,
					PeriodFrom = lastSyncStateCRM.PeriodStart,
					PeriodTo = lastSyncStateCRM.PeriodEnd,
					TimeStamp = DateTime.MinValue,
					TimeStampNanoSecondsPart = 0,
					OnlySmartConnectBuchungen = true,
					OnlyActionJournalDeletions = true
				};
				exportTasksBuchungen.Add(exportTaskBuchungenCRMDeletionsActionJournal);
			}
			else if (lastSyncStateFibu != null)
			{
				result = true;

				// Only FIBU has a state: same end-stretching rule, without the SmartConnect
				// restriction.
				DateTime periodToEx = lastSyncStateFibu.PeriodEnd;
				if (lastSyncStateFibu.PeriodEnd < commonPeriodTo)
				{
					periodToEx = commonPeriodTo;
				}

				ExportTask exportTaskBuchungenFibu = new ExportTask()
				{
					DataAccess = ExportTask.DataAccessMode.Project,
					PeriodFrom = lastSyncStateFibu.PeriodStart,
					PeriodTo = periodToEx
				};
				exportTasksBuchungen.Add(exportTaskBuchungenFibu);

				// anschließend DELETE FROM [ACTIONJOURNAL]
				ExportTask exportTaskBuchungenFibuDeletionsActionJournal = new ExportTask()
				{
					DataAccess = ExportTask.DataAccessMode.ActionJournal,
					PeriodFrom = lastSyncStateFibu.PeriodStart,
					PeriodTo = lastSyncStateFibu.PeriodEnd,
					TimeStamp = DateTime.MinValue,
					TimeStampNanoSecondsPart = 0,
					OnlyActionJournalDeletions = true
				};
				exportTasksBuchungen.Add(exportTaskBuchungenFibuDeletionsActionJournal);
			}

			// Every branch above sets result to true, so this planner never returns false; false
			// comes only from the checks in AnalyzeExportTasksForBuchungen.
			return result;
		}

	}
}
