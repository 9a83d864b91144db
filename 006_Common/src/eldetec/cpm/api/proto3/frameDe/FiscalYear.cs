/*
 * Describes fiscal-year settings as protobuf-net messages. FiscalYear carries bookkeeping settings
 * as field 4; these hold a list of entries pairing a From date with a bookkeeping period. It
 * carries annual accounts settings as field 5; these combine a deadline choice with an account
 * type taken from the AnnualAccountsType enum declared on FiscalYear itself. Settings left null
 * are not written, lists start empty, and unknown fields are kept through IExtensible so they
 * survive a round trip.
 */
namespace eldetec.cpm.api.proto3.frameDe
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public partial class FiscalYear : global::ProtoBuf.IExtensible
	{

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class BookkeepingSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoContractAttribute()]
			public partial class BookkeepingPeriodEntry : global::ProtoBuf.IExtensible
			{
				private global::ProtoBuf.IExtension __pbn__extensionData;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

				/// <summary>
				/// NotSet is 0, which is what an entry's period reads as when the field was not
				/// sent.
				/// </summary>
				[global::ProtoBuf.ProtoContractAttribute()]
				public enum BookkeepingPeriod
				{

					[global::ProtoBuf.ProtoEnumAttribute(Name = @"NOT_SET")]
					NotSet = 0,

					[global::ProtoBuf.ProtoEnumAttribute(Name = @"MONTHLY")]
					Monthly = 1,

					[global::ProtoBuf.ProtoEnumAttribute(Name = @"QUARTERLY")]
					Quarterly = 2,

					[global::ProtoBuf.ProtoEnumAttribute(Name = @"YEARLY")]
					Yearly = 3
				}

				[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"from")]
				public eldetec.cpm.api.proto3.LocalDate From { get; set; }

				[global::ProtoBuf.ProtoMemberAttribute(2)]
				public eldetec.cpm.api.proto3.frameDe.FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry.BookkeepingPeriod bookkeepingPeriod { get; set; }
			}

			/// <summary>
			/// The schema name bookkeeping_period is singular for a list. The list is get-only and
			/// never null, and each entry read is appended in wire order.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"bookkeeping_period")]
			public global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry> BookkeepingPeriods { get; } = new global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry>();
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class AnnualAccountsSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			/// <summary>
			/// Each value names an offset of 3, 6 or 12 months after the end of the fiscal year.
			/// The enum only labels that offset, and no date arithmetic happens in this class.
			/// </summary>
			[global::ProtoBuf.ProtoContractAttribute()]
			public enum AnnualAccountsDeadline
			{

				[global::ProtoBuf.ProtoEnumAttribute(Name = @"NOT_SET")]
				NotSet = 0,

				[global::ProtoBuf.ProtoEnumAttribute(Name = @"AFTER_END_OF_FISCAL_YEAR_3MONTH")]
				AfterEndOfFiscalYear3month = 1,

				[global::ProtoBuf.ProtoEnumAttribute(Name = @"AFTER_END_OF_FISCAL_YEAR_6MONTH")]
				AfterEndOfFiscalYear6month = 2,

				[global::ProtoBuf.ProtoEnumAttribute(Name = @"AFTER_END_OF_FISCAL_YEAR_12MONTH")]
				AfterEndOfFiscalYear12month = 3
			}

			[global::ProtoBuf.ProtoMemberAttribute(1)]
			public eldetec.cpm.api.proto3.frameDe.FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline annual_accounts_deadline { get; set; }

			/// <summary>
			/// Uses the enum declared on FiscalYear rather than one nested in this class. It reads
			/// as NotSet when absent.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"type_of_annual_accounts")]
			public eldetec.cpm.api.proto3.frameDe.FiscalYear.AnnualAccountsType TypeOfAnnualAccounts { get; set; }
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public enum AnnualAccountsType
		{

			[global::ProtoBuf.ProtoEnumAttribute(Name = @"NOT_SET")]
			NotSet = 0,

			[global::ProtoBuf.ProtoEnumAttribute(Name = @"ANNUAL_ACCOUNT_TYPE_TRADE_N_TAX_BALANCE")]
			AnnualAccountTypeTradeNTaxBalance = 1,

			[global::ProtoBuf.ProtoEnumAttribute(Name = @"ANNUAL_ACCOUNT_TYPE_TAX_BALANCE")]
			AnnualAccountTypeTaxBalance = 2,

			[global::ProtoBuf.ProtoEnumAttribute(Name = @"ANNUAL_ACCOUNT_TYPE_CASH_BASIS")]
			AnnualAccountTypeCashBasis = 3
		}

		/// <summary>
		/// Both settings properties are null unless assigned or read from input. Field numbers 4
		/// and 5 fix the wire layout.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public eldetec.cpm.api.proto3.frameDe.FiscalYear.BookkeepingSettings bookkeeping_settings { get; set; }

		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public eldetec.cpm.api.proto3.frameDe.FiscalYear.AnnualAccountsSettings annual_accounts_settings { get; set; }
		/// <summary>
		/// Unknown-field store for FiscalYear, kept so that unrecognised fields are written back on
		/// serialization.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
