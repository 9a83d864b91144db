/*
 * Command message with the Header at tag 1 and a single Employee at tag 2. The nested employee is
 * written and read inside it by protobuf-net.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class CreateOrUpdateEmployeeCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"employee")]
		public Employee Employee { get; set; }
	}
}
