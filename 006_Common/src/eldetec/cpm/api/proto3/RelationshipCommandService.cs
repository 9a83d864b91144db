/*
 * Two relationship commands that both put the Header at tag 1. CreateOrUpdateRelationship carries
 * a full Relationship. DeleteRelationship identifies the link only by its source and target
 * contact Uuids.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class CreateOrUpdateRelationship : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"relationship")]
		public Relationship Relationship { get; set; }
	}

	[ProtoContract()]
	public class DeleteRelationship : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		/// <summary>
		/// This message has no relationship id of its own, so these two contact ids are the whole
		/// key it carries.
		/// </summary>
		[ProtoMember(2, Name = @"source_contact")]
		public Uuid SourceContact { get; set; }

		[ProtoMember(3, Name = @"target_contact")]
		public Uuid TargetContact { get; set; }
	}
}
