/*
 * Protobuf-net enums for the CPM proto3 contract. Each ProtoEnum Name gives the member's name in
 * the proto schema. The numeric values are what goes on the wire, so they must stay unchanged.
 */
using ProtoBuf;

namespace eldetec.cpm.api.proto3
{
#pragma warning disable 1591

    #region Enumerations

    [ProtoContract()]
    public enum ContactType
    {
        [ProtoEnum(Name = @"legal_entity")]
        LegalEntity = 0,
        [ProtoEnum(Name = @"person")]
        Person = 1,
        [ProtoEnum(Name = @"person_legal_entity")]
        PersonLegalEntity = 2
    }

    /// <summary>
    /// Its proto schema name is Delivery_date_option, which differs from the C# type name.
    /// </summary>
    [ProtoContract(Name=@"Delivery_date_option")]
    public enum Deliverydateoption
    {
        [ProtoEnum(Name = @"delivery_date_modify")]
        DeliveryDateModify = 0,
        [ProtoEnum(Name = @"delivery_date_revert_to_original")]
        DeliveryDateRevertToOriginal = 1
    }

    /// <summary>
    /// FullSyncAction sends Dorrinex for UnternehmenOnline and Akte for every other source.
    /// </summary>
    [ProtoContract()]
    public enum CompanionApp
    {
        [ProtoEnum(Name = @"akte")]
        Akte = 0,

        [ProtoEnum(Name = @"dorrinex")]
        Dorrinex = 1,

        [ProtoEnum(Name = @"alure")]
        Alure = 2
    }

    #endregion
}
