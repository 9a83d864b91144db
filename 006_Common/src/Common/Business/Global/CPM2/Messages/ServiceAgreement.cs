/*
 * Plain data holders: an agreement links a client, a template and an optional business unit, and
 * holds a list of processes with start and delivery dates.
 */
using System;
using System.Collections.Generic;

namespace Common.Business.Global.CPM2.Messages
{
    public class ServiceAgreement
    {
		public string Id { get; set; }
		public string ClientId { get; set; }
		public string TemplateId { get; set; }
		public Guid? BusinessUnitId { get; set; }
		/// <summary>
		/// Starts as an empty list, so it is never null unless a caller assigns null.
		/// </summary>
		public List<Process> Processes { get; set; } = new List<Process>();

	}

	public class Process
	{
		public string Id { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime FirmDeliveryDate { get; set; }
		public DateTime ClientDeliveryDate { get; set; }
		public string Name { get; set; }

    }
	
}
