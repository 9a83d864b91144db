/*
 * Holds one project entry from the navigation reply, used for upload URLs.
 */
namespace Common.Business.ReWe.ExportTool
{
	internal class SDNDomain
	{
		public SDNDomain()
		{
		}

		public string Name { get; set; }
		public string DomainObject { get; set; }
		public string ID { get; set; }
		public string BusinessDomainNameSpace { get; set; }
	}
}
