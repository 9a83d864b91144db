/*
 * Command that names one client by its Uuid under tag 2, with the Header at tag 1.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class DeactivateClientCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"client_id")]
		public Uuid ClientId { get; set; }

		/// <summary>
		/// No Name is set, so suppressMissingIdError is the field name. False is the default and is
		/// left off the wire.
		/// </summary>
		[ProtoMember(3)]
		public bool suppressMissingIdError { get; set; }
	}
}
