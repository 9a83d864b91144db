/*
 * Command message that carries the Header at tag 1 and one TaxAdvisorFirm at tag 2, serialized
 * together by protobuf-net.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class UpdateTaxAdvisorFirmCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"tax_advisor_firm")]
		public TaxAdvisorFirm TaxAdvisorFirm { get; set; }
	}
}
