/*
 * Declares the protobuf-net enums shared across the API contracts: contact or employee usage,
 * gender, tenant, billing periodicity and free-field data type. The integer value of each member
 * is what goes on the wire, and its ProtoEnum name is the lower-case spelling used in the schema.
 * Every enum starts at zero, which proto3 treats as the default, so an unset field reads as its
 * first member.
 */
#pragma warning disable CS0109 // Member does not hide an inherited member; new keyword is not required
namespace eldetec.cpm.api.proto3
{
    [global::ProtoBuf.ProtoContract()]
    public enum Usage
    {
        [global::ProtoBuf.ProtoEnum(Name = @"contact")]
        Contact = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"employee")]
        Employee = 1
    }

    [global::ProtoBuf.ProtoContract()]
    public enum Gender
    {
        [global::ProtoBuf.ProtoEnum(Name = @"male")]
        Male = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"female")]
        Female = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"other")]
        Other = 2
    }

    [global::ProtoBuf.ProtoContract()]
    public enum TenantType
    {
        /// <summary>
        /// Messages carry only these integers, so renumbering or reordering members would make
        /// existing payloads decode as a different tenant.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"cpm_de")]
        CpmDe = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"cpm_nl")]
        CpmNl = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"cpm_dk")]
        CpmDk = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"cpm_ocde")]
        CpmOcde = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"cpm_se")]
        CpmSe = 4
    }

    [global::ProtoBuf.ProtoContract()]
    public enum Periodicity
    {
        [global::ProtoBuf.ProtoEnum(Name = @"monthly")]
        Monthly = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"quarterly")]
        Quarterly = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"yearly")]
        Yearly = 2
    }

    [global::ProtoBuf.ProtoContract()]
    public enum FreeFieldType
    {
        /// <summary>
        /// The member's value alone tells a reader how to read the field's content, so values must
        /// stay stable.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"string")]
        String = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"integer")]
        Integer = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"local_date")]
        LocalDate = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"number")]
        Number = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"currency")]
        Currency = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"bool")]
        Bool = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"selection")]
        Selection = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"group")]
        Group = 7
    }
}
