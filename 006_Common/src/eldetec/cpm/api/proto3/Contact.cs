/*
 * Declares the contact message and related access types. Contact holds an id, a ContactType,
 * optional Person and LegalEntity parts, an alias, a business unit id, and an extension wrapper
 * whose De part declares no fields. OrganizationAccess pairs an AllowedList with a DeniedList,
 * each a flag plus a list of organization ids. AppAccessEntry records one app access id with a
 * granted flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace eldetec.cpm.api.proto3
{
	/// <summary>
	/// A contact: a person, a legal entity or both, by Type.
	/// </summary>
	[ProtoContract()]
	public class Contact : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"id")]
		public Uuid Id { get; set; }

		/// <summary>
		/// Person and LegalEntity are separate optional members, and nothing in this type ties
		/// either of them to Type, so a reader has to check both for null.
		/// </summary>
		[ProtoMember(2, Name = @"type")]
		public ContactType Type { get; set; }

		[ProtoMember(3, Name = @"person")]
		public Person Person { get; set; }

		[ProtoMember(4, Name = @"legal_entity")]
		public LegalEntity LegalEntity { get; set; }

		[DefaultValue("")]
		[ProtoMember(5, Name = @"alias")]
		public string Alias { get; set; } = "";

		[ProtoMember(6, Name = @"business_unit_id")]
		public Uuid BusinessUnitId { get; set; }

		[ProtoMember(7, Name = @"extension")]
		public ContactExtensionData Extension { get; set; }
	}

	[ProtoContract()]
	public class ContactExtensionData : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"de")]
		public ContactExtensionDataDe De { get; set; }
	}

	[ProtoContract()]
	public class ContactExtensionDataDe : IExtensible
	{
		/// <summary>
		/// Declares no members, so every field it receives lands in the extension object and is
		/// written back unchanged when the message is serialized again.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoContract()]
	public class ApplicationConnections : IExtensible
	{
		/// <summary>
		/// Like ContactExtensionDataDe, it has no members of its own and carries its content only
		/// through the extension object.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// Which organizations (clients) a member may or may not see.
	/// </summary>
	[ProtoContract()]
	public class OrganizationAccess : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"allowed_list")]
		public AllowedList AllowedList { get; set; }

		[ProtoMember(2, Name = @"denied_list")]
		public DeniedList DeniedList { get; set; }
	}

	[ProtoContract()]
	public class AllowedList : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Active is kept apart from the list, so an inactive list can still carry ids; a false
		/// value is not written.
		/// </summary>
		[ProtoMember(1, Name = @"active")]
		public bool Active { get; set; }

		/// <summary>
		/// The ids are read by appending to this pre-created list, so an absent field gives an
		/// empty list.
		/// </summary>
		[ProtoMember(2, Name = @"organizations")]
		public List<Uuid> Organizations { get; } = new List<Uuid>();
	}

	[ProtoContract()]
	public class DeniedList : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"active")]
		public bool Active { get; set; }

		[ProtoMember(2, Name = @"organizations")]
		public List<Uuid> Organizations { get; } = new List<Uuid>();
	}

	[ProtoContract()]
	public class AppAccessEntry : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"app_access_id")]
		public Uuid AppAccessId { get; set; }

		[ProtoMember(2, Name = @"is_access_granted")]
		public bool IsAccessGranted { get; set; }
	}
}
