/*
 * Protobuf-net contracts for a bank account record and for BankAccounts. The record holds two Uuid
 * references and four text fields. BankAccounts carries a repeated list of those records under tag
 * 1.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class BankAccounts : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// With no Name given, the member name bank_accounts serves as the field name. The list is
		/// created once and filled in place on read.
		/// </summary>
		[ProtoMember(1)]
		public List<BankAccount> bank_accounts { get; } = new List<BankAccount>();
	}

	[ProtoContract()]
	public class BankAccount : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"id")]
		public Uuid Id { get; set; }

		[ProtoMember(2, Name = @"tag")]
		public Uuid Tag { get; set; }

		/// <summary>
		/// Each string defaults to empty and is skipped on write while it stays empty.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(3, Name = @"owner")]
		public string Owner { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(4, Name = @"bank")]
		public string Bank { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(5, Name = @"bic")]
		public string Bic { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(6, Name = @"iban")]
		public string Iban { get; set; } = "";
	}
}
