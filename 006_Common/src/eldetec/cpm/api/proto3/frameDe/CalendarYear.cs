/*
 * Defines the protobuf-net message for one calendar year's recurring settings. CalendarYear holds
 * each nested settings message as a property under its own field number. Most of those messages
 * hold a list of entries, and each entry pairs a From date with a period enum. A settings property
 * left null is not written, and it reads back as null when the field is absent from the input.
 * Every message implements IExtensible, so fields this schema does not know are kept in a private
 * store while reading and written out again, and such data survives a round trip.
 */
namespace eldetec.cpm.api.proto3.frameDe
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public partial class CalendarYear : global::ProtoBuf.IExtensible
	{

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class PayrollTaxSettings : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Store for unknown fields captured while reading this message. It stays null until
			/// the library requests it with createIfMissing true, and its contents are written back
			/// on serialization.
			/// </summary>
			private global::ProtoBuf.IExtension __pbn__extensionData;
			/// <summary>
			/// Explicit interface implementation, so the store is reached through IExtensible
			/// rather than as a public member of the class.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoContractAttribute()]
			public partial class PayrollTaxPeriodEntry : global::ProtoBuf.IExtensible
			{
				private global::ProtoBuf.IExtension __pbn__extensionData;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

				/// <summary>
				/// Values go on the wire by number, and each Name string is that value's schema
				/// name. NotSet is 0, the value the property holds when the field was never sent,
				/// so it means no period was chosen.
				/// </summary>
				[global::ProtoBuf.ProtoContractAttribute()]
				public enum PayrollTaxPeriod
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

				/// <summary>
				/// Start date from which this entry's period applies. Nothing in this class sorts
				/// the entries or checks that From dates are unique, so deciding which entry covers
				/// a given day is left to the code that reads the list.
				/// </summary>
				[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"from")]
				public eldetec.cpm.api.proto3.LocalDate From { get; set; }

				/// <summary>
				/// No Name is given, so the member name itself serves as the field's schema name.
				/// The number 2 alone decides how the field is encoded.
				/// </summary>
				[global::ProtoBuf.ProtoMemberAttribute(2)]
				public eldetec.cpm.api.proto3.frameDe.CalendarYear.PayrollTaxSettings.PayrollTaxPeriodEntry.PayrollTaxPeriod payroll_tax_period { get; set; }
			}

			/// <summary>
			/// This is field 2 even though it is declared before field 1. protobuf-net matches and
			/// orders fields by number, not by declaration order. It reads as false when absent.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"has_delayed_payroll_tax_setting")]
			public bool HasDelayedPayrollTaxSetting { get; set; }

			/// <summary>
			/// Get-only and created with the object, so it is never null and starts empty.
			/// Deserialization appends each incoming entry in wire order, so reading into an
			/// instance that already holds entries adds to them instead of replacing them.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"payroll_tax_period_list")]
			public global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.PayrollTaxSettings.PayrollTaxPeriodEntry> PayrollTaxPeriodLists { get; } = new global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.PayrollTaxSettings.PayrollTaxPeriodEntry>();
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class SocialInsuranceSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			/// <summary>
			/// Has only NotSet and Monthly, unlike the other period enums in this file.
			/// </summary>
			[global::ProtoBuf.ProtoContractAttribute()]
			public enum SocialInsurancePeriod
			{

				[global::ProtoBuf.ProtoEnumAttribute(Name = @"NOT_SET")]
				NotSet = 0,

				[global::ProtoBuf.ProtoEnumAttribute(Name = @"MONTHLY")]
				Monthly = 1
			}

			/// <summary>
			/// A single value for the whole settings object rather than a dated list of entries. It
			/// reads as NotSet when the field is absent.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1)]
			public eldetec.cpm.api.proto3.frameDe.CalendarYear.SocialInsuranceSettings.SocialInsurancePeriod social_insurance_period { get; set; }
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class RecurringTaxConsultingSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoContractAttribute()]
			public partial class TaxConsultingPeriodEntry : global::ProtoBuf.IExtensible
			{
				private global::ProtoBuf.IExtension __pbn__extensionData;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

				[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"from")]
				public eldetec.cpm.api.proto3.LocalDate From { get; set; }

				[global::ProtoBuf.ProtoMemberAttribute(2)]
				public eldetec.cpm.api.proto3.frameDe.CalendarYear.RecurringTaxConsultingSettings.TaxConsultingPeriodEntry.TaxConsultingPeriod tax_consulting_period { get; set; }

				/// <summary>
				/// Declared after the property that uses it, which C# allows. The values map by
				/// number, so placement has no effect on serialization.
				/// </summary>
				[global::ProtoBuf.ProtoContractAttribute()]
				public enum TaxConsultingPeriod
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

			}

			/// <summary>
			/// Never null. Entries accumulate in the order they appear on the wire, as with the
			/// payroll tax list.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"tax_consulting_period_list")]
			public global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.RecurringTaxConsultingSettings.TaxConsultingPeriodEntry> TaxConsultingPeriodLists { get; } = new global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.RecurringTaxConsultingSettings.TaxConsultingPeriodEntry>();
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class RecurringBusinessConsultingSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoContractAttribute()]
			public partial class BusinessConsultingPeriodEntry : global::ProtoBuf.IExtensible
			{
				private global::ProtoBuf.IExtension __pbn__extensionData;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

				[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"from")]
				public eldetec.cpm.api.proto3.LocalDate From { get; set; }

				/// <summary>
				/// No Name is given, so the camel-case member name businessConsultingPeriod is this
				/// field's schema name, unlike the snake_case names used elsewhere.
				/// </summary>
				[global::ProtoBuf.ProtoMemberAttribute(2)]
				public eldetec.cpm.api.proto3.frameDe.CalendarYear.RecurringBusinessConsultingSettings.BusinessConsultingPeriodEntry.BusinessConsultingPeriod businessConsultingPeriod { get; set; }

				[global::ProtoBuf.ProtoContractAttribute()]
				public enum BusinessConsultingPeriod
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

			}

			/// <summary>
			/// Never null. Each entry read from the wire is appended in order.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"business_consulting_period_list")]
			public global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.RecurringBusinessConsultingSettings.BusinessConsultingPeriodEntry> BusinessConsultingPeriodLists { get; } = new global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.RecurringBusinessConsultingSettings.BusinessConsultingPeriodEntry>();
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class AVatSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoContractAttribute()]
			public partial class AVatPeriodEntry : global::ProtoBuf.IExtensible
			{
				private global::ProtoBuf.IExtension __pbn__extensionData;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

				/// <summary>
				/// Offers no Yearly value, unlike the neighbouring period enums.
				/// </summary>
				[global::ProtoBuf.ProtoContractAttribute()]
				public enum AVatPeriod
				{

					[global::ProtoBuf.ProtoEnumAttribute(Name = @"NOT_SET")]
					NotSet = 0,

					[global::ProtoBuf.ProtoEnumAttribute(Name = @"MONTHLY")]
					Monthly = 1,

					[global::ProtoBuf.ProtoEnumAttribute(Name = @"QUARTERLY")]
					Quarterly = 2
				}

				[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"from")]
				public eldetec.cpm.api.proto3.LocalDate From { get; set; }

				[global::ProtoBuf.ProtoMemberAttribute(2)]
				public eldetec.cpm.api.proto3.frameDe.CalendarYear.AVatSettings.AVatPeriodEntry.AVatPeriod a_vat_period { get; set; }
			}

			/// <summary>
			/// Never null. Each entry read from the wire is appended in order.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"a_vat_period_list")]
			public global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.AVatSettings.AVatPeriodEntry> AVatPeriodLists { get; } = new global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.AVatSettings.AVatPeriodEntry>();

			/// <summary>
			/// A flag for the whole settings object, independent of any dated entry. It reads as
			/// false when absent.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"permanent_a_vat_extension")]
			public bool PermanentAVatExtension { get; set; }
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class IcpSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[global::ProtoBuf.ProtoContractAttribute()]
			public partial class IcpPeriodEntry : global::ProtoBuf.IExtensible
			{
				private global::ProtoBuf.IExtension __pbn__extensionData;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

				[global::ProtoBuf.ProtoContractAttribute()]
				public enum IcpPeriod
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
				public eldetec.cpm.api.proto3.frameDe.CalendarYear.IcpSettings.IcpPeriodEntry.IcpPeriod icp_period { get; set; }
			}

			/// <summary>
			/// The schema name icp_period is singular although the member is a list. The Name
			/// string, not the property name, is what the schema uses.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"icp_period")]
			public global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.IcpSettings.IcpPeriodEntry> IcpPeriods { get; } = new global::System.Collections.Generic.List<eldetec.cpm.api.proto3.frameDe.CalendarYear.IcpSettings.IcpPeriodEntry>();
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class CompanyTaxSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			/// <summary>
			/// A single date rather than a dated list, written as field 1 of this message whenever
			/// it is set.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"individual_extension_ste")]
			public eldetec.cpm.api.proto3.LocalDate IndividualExtensionSte { get; set; }
		}

		[global::ProtoBuf.ProtoContractAttribute()]
		public partial class PrivateIncomeTaxSettings : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension __pbn__extensionData;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			/// <summary>
			/// A single date written as field 1, in the same shape as CompanyTaxSettings.
			/// </summary>
			[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"individual_extension_este")]
			public eldetec.cpm.api.proto3.LocalDate IndividualExtensionEste { get; set; }
		}

		/// <summary>
		/// Fields 4 to 11 carry the settings objects. Each is null until it is assigned or read
		/// from input, so callers must check for null before using it. These numbers must stay
		/// fixed for stored or transmitted data to decode.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear.PayrollTaxSettings payroll_tax_settings { get; set; }

		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear.SocialInsuranceSettings social_insurance_settings { get; set; }

		[global::ProtoBuf.ProtoMemberAttribute(6)]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear.RecurringTaxConsultingSettings recurring_tax_consulting_settings { get; set; }

		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear.RecurringBusinessConsultingSettings recurring_business_consulting_settings { get; set; }

		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear.AVatSettings a_vat_settings { get; set; }

		/// <summary>
		/// Has no Name, so the camel-case spelling icpSettings is its schema name.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9)]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear.IcpSettings icpSettings { get; set; }

		[global::ProtoBuf.ProtoMemberAttribute(10)]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear.CompanyTaxSettings company_tax_settings { get; set; }

		[global::ProtoBuf.ProtoMemberAttribute(11)]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear.PrivateIncomeTaxSettings private_income_tax_settings { get; set; }
		/// <summary>
		/// Unknown-field store for the top-level message, filled lazily through the explicit
		/// IExtensible method below.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
