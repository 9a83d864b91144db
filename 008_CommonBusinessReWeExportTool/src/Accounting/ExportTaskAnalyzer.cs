/*
 * Base for analyzers that turn scheduler settings and action-journal sync states into lists of
 * ExportTask for Konten and Buchungen. The constructor stores its four dependencies unchanged for
 * subclasses to read.
 */
using Dorrinex.Diagnostics;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using System.Collections.Generic;

namespace Common.Business.ReWe.ExportTool.Accounting
{
	internal abstract class ExportTaskAnalyzer
	{
		protected readonly IMandant _mandant;
		protected readonly IFibuProject _fibuProject;
		protected readonly IFibuActionJournalManager _actionJournalManager;
		protected readonly ReweSchedulerSetting _reweSchedulerSetting;

		/// <summary>
		/// Each returns whether planning succeeded; the out list is the plan.
		/// </summary>
		internal abstract bool AnalyzeExportTasksForKonten(out List<ExportTask> exportTasksKonten);
		internal abstract bool AnalyzeExportTasksForBuchungen(out List<ExportTask> exportTasksBuchungen);

		public ExportTaskAnalyzer(IMandant mandant, IFibuProject fibuProject, IFibuActionJournalManager actionJournalManager, ReweSchedulerSetting reweSchedulerSetting)
		{
			_mandant = mandant;
			_fibuProject = fibuProject;
			_actionJournalManager = actionJournalManager;
			_reweSchedulerSetting = reweSchedulerSetting;
		}

	}
}
