/*
 * Wraps a WizardForm dialog for setting up a service agreement and lets a later batch call send
 * that agreement. ShowWizard builds the form from this object's settings. Only when the dialog
 * ends with OK does it copy out the template values, agreement id and delivery dates, and keep the
 * form in _wizardForm. SendServiceAgreementFromBatch relies on that kept form, so it must follow a
 * confirmed ShowWizard. It reapplies the current settings and lets the form send the agreement.
 */
using System;
using WeldeVia.Definitions;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
	public class ServiceAgreementWizard
	{
		private IServiceAgreementSourceData _serviceAgreementSourceData;
		private ILogger _logger;
		private WizardForm _wizardForm;

		public string OperationTagsValue { get; set; }
		public List<IKalenderjahr> KalenderjahreToCreate { get; set; }
		public List<ICpmFiscalYear> WirtschaftsjahreToCreate { get; set; }
		public List<Liefertermin> Liefertermine { get; private set; }

		/// <summary>
		/// Can be set but not read from outside; it only reaches the form built in ShowWizard.
		/// </summary>
		public Guid? BusinessUnitId { private get; set; }

		public ServiceAgreementWizard(IServiceAgreementSourceData serviceAgreementSourceData, ILogger logger)
		{
			_serviceAgreementSourceData = serviceAgreementSourceData;
			_logger = logger;
		}


		/// <summary>
		/// Clears _wizardForm and all outputs first, so a cancelled dialog returns false with empty
		/// strings and leaves batch sending refused.
		/// </summary>
		public bool ShowWizard(out string vorlagenName, out string vorlagenId, out string serviceAgreementId, out string vorlagenBeschreibung, out string vorlagenSachgebiet)
		{
			//Init out-Parameters
			_wizardForm = null;
			vorlagenName = "";
			vorlagenBeschreibung = "";
			vorlagenSachgebiet = "";
			vorlagenId = "";
			serviceAgreementId = "";

			WizardForm wuWizardForm = new WizardForm(_serviceAgreementSourceData, _logger)
			{
				OperationTagsValue = OperationTagsValue,
				KalenderjahreToCreate = KalenderjahreToCreate,
				WirtschaftsjahreToCreate = WirtschaftsjahreToCreate,
				BusinessUnitId = BusinessUnitId
			};

			if (wuWizardForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				vorlagenName = wuWizardForm.VorlagenName;
				vorlagenBeschreibung = wuWizardForm.VorlagenBeschreibung;
				vorlagenSachgebiet = wuWizardForm.Sachgebiet;
				vorlagenId = wuWizardForm.VorlagenId;
				// Kept so SendServiceAgreementFromBatch can reuse the template chosen in this
				// dialog.
				_wizardForm = wuWizardForm;
				serviceAgreementId = wuWizardForm.ServiceAgreementId;

				this.Liefertermine = wuWizardForm.Liefertermine;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Checks run in order, and the first failing one sets fehlermeldung and returns false. Any
		/// exception is caught and returned as its full ToString text, so this method reports
		/// failure instead of throwing.
		/// </summary>
		public bool SendServiceAgreementFromBatch(IServiceAgreementSourceData serviceAgreementSourceData, out string serviceAgreementId, out string fehlermeldung)
		{
			fehlermeldung = string.Empty;
			serviceAgreementId = string.Empty;

			try
			{
				if (!serviceAgreementSourceData.IsBatchProcess)
				{
					fehlermeldung = $"Durchführung nicht möglich, da der Kenner für den Batchlauf nicht gesetzt ist. Aktueller Wert von '{nameof(serviceAgreementSourceData.IsBatchProcess)}' ist {serviceAgreementSourceData.IsBatchProcess}.";
					return false;
				}

				if (serviceAgreementSourceData.MandantNummer <= 0)
				{
					fehlermeldung = $"Durchführung nicht möglich, da die MandantNummer nicht richtig gefüllt ist. Aktueller Wert = '{serviceAgreementSourceData.MandantNummer}'.";
					return false;
				}

				// Only checked when both dates are set; the firm date must be strictly later than
				// the client date, so two equal dates fail as well.
				if (serviceAgreementSourceData.LieferterminKanzlei != null && serviceAgreementSourceData.LieferterminMandant != null
					&& serviceAgreementSourceData.LieferterminKanzlei <= serviceAgreementSourceData.LieferterminMandant)
				{
					fehlermeldung = $"Der Liefertermin Mandant ({serviceAgreementSourceData.LieferterminMandant?.ToString("dd.MM.yyyy")}) muss immer vor dem Liefertermin Kanzlei ({serviceAgreementSourceData.LieferterminKanzlei?.ToString("dd.MM.yyyy")}) liegen.";
					return false;
				}

				//Vorlage angefordert?
				if (this._wizardForm == null || string.IsNullOrEmpty(this._wizardForm.VorlagenId))
				{
					fehlermeldung = $"Durchführung nicht möglich. Die '{nameof(this.SendServiceAgreementFromBatch)}'-Funktion darf erst aufgerufen werden, nachdem die Konfiguration über die Wizard-Seiten erfolgreich durchgeführt worden ist.";
					return false;
				}

				// Current values replace those handed to the form in ShowWizard before it sends
				// the agreement.
				_wizardForm.OperationTagsValue = OperationTagsValue;
				_wizardForm.KalenderjahreToCreate = KalenderjahreToCreate;
				_wizardForm.WirtschaftsjahreToCreate = WirtschaftsjahreToCreate;
				_wizardForm.DoSendServiceAgreementToSdn(serviceAgreementSourceData);
				serviceAgreementId = _wizardForm.ServiceAgreementId;

				this.Liefertermine = _wizardForm.Liefertermine;

				return true;
			}
			catch (Exception ex)
			{
				fehlermeldung = ex.ToString();
				return false;
			}
		}
	}
}
