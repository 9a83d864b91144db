/*
 * Classes holding results of the service agreement API, with Newtonsoft.Json imported for reading
 * them; property names are lower-case, and dates are kept as plain strings, so parsing them is
 * left to the code that uses these objects.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
	using Newtonsoft.Json;

	/// <summary>
	/// API-Ergebnis von ServiceAgreements/ -> GetAll
	/// </summary>
	class ServiceAgreement
	{
		public ServiceAgreementData data { get; set; }
	}


	class ProcessOfServiceAgreement
	{
		public string id { get; set; }
		public string name { get; set; }
		public string typeOfWorkId { get; set; }
		public string typeOfWorkName { get; set; }
		public string serviceAreaId { get; set; }
		public string serviceAreaName { get; set; }
		public List<ProcessInstance> processInstances { get; set; }
		public string state { get; set; }
	}

	class ProcessInstance
	{
		public string processInstanceId { get; set; }
		public string periodName { get; set; }
		public string validFrom { get; set; }
		/// <summary>
		/// Typed as object, unlike validFrom, so any JSON value here, null included, is accepted
		/// without a conversion.
		/// </summary>
		public object validTo { get; set; }
		public string clientDeliveryDate { get; set; }
		public string firmDeliveryDate { get; set; }
	}

	class ServiceAgreementTemplates
    {
		public List<ServiceAgreementTemplate> data { get; set; }
	}

	/// <summary>
	/// Unlike ProcessOfServiceAgreement, this flat form carries the on-demand and custom-deadline
	/// flags and the delivery dates directly instead of a list of instances.
	/// </summary>
	class Process
	{
		public string id { get; set; }
		public string name { get; set; }
		public string typeOfWorkId { get; set; }
		public string typeOfWorkName { get; set; }
		public string serviceAreaId { get; set; }
		public string serviceAreaName { get; set; }
		public bool onDemand { get; set; }
		public bool customDeadlineActive { get; set; }
		public string clientDeliveryDate { get; set; }
		public string firmDeliveryDate { get; set; }
	}
}
