/*
 * Protobuf-net contracts for postal addresses. Addresses carries a repeated Address list under tag
 * 1. Each Address holds two Uuid references and eight text lines, and every text line starts as an
 * empty string so callers do not see null for an absent field.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class Addresses : IExtensible
	{
		/// <summary>
		/// Unknown wire fields are stored here and written again on reserialization.
		/// GetExtensionObject allocates the store only when createIfMissing is true.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// The list is get-only and created up front. The deserializer appends into it, so callers
		/// add items instead of assigning a new list.
		/// </summary>
		[ProtoMember(1)]
		public List<Address> addresses { get; } = new List<Address>();
	}
  
  [ProtoContract()]
  public class Address : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"id")]
    public Uuid Id { get; set; }

    [ProtoMember(2, Name = @"tag")]
    public Uuid Tag { get; set; }

    /// <summary>
    /// The DefaultValue matches the initializer. An empty line is left off the wire and reads back
    /// as an empty string.
    /// </summary>
    [DefaultValue("")]
    [ProtoMember(3, Name = @"address_line_1")]
    public string AddressLine1 { get; set; } = "";

    [DefaultValue("")]
    [ProtoMember(4, Name = @"address_line_2")]
    public string AddressLine2 { get; set; } = "";

    [DefaultValue("")]
    [ProtoMember(5, Name = @"address_line_3")]
    public string AddressLine3 { get; set; } = "";

    [DefaultValue("")]
    [ProtoMember(6, Name = @"postal_code")]
    public string PostalCode { get; set; } = "";

    [DefaultValue("")]
    [ProtoMember(7, Name = @"city")]
    public string City { get; set; } = "";

    [DefaultValue("")]
    [ProtoMember(8, Name = @"country")]
    public string Country { get; set; } = "";

    [DefaultValue("")]
    [ProtoMember(9, Name = @"state")]
    public string State { get; set; } = "";

    [DefaultValue("")]
    [ProtoMember(10, Name = @"attention")]
    public string Attention { get; set; } = "";
  }
}
