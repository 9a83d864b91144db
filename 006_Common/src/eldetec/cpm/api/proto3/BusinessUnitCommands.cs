/*
 * Declares the command messages that create, update, deactivate and reactivate business units and
 * groups, and that assign a service agreement to a unit. Each command carries the shared Header at
 * tag 1 and its payload at tag 2, and the service agreement command adds tag 3. The payload is
 * either a full BusinessUnit or BusinessUnitGroup, or only an id.
 */
using ProtoBuf;

namespace eldetec.cpm.api.proto3
{
	[ProtoContract()]
	public class CreateOrUpdateBusinessUnitCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		/// <summary>
		/// Carries the whole BusinessUnit rather than a delta; a string the sender left unset is
		/// not written and reads back as "", so the receiver cannot tell it from one cleared to
		/// empty.
		/// </summary>
		[ProtoMember(2, Name = @"business_unit")]
		public BusinessUnit BusinessUnit { get; set; }
	}

	/// <summary>
	/// Deactivate and Reactivate have identical tag layouts, for units and groups alike, so their
	/// bytes parse as each other without error; the receiver must know the message type from
	/// context, not from the payload.
	/// </summary>
	[ProtoContract()]
	public class DeactivateBusinessUnitCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"business_unit_id")]
		public Uuid BusinessUnitId { get; set; }
	}

	[ProtoContract()]
	public class ReactivateBusinessUnitCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"business_unit_id")]
		public Uuid BusinessUnitId { get; set; }
	}

	[ProtoContract()]
	public class CreateOrUpdateBusinessUnitGroupCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"business_unit_group")]
		public BusinessUnitGroup BusinessUnitGroup { get; set; }
	}

	[ProtoContract()]
	public class DeactivateBusinessUnitGroupCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"business_unit_group_id")]
		public Uuid BusinessUnitGroupId { get; set; }
	}

	[ProtoContract()]
	public class ReactivateBusinessUnitGroupCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"business_unit_group_id")]
		public Uuid BusinessUnitGroupId { get; set; }
	}

	/// <summary>
	/// Moves a service agreement to a business unit; without BusinessUnitId it leaves every unit.
	/// </summary>
	[ProtoContract()]
	public class UpdateBusinessUnitForServiceAgreementCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		/// <summary>
		/// No Name is given, so the schema field name is serviceAgreementId, unlike the snake_case
		/// names around it.
		/// </summary>
		[ProtoMember(2)]
		public Uuid serviceAgreementId { get; set; }

		[ProtoMember(3, Name = @"business_unit_id")]
		public Uuid BusinessUnitId { get; set; }
	}
}
