/*
 * Defines protobuf-net contracts for a set of business-year period and deadline settings that are
 * read from and written to the protobuf wire format. BusinessYearNl is the root. Fields 4 to 7
 * each point at a nested settings object that holds one entry, or a list of entries for
 * bookkeeping, and each entry pairs a LocalDate with a period enum. Fields 8 and 9 are enums
 * defined inside otherwise empty nested classes. Each class keeps wire fields it does not declare
 * in its own extension slot, so a read-then-write round trip passes them on.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace eldetec.cpm.api.proto3.frameNl
{

    /// <summary>
    /// ProtoContract lets protobuf-net serialize the class; only members marked ProtoMember are
    /// encoded, and they are identified by field number.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class BusinessYearNl : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds data read from the wire whose field numbers match no ProtoMember here. It stays
        /// null until protobuf-net has such data to store.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// protobuf-net calls this explicit IExtensible member. With createIfMissing false it may
        /// return null; with true it allocates the store in the field passed by ref.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Field numbers, not property names, identify data on the wire. Renaming the property
        /// keeps compatibility, but changing 4 makes existing payloads land in the extension data.
        /// A null value is simply not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public BookkeepingPeriodSettings bookkeeping_period_settings { get; set; }

        /// <summary>
        /// When field 5 is absent from the input, the property stays null, so code that reads it
        /// must check for null before dereferencing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public CreditManagementPeriodSettings credit_management_period_settings { get; set; }

        [global::ProtoBuf.ProtoMember(6)]
        public PlanningPeriodSettings planning_period_settings { get; set; }

        /// <summary>
        /// Field 7 is the last of the four nested settings objects. Its entry enum allows only
        /// monthly and quarterly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7)]
        public ReportingPeriodSettings reporting_period_settings { get; set; }

        /// <summary>
        /// The Name argument only sets the name used in schema output; the binary encoding uses
        /// number 8. The enum type is declared inside AnnualAccountSettings, which has no fields of
        /// its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"annual_account_submission_deadline")]
        public AnnualAccountSettings.AnnualAccountSubmissionDeadline AnnualAccountSubmissionDeadline { get; set; }

        /// <summary>
        /// protobuf-net treats an enum left at NotSet (0) as the default and does not write it, so
        /// reading the message back gives NotSet again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"corporate_income_tax_submission_deadline")]
        public CorporateIncomeTaxSettings.CorporateIncomeTaxSubmissionDeadline CorporateIncomeTaxSubmissionDeadline { get; set; }

        [global::ProtoBuf.ProtoContract()]
        public class BookkeepingPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Bookkeeping is the only settings type here that holds a list. The getter-only list
            /// is created together with the object, so it is never null, and deserialization
            /// appends to it. Two entries on the wire, for example one monthly and one quarterly,
            /// produce a list of two in wire order.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"bookkeeping_period_entry")]
            public global::System.Collections.Generic.List<BookkeepingPeriodEntry> BookkeepingPeriodEntries { get; } = new global::System.Collections.Generic.List<BookkeepingPeriodEntry>();

            [global::ProtoBuf.ProtoContract()]
            public class BookkeepingPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                /// <summary>
                /// Field 1 of each entry holds the LocalDate under the schema name "from"; a null
                /// date is left out of the output.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                /// <summary>
                /// The period is stored as its enum number, so Monthly is written as 2.
                /// </summary>
                [global::ProtoBuf.ProtoMember(2)]
                public BookkeepingPeriod bookkeeping_period { get; set; }

                /// <summary>
                /// The enum numbers are part of the contract. Monthly is 2 here but 1 in the credit
                /// management enum, so a numeric cast from this enum turns Monthly (2) into
                /// CreditManagementPeriod.Quarterly (2).
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum BookkeepingPeriod
                {
                    /// <summary>
                    /// NotSet at 0 is the proto3 default, so an entry that carries no period on the
                    /// wire reads back as NotSet.
                    /// </summary>
                    [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                    NotSet = 0,
                    /// <summary>
                    /// Weekly (1) appears only in this enum among the four business-year period
                    /// enums.
                    /// </summary>
                    [global::ProtoBuf.ProtoEnum(Name = @"WEEKLY")]
                    Weekly = 1,
                    [global::ProtoBuf.ProtoEnum(Name = @"MONTHLY")]
                    Monthly = 2,
                    [global::ProtoBuf.ProtoEnum(Name = @"QUARTERLY")]
                    Quarterly = 3,
                    /// <summary>
                    /// Yearly is 4 here but 3 in the planning enum, so the two values do not line
                    /// up by number.
                    /// </summary>
                    [global::ProtoBuf.ProtoEnum(Name = @"YEARLY")]
                    Yearly = 4
                }

            }

        }

        [global::ProtoBuf.ProtoContract()]
        public class CreditManagementPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Credit management carries a single entry object, not a list like bookkeeping.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)]
            public CreditManagementPeriodEntry credit_management_period_entry { get; set; }

            [global::ProtoBuf.ProtoContract()]
            public class CreditManagementPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                [global::ProtoBuf.ProtoMember(2)]
                public CreditManagementPeriod credit_management_period { get; set; }

                /// <summary>
                /// Only NotSet (0), Monthly (1) and Quarterly (2) are named, the same numbering as
                /// the reporting enum.
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum CreditManagementPeriod
                {
                    [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                    NotSet = 0,
                    [global::ProtoBuf.ProtoEnum(Name = @"MONTHLY")]
                    Monthly = 1,
                    [global::ProtoBuf.ProtoEnum(Name = @"QUARTERLY")]
                    Quarterly = 2
                }

            }

        }

        [global::ProtoBuf.ProtoContract()]
        public class PlanningPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Planning also holds just one entry, which stays null when field 1 is missing.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)]
            public PlanningPeriodEntry planning_period_entry { get; set; }

            [global::ProtoBuf.ProtoContract()]
            public class PlanningPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                [global::ProtoBuf.ProtoMember(2)]
                public PlanningPeriod planning_period { get; set; }

                /// <summary>
                /// Planning is the only enum here besides bookkeeping that names a yearly value,
                /// numbered 3 rather than 4.
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum PlanningPeriod
                {
                    [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                    NotSet = 0,
                    [global::ProtoBuf.ProtoEnum(Name = @"MONTHLY")]
                    Monthly = 1,
                    [global::ProtoBuf.ProtoEnum(Name = @"QUARTERLY")]
                    Quarterly = 2,
                    [global::ProtoBuf.ProtoEnum(Name = @"YEARLY")]
                    Yearly = 3
                }

            }

        }

        [global::ProtoBuf.ProtoContract()]
        public class ReportingPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// The reporting entry is again a single optional object under field 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)]
            public ReportingPeriodEntry reporting_period_entry { get; set; }

            [global::ProtoBuf.ProtoContract()]
            public class ReportingPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                [global::ProtoBuf.ProtoMember(2)]
                public ReportingPeriod reporting_period { get; set; }

                /// <summary>
                /// The numbers match CreditManagementPeriod exactly, so casting between these two
                /// enums keeps Monthly and Quarterly.
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum ReportingPeriod
                {
                    [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                    NotSet = 0,
                    [global::ProtoBuf.ProtoEnum(Name = @"MONTHLY")]
                    Monthly = 1,
                    [global::ProtoBuf.ProtoEnum(Name = @"QUARTERLY")]
                    Quarterly = 2
                }

            }

        }

        /// <summary>
        /// This class has no ProtoMember of its own. It exists to hold the enum used by field 8 of
        /// BusinessYearNl, so if it were serialized it would carry only extension data.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class AnnualAccountSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [global::ProtoBuf.ProtoContract()]
            public enum AnnualAccountSubmissionDeadline
            {
                /// <summary>
                /// NotSet (0) is the value that is not written, so an unset deadline and one left
                /// at the default cannot be told apart.
                /// </summary>
                [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                NotSet = 0,
                [global::ProtoBuf.ProtoEnum(Name = @"STANDARD")]
                Standard = 1,
                /// <summary>
                /// Deferment is 2 in both deadline enums, so the two agree up to this value.
                /// </summary>
                [global::ProtoBuf.ProtoEnum(Name = @"DEFERMENT")]
                Deferment = 2
            }

        }

        /// <summary>
        /// Holds only the enum used by field 9 of BusinessYearNl and has no fields of its own.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class CorporateIncomeTaxSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [global::ProtoBuf.ProtoContract()]
            public enum CorporateIncomeTaxSubmissionDeadline
            {
                [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                NotSet = 0,
                [global::ProtoBuf.ProtoEnum(Name = @"STANDARD")]
                Standard = 1,
                [global::ProtoBuf.ProtoEnum(Name = @"DEFERMENT")]
                Deferment = 2,
                /// <summary>
                /// Only this deadline enum names a fourth value. The annual account enum stops at
                /// 2, so a cast of 3 into it matches none of its named members.
                /// </summary>
                [global::ProtoBuf.ProtoEnum(Name = @"AUTHORIZED_REPRESENTATIVE_ARRANGEMENT")]
                AuthorizedRepresentativeArrangement = 3
            }

        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
