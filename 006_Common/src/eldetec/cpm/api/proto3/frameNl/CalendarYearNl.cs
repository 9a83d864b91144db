#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace eldetec.cpm.api.proto3.frameNl
{

    /// <summary>
    /// Only the ProtoMember properties below are encoded, each under its field number starting at
    /// 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CalendarYearNl : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stores wire fields whose numbers are not declared in this class; it stays null when
        /// there is nothing to keep.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// protobuf-net reaches the extension slot through this member and creates it only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// A settings object that is null is not written, and a missing field leaves the property
        /// null after reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public PayrollPeriodSettings payroll_period_settings { get; set; }

        [global::ProtoBuf.ProtoMember(5)]
        public PayrollTaxPeriodSettings payroll_tax_period_settings { get; set; }

        [global::ProtoBuf.ProtoMember(6)]
        public TurnoverTaxPeriodSettings turnover_tax_period_settings { get; set; }

        /// <summary>
        /// Field 7 uses the same monthly, quarterly and yearly numbering as the turnover tax
        /// settings.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7)]
        public IcpPeriodSettings icp_period_settings { get; set; }

        [global::ProtoBuf.ProtoMember(8)]
        public OssPeriodSettings oss_period_settings { get; set; }

        /// <summary>
        /// This enum has no NotSet member, and Standard is 0. Because protobuf-net skips zero
        /// values, an unset field and an explicit Standard both read back as Standard.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        public IncomeTaxDeadlineType income_tax_deadline_type { get; set; }

        [global::ProtoBuf.ProtoContract()]
        public class PayrollPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Payroll settings hold one entry under field 1 next to two plain scalar fields.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)]
            public PayrollPeriodEntry payroll_period_entry { get; set; }

            /// <summary>
            /// A false value is the default and is not written, so a missing field and an explicit
            /// false are indistinguishable after reading.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"use_payment_day")]
            public bool UsePaymentDay { get; set; }

            /// <summary>
            /// Encoded as a varint, and 0 is omitted. No range is enforced, so 31 and 40 are both
            /// stored as given, and a negative number takes ten bytes on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name = @"salary_payday")]
            public int SalaryPayday { get; set; }

            [global::ProtoBuf.ProtoContract()]
            public class PayrollPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                /// <summary>
                /// The entry's LocalDate is field 1 under the schema name "from"; a null date is
                /// left out.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                [global::ProtoBuf.ProtoMember(2)]
                public PayrollPeriod payroll_period { get; set; }

                /// <summary>
                /// FourWeekly is 2 here but 1 in the payroll tax enum, so a numeric cast turns
                /// PayrollPeriod.FourWeekly (2) into PayrollTaxPeriod.Monthly (2).
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum PayrollPeriod
                {
                    [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                    NotSet = 0,
                    /// <summary>
                    /// Weekly (1) appears only in this calendar-year enum.
                    /// </summary>
                    [global::ProtoBuf.ProtoEnum(Name = @"WEEKLY")]
                    Weekly = 1,
                    [global::ProtoBuf.ProtoEnum(Name = @"FOUR_WEEKLY")]
                    FourWeekly = 2,
                    /// <summary>
                    /// Monthly is the highest value here at 3, after FourWeekly.
                    /// </summary>
                    [global::ProtoBuf.ProtoEnum(Name = @"MONTHLY")]
                    Monthly = 3
                }

            }

        }

        [global::ProtoBuf.ProtoContract()]
        public class PayrollTaxPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// The payroll tax entry is a single optional object and is null when field 1 is
            /// absent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)]
            public PayrollTaxPeriodEntry payroll_tax_period_entry { get; set; }

            [global::ProtoBuf.ProtoContract()]
            public class PayrollTaxPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                [global::ProtoBuf.ProtoMember(2)]
                public PayrollTaxPeriod payroll_tax_period { get; set; }

                /// <summary>
                /// Has just two named periods, FourWeekly (1) and Monthly (2), besides NotSet.
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum PayrollTaxPeriod
                {
                    /// <summary>
                    /// NotSet at 0 is not written, so an entry without a period reads back as
                    /// NotSet.
                    /// </summary>
                    [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                    NotSet = 0,
                    [global::ProtoBuf.ProtoEnum(Name = @"FOUR_WEEKLY")]
                    FourWeekly = 1,
                    [global::ProtoBuf.ProtoEnum(Name = @"MONTHLY")]
                    Monthly = 2
                }

            }

        }

        [global::ProtoBuf.ProtoContract()]
        public class TurnoverTaxPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// The turnover tax entry is again a single object under field 1, not a list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)]
            public TurnoverTaxPeriodEntry turnover_tax_period_entry { get; set; }

            [global::ProtoBuf.ProtoContract()]
            public class TurnoverTaxPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                [global::ProtoBuf.ProtoMember(2)]
                public TurnoverTaxPeriod turnover_tax_period { get; set; }

                /// <summary>
                /// Uses Monthly 1, Quarterly 2 and Yearly 3, the same numbers as the ICP enum, so
                /// casting between these two keeps each value.
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum TurnoverTaxPeriod
                {
                    [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                    NotSet = 0,
                    [global::ProtoBuf.ProtoEnum(Name = @"MONTHLY")]
                    Monthly = 1,
                    [global::ProtoBuf.ProtoEnum(Name = @"QUARTERLY")]
                    Quarterly = 2,
                    /// <summary>
                    /// Yearly (3) is shared with the ICP enum; the payroll enums have no yearly
                    /// value.
                    /// </summary>
                    [global::ProtoBuf.ProtoEnum(Name = @"YEARLY")]
                    Yearly = 3
                }

            }

        }

        [global::ProtoBuf.ProtoContract()]
        public class IcpPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// The ICP settings follow the same single-entry shape as the other calendar-year
            /// settings.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)]
            public IcpPeriodEntry icp_period_entry { get; set; }

            [global::ProtoBuf.ProtoContract()]
            public class IcpPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                [global::ProtoBuf.ProtoMember(2)]
                public IcpPeriod icp_period { get; set; }

                /// <summary>
                /// The numbering matches TurnoverTaxPeriod one to one.
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum IcpPeriod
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
        public class OssPeriodSettings : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// The OSS settings carry one entry that pairs a date with the OSS period.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)]
            public OssPeriodEntry oss_period_entry { get; set; }

            [global::ProtoBuf.ProtoContract()]
            public class OssPeriodEntry : global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

                [global::ProtoBuf.ProtoMember(1, Name = @"from")]
                public LocalDate From { get; set; }

                [global::ProtoBuf.ProtoMember(2)]
                public OssPeriod oss_period { get; set; }

                /// <summary>
                /// Only Quarterly can be named here. A monthly or yearly value taken from another
                /// enum by number, 1 or 3, would become Quarterly or an unnamed number.
                /// </summary>
                [global::ProtoBuf.ProtoContract()]
                public enum OssPeriod
                {
                    /// <summary>
                    /// NotSet (0) is the value left when no period was sent.
                    /// </summary>
                    [global::ProtoBuf.ProtoEnum(Name = @"NOT_SET")]
                    NotSet = 0,
                    [global::ProtoBuf.ProtoEnum(Name = @"QUARTERLY")]
                    Quarterly = 1
                }

            }

        }

        /// <summary>
        /// Unlike the nested period enums, this one lives directly on CalendarYearNl and is used by
        /// field 9.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum IncomeTaxDeadlineType
        {
            /// <summary>
            /// Standard is the zero value, so it is the value read back whenever field 9 is
            /// missing.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"STANDARD")]
            Standard = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"DEFERMENT")]
            Deferment = 1,
            /// <summary>
            /// IndividualDeferment (2) is the highest value defined.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"INDIVIDUAL_DEFERMENT")]
            IndividualDeferment = 2
        }

    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
