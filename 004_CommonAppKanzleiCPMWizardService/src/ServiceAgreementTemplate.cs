using System.Collections.Generic;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
	/// <summary>
	/// API-Ergebnis von ServiceAgreementTemplates: eine Vorlage mit ihren Vorgängen
	/// </summary>
	class ServiceAgreementTemplate
	{
		public string id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
		public string serviceAreaName { get; set; }
		public List<Process> processes { get; set; }
	}

	/// <summary>
	/// Die Servicevereinbarung eines Mandanten mit ihren Vorgängen
	/// </summary>
	class ServiceAgreementData
	{
		public string id { get; set; }
		public string name { get; set; }
		public string templateId { get; set; }
		public string clientId { get; set; }
		public List<ProcessOfServiceAgreement> processes { get; set; }
	}

	/// <summary>
	/// Der gewählte Beginn einer Vorgangsperiode
	/// </summary>
	class StartPeriod
	{
		public string periodStart { get; set; }
	}
}
