/*
 * Describes one organization returned by the organization listing. LoadDomains refills its Domains
 * list.
 */
using System;
using System.Collections.Generic;

namespace Common.Business.ReWe.ExportTool
{
	internal class SDNOrganization
	{
		#region Ctor 

		public SDNOrganization()
		{
			// Created here so that LoadDomains can clear and add without a null check.
			Domains = new List<SDNDomain>();
		}
		#endregion Ctor 

		#region Properties

		public String Name { get; set; }
		public String Number { get; set; }
		public String Id { get; set; }
		public Boolean IsFirma { get; set; }
		public Boolean IsKanzlei { get; set; }
		public List<SDNDomain> Domains { get; private set; }
		#endregion Properties
	}
}
