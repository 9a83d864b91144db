/*
 * Declares the protobuf-net messages for a business unit, a group of units, and a unit's contact
 * and postal details, nested as BusinessUnit or BusinessUnitGroup, then BusinessUnitCommunication,
 * then BusinessUnitAddress. BusinessUnitGroup repeats tags 1 to 6 of BusinessUnit and adds tag 7,
 * a list of SelectedBusinessUnit entries that name member units by id only. Each type keeps the
 * fields it cannot map in its own extension object, so unknown data survives a read and a rewrite.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace eldetec.cpm.api.proto3
{
	/// <summary>
	/// A business unit (branch, Niederlassung) of the firm.
	/// </summary>
	[ProtoContract()]
	public class BusinessUnit : IExtensible
	{
		/// <summary>
		/// Filled lazily through GetExtensionObject; it holds fields whose tags this class does not
		/// declare, so extra fields from a peer are written back out unchanged.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The ProtoMember numbers are the wire identity of each field; renumbering or reusing one
		/// breaks compatibility with stored data and other peers, while Name only sets the schema
		/// field name.
		/// </summary>
		[ProtoMember(1, Name = @"id")]
		public Uuid Id { get; set; }

		[ProtoMember(2, Name = @"external_id")]
		public Uuid ExternalId { get; set; }

		/// <summary>
		/// With DefaultValue("") an empty string is not written, and the initializer makes a
		/// missing field read back as "" rather than null.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(3, Name = @"name")]
		public string Name { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(4, Name = @"description")]
		public string Description { get; set; } = "";

		[ProtoMember(5, Name = @"legal_entity_type")]
		public Uuid LegalEntityType { get; set; }

		/// <summary>
		/// Despite the name, this also holds phone, fax and email, with the postal fields one level
		/// deeper in its own Address.
		/// </summary>
		[ProtoMember(6, Name = @"address")]
		public BusinessUnitCommunication Address { get; set; }
	}

	/// <summary>
	/// A group of business units; same fields as a unit plus the selected units.
	/// </summary>
	[ProtoContract()]
	public class BusinessUnitGroup : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"id")]
		public Uuid Id { get; set; }

		[ProtoMember(2, Name = @"external_id")]
		public Uuid ExternalId { get; set; }

		[DefaultValue("")]
		[ProtoMember(3, Name = @"name")]
		public string Name { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(4, Name = @"description")]
		public string Description { get; set; } = "";

		[ProtoMember(5, Name = @"legal_entity_type")]
		public Uuid LegalEntityType { get; set; }

		[ProtoMember(6, Name = @"address")]
		public BusinessUnitCommunication Address { get; set; }

		/// <summary>
		/// Get-only and pre-created, so the deserializer appends to this list; an absent field
		/// leaves it empty, never null, and a BusinessUnit payload read as a group yields an empty
		/// list.
		/// </summary>
		[ProtoMember(7, Name = @"business_units")]
		public List<SelectedBusinessUnit> BusinessUnits { get; } = new List<SelectedBusinessUnit>();
	}

	[ProtoContract()]
	public class SelectedBusinessUnit : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"business_unit_id")]
		public Uuid BusinessUnitId { get; set; }
	}

	[ProtoContract()]
	public class BusinessUnitCommunication : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"address")]
		public BusinessUnitAddress Address { get; set; }

		/// <summary>
		/// No Name is given here, so the schema field name is the property name itself.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(2)]
		public string phoneNumber { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(3)]
		public string faxNumber { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(4)]
		public string emailAddress { get; set; } = "";
	}

	[ProtoContract()]
	public class BusinessUnitAddress : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[DefaultValue("")]
		[ProtoMember(1, Name = @"country")]
		public string Country { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(2, Name = @"address_line_1")]
		public string AddressLine1 { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(3, Name = @"address_line_2")]
		public string AddressLine2 { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(4, Name = @"address_line_3")]
		public string AddressLine3 { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(5, Name = @"postal_code")]
		public string PostalCode { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(6, Name = @"town")]
		public string Town { get; set; } = "";
	}
}
