/*
 * Collects fixed identifiers as GUID-formatted strings, grouped into small classes by what they
 * tag: address kinds for staff and for the office, relationship groups and two relationship types,
 * legal forms, and processing checkpoints. The classes hold nothing but constants, so there is no
 * state, no initialisation order and nothing to call; other code only reads the values. Every
 * value is a string, not a Guid, so a caller that needs a Guid has to parse it. Ordinary string
 * equality against these values is exact and case-sensitive. Only CheckpointIds is public; the
 * other classes carry no modifier and so are internal to this assembly.
 */
namespace Common.Business.Global.CPM2.Messages
{
    /// <summary>
    /// Three distinct tag ids for staff addresses. Code that picks an address by tag therefore sees
    /// private, alternative private and business addresses as three separate kinds.
    /// </summary>
    class AdresseMitarbeiterTags
    {
        /// <summary>
        /// PRIVAT and PRIVAT_ALTERNATIV carry different ids, so a lookup meant to find any private
        /// address has to test for both values.
        /// </summary>
        internal const string PRIVAT = "62f99104-6094-43c1-9905-9fc34325aae8";
        internal const string PRIVAT_ALTERNATIV = "92fdbbc4-0525-4b2e-8595-63230a5dea1b";
        internal const string GESCHAEFT = "57430323-4763-48dd-a665-5aa76fae1870";
    }

    /// <summary>
    /// Two tag ids for the office's own addresses, kept in a class of their own; they share no
    /// value with the staff tags above.
    /// </summary>
    class AdresseKanzleiTags
    {
        internal const string HAUPTSTANDORT = "516d5c2c-5adb-402d-80e9-e35b298f7f50";
        internal const string NIEDERLASSUNG = "8ec9664c-f115-4ce2-9b2f-a0168f6e0d38";
    }

    /// <summary>
    /// Nine group ids for relationship types. Nothing in this code maps an id from
    /// RelationshipTypeIds to one of these groups; the two classes only sit side by side.
    /// </summary>
    class RelationshipTypeGroups
    {
        internal const string FAMILIE = "982346a1-108b-472b-af62-2920d672ac4e";
        internal const string FREUNDE = "f07c4856-0387-4d3f-be33-3f354e84f964";
        internal const string MITARBEITER = "b0deb179-a36e-4428-a24d-563608a7ef6c";
        internal const string INHABER_TEILHABER = "80086af7-de87-4ac8-a17b-5712b15080e4";
        internal const string MANAGEMENT = "ba078465-0d14-4f33-81d7-904a7b102c52";
        internal const string BEVOLLMAECHTIGTE = "50f74f11-67eb-4afb-bf0c-57f313b57470";
        internal const string HOLDING = "735bd018-b657-4bc8-b90e-2549525466d1";
        internal const string RECHTSBERATER = "f48a21a2-78a7-41b9-9ffa-39a4baaf87f2";
        internal const string GESCHAEFTSPARTNER = "6ea98a86-11e6-4f9b-86ba-31c36a4c73a1";
    }

    /// <summary>
    /// Only two individual relationship type ids are defined here; any other type has no constant
    /// and has to be handled by its raw value.
    /// </summary>
    class RelationshipTypeIds
    {
        internal const string EHEGATTE = "2943f585-e126-45f0-bce9-48c746e0cbe6";
        internal const string KIND = "9ad363bf-2417-4121-bc69-467213f78b8a";
    }

    /// <summary>
    /// Sixty-seven legal-form tag ids. The list runs mostly, but not strictly, in alphabetical
    /// order of name, so search the whole class before adding an entry to avoid a second constant
    /// for the same form.
    /// </summary>
    class RechtsformenTags
    {
        /// <summary>
        /// The four AKTIENGESELLSCHAFT constants each carry their own id. A check against the plain
        /// form matches only AKTIENGESELLSCHAFT, not its CO_ variants.
        /// </summary>
        internal const string AKTIENGESELLSCHAFT = "211dd37d-38fd-4bfe-b877-9e76455b1090";
        internal const string AKTIENGESELLSCHAFT_CO_KGAA = "b20afc16-4e88-4af2-b1c5-eb380a8dad3b";
        internal const string AKTIENGESELLSCHAFT_CO_KOMMANDITGESELLSCHAFT = "4c60cd10-a6e1-4ac5-b8f6-52075174d47a";
        internal const string AKTIENGESELLSCHAFT_CO_OHG = "4d784e26-2b1f-447b-9268-c2f2dd5f6871";
        internal const string ANGEHOERIGE_DER_FREIEN_BERUFE = "4d2c3fc2-f0ac-4da6-b794-ab696f1a7fe9";
        internal const string ANSTALT_DES_OEFFENTLICHEN_RECHTS = "e28404e3-d188-43b6-bc9d-d3d14ae73976";
        internal const string ATYPISCH_STILLE_GESELLSCHAFT = "0d15e59b-5935-4273-b1cd-74c9f6889d8b";
        internal const string BETRIEBSSTAETTE_EINES_AUSLAENDISCHEN_VERSICHERUNGSUNTERNEHMENS = "3aea9bbd-f727-4475-96d2-dd2d6b57a0e6";
        internal const string EINGETRAGENE_GENOSSENSCHAFT = "ddb36457-9f6e-4ca1-b3ad-0d1230185f34";
        internal const string EINGETRAGENER_VEREIN = "4e5dec34-ebbc-4924-9795-3cd7b95f67a2";
        internal const string EINZELKAUFFRAU = "7b10442d-e4f3-482d-9d5a-2ca0866e159c";
        internal const string EINZELKAUFMANN = "f80c4022-5106-4a0e-9f26-230edfebb9fd";
        internal const string EINZELUNTERNEHMEN = "5d39bb92-cfe9-4b57-b259-d72c9f1379ab";
        internal const string EUROPAEISCHE_WIRTSCHAFTLICHE_INTERESSENVEREINIGUNG = "63d323e3-1040-4b02-8510-6196742bf113";
        /// <summary>
        /// Some names here write an umlaut as a letter such as Ü while others spell it as two
        /// letters such as UE, so a search for a constant should try both forms.
        /// </summary>
        internal const string FREIBERUFLER_EINNAHMEÜBERSCHUSSRECHNER = "1eaae3cb-53e5-4327-878d-9b8a3bb66bba";
        internal const string GEBIETSKOERPERSCHAFT = "9aeab369-6f9e-4a1d-be47-56ba1a3c6da3";
        internal const string GEMEINNÜTZIGE_AKTIENGESELLSCHAFT = "5dd465ed-8d34-45d8-8ab1-414e6c031901";
        internal const string GEMEINNÜTZIGE_GESELLSCHAFT_MIT_BESCHRAENKTER_HAFTUNG = "a1bb8ea0-4db0-44b5-a4ca-7b8c5f807030";
        internal const string GESELLSCHAFT_BÜRGERLICHEN_RECHTS = "515ba031-1eaf-4647-b744-a5c91484804c";
        internal const string GESELLSCHAFT_MIT_BESCHRAENKTER_HAFTUNG = "7c33b444-c4c9-44a0-8e86-6a8a6d462c24";
        internal const string GEWERBETREIBENDER_EINNAHMEUEBERSCHUSSRECHNER = "f92c786e-fb83-4600-a8ce-67b0ed02824b";
        internal const string GMBH_CO_KGAA = "15d819d0-3a5b-4673-9852-39ca5da4cf61";
        internal const string GMBH_CO_KOMMANDITGESELLSCHAFT = "54db8965-cd7f-48d3-81db-da6f6be5b0ed";
        internal const string GMBH_CO_OHG = "f057b365-bf77-45e4-86a7-d9a31af6e637";
        internal const string HANDELSRECHTLICH_ANDERE_JURISTISCHE_PERSON = "b898de87-c21b-4411-b502-b9e64fc6e75e";
        internal const string HAUSGEWERBETREIBENDE_ODER_GLEICHGESTELLTE_PERSON_NACH_DEM_HEIMARBEITSGESETZ = "d40eef26-6346-4a95-b55e-42e170f5a072";
        internal const string KOMMANDITGESELLSCHAFT = "fa1a8cf0-a60c-44d6-b2c9-7db391876e97";
        internal const string KOMMANDITGESELLSCHAFT_AUF_AKTIEN = "b230dc56-1333-456e-9e74-0edbedc07a2c";
        internal const string KOMPLEMENTAER_GMBH = "c41e0799-8d75-4434-81cb-625040ea4347";
        internal const string KOERPERSCHAFT_DES_OEFFENTLICHEN_RECHTS = "6ff0f42c-ec63-4521-9bde-e934c5047aaa";
        internal const string LAND_ODER_FORSTWIRT_ALS_EINZELUNTERNEHMER = "58488fc8-9833-4aef-9cfd-612a2ffd91b0";
        internal const string LIMITED = "64865aee-6dcf-442d-9690-f798e6231491";
        internal const string MITUNTERNEHMER = "d0999c3c-e738-4d2d-95c9-bb195e00950f";
        internal const string NICHTRECHTSFAEHIGER_VEREIN_ANSTALT_STIFTUNG_ODER_ANDERES_ZWECKVERMOEGEN = "071dc531-6504-456b-b4b3-3018e9843172";
        internal const string OFFENE_HANDELSGESELLSCHAFT = "6d14c63a-1dda-43cc-9c0a-59a1b3fe6b74";
        internal const string OEFFENTL_RECHTL_RELIGIONSGESELLSCHAFT = "42958ed9-e307-4c6b-855b-bbb799526528";
        internal const string OEFFENTL_RECHTL_VERSORGUNGS_VERKEHRS_ODER_HAFENBETRIEB = "850cbbe5-e106-4e24-ab2b-383dd7fdac77";
        internal const string OEFFENTLICHE_ODER_UNTER_STAATSAUFSICHT_STEHENDE_SPARKASSE = "31aced5e-97de-40db-8ef9-c06070443f64";
        internal const string OEFFENTLICH_RECHTLICHES_VERSICHERUNGSUNTERNEHMEN = "45f97b85-e3a4-4917-a639-e78d839713c9";
        internal const string PARTNER = "3bde3788-ac83-4b3b-8ccf-aad9fb1beb8d";
        internal const string PARTNERSCHAFTSGESELLSCHAFT = "4806ac0d-3d64-4803-a994-d81b308d7435";
        internal const string PARTNERSCHAFTSGESELLSCHAFT_MIT_BESCHRAENKTER_BERUFSHAFTUNG_PARTGMBB = "28f41cbd-7562-40d4-bfa8-1f0a8fcdfb9e";
        internal const string PERSON_MIT_BETEILIGUNGEN_AN_GEWERBL_PERSONENGESELLSCHAFTEN = "86af9db1-fdc6-43ff-9e58-d858761d754e";
        internal const string REALGEMEINDE = "dff7b7ab-aa6e-4af7-9fdd-37937ee6645e";
        /// <summary>
        /// The four RECHTSFORM_AUSLAENDISCHEN_RECHTS_ constants differ only by suffix and each has
        /// its own id, so they cannot be matched as one value.
        /// </summary>
        internal const string RECHTSFORM_AUSLAENDISCHEN_RECHTS_GENR = "6b7af1a9-17e1-4a96-9656-3ca1c4b9cbaf";
        internal const string RECHTSFORM_AUSLAENDISCHEN_RECHTS_HRA = "d484a882-1208-45ce-885e-5357f729e381";
        internal const string RECHTSFORM_AUSLAENDISCHEN_RECHTS_HRB = "d50f42a7-13bc-4bdd-938f-ae44f4880393";
        internal const string RECHTSFORM_AUSLAENDISCHEN_RECHTS_PR = "f81de391-ef6a-4227-a743-69681bf27bec";
        internal const string REIT_AG_SE = "8ce07f8c-491c-4da6-b8cd-a142a1f36e36";
        internal const string SEERECHTLICHE_GESELLSCHAFT_PARTENREEDEREI = "e6195202-5e0e-4066-969b-889046c9152f";
        internal const string SOCIETAS_COOPERATIVA_EUROPAEA = "cb2a29b6-a9ea-4f5c-b11c-598dc9ac5a46";
        internal const string SOCIETAS_EUROPAEA = "9d3e5b8d-c1d4-4a12-bcc1-9c037c65de54";
        internal const string SOCIETAS_EUROPAEA_CO_KGAA = "0c09a3b2-5b8b-4aec-b0a5-eb6b58d3abea";
        /// <summary>
        /// The three SONSTIGE_AUSLAENDISCHE_RECHTSFORM_TYP_ constants are likewise separate ids
        /// despite the shared prefix.
        /// </summary>
        internal const string SONSTIGE_AUSLAENDISCHE_RECHTSFORM_TYP_EINZELUNTERNEHMEN = "4c6d5dc0-56bf-4267-8057-9f85c46e259d";
        internal const string SONSTIGE_AUSLAENDISCHE_RECHTSFORM_TYP_KOERPERSCHAFT = "e3e53393-1bcd-4128-b79b-a0ccfe14ddb9";
        internal const string SONSTIGE_AUSLAENDISCHE_RECHTSFORM_TYP_MITUNTERNEHMERSCHAFT = "113eb750-ba12-4f5d-a034-6b37537f4f0d";
        internal const string SONSTIGE_JURISTISCHE_PERSON_DES_PRIVATEN_RECHTS = "a3efce2d-128a-4021-bbd7-0495b9a34c53";
        internal const string SONSTIGE_KREDITANSTALT_DES_OEFFENTLICHEN_RECHTS = "950ccb31-4c9b-45ed-bb22-21129ef9d9f3";
        internal const string SONSTIGE_NATÜRLICHE_PERSON = "9abae7d6-9d9c-471b-8a0b-2657ac7e4cd9";
        internal const string SONSTIGE_PERSONENGESELLSCHAFT_Z_B_GRUNDSTÜCKSGEMEINSCHAFT = "54bfffb5-ee8c-450c-9fb6-3c7a306e3864";
        internal const string SONSTIGE_RECHTSFORM = "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3";
        internal const string SONSTIGE_SELBSTAENDIG_TAETIGE_PERSON = "759ac346-e1b3-4a5f-b87a-98f352a16d90";
        internal const string SONSTIGE_EINZELGEWERBETREIBENDE_AUSSER_HAUSGEWERBETREIBENDE_ODER_GLEICHGESTELLTE_PERSON_NACH_DEM_HEIMARBEITSGESETZ = "d07eb688-15cc-414c-af62-a93a76f1b905";
        internal const string STAATSBANK = "0819e5a7-259f-46ae-9fdd-c76de31c241b";
        internal const string STIFTUNG_BUERGERLICHEN_RECHTS = "8bf196cb-7f3e-4659-8f31-5cab466775cf";
        internal const string UNTERNEHMERGESELLSCHAFT_HAFTUNGSBESCHRAENKT = "2051c67b-d066-4481-9c27-d97ef3a7ee24";
        internal const string VERSICHERUNGSVEREIN_AUF_GEGENSEITIGKEIT = "de7682b6-bc99-42c7-baa8-3406217c5447";
    }

    /// <summary>
    /// Process checkpoint ids, public unlike the other classes here. Because these are public const
    /// fields, C# copies each value into every caller at compile time, so a changed value only
    /// reaches other assemblies after they are rebuilt.
    /// </summary>
    public class CheckpointIds
    {
        /// <summary>
        /// Five work areas each get three constants with the same suffixes in the same order:
        /// BelegeImHaus, InBearbeitung and Fertiggestellt. A new area should keep that pattern.
        /// </summary>
        public const string Fibu_BelegeImHaus = "491a2ce7-20dc-4727-baeb-bf03eae98579";
        public const string Fibu_InBearbeitung = "3dac124d-8dbb-442e-84cd-04c9ae4e0a2e";
        public const string Fibu_Fertiggestellt = "c78fc6cd-b7bb-4439-8c25-799a67faa89f";

        public const string AbschlussUndStE_BelegeImHaus = "128ec9c3-2768-47aa-b2a1-68e973efa4c1";
        public const string AbschlussUndStE_InBearbeitung = "ab28482f-3a28-440f-b2fa-087f7bd35c27";
        public const string AbschlussUndStE_Fertiggestellt = "406294c0-9864-4bb2-a899-e466748a7310";

        public const string Lohn_BelegeImHaus = "d424ad4f-4911-4ef3-aa50-e96e507b2954";
        public const string Lohn_InBearbeitung = "4a931b89-cc8b-45b4-9a6a-79dc8f15ab55";
        public const string Lohn_Fertiggestellt = "e4d56c36-b32a-4983-969d-66fc7d391ed0";

        public const string SteuernESt_BelegeImHaus = "2d518be2-8ce6-456c-ac44-156cd006d48a";
        public const string SteuernESt_InBearbeitung = "b5f220d7-1a03-4b65-96a8-c575a7bc0604";
        public const string SteuernESt_Fertiggestellt = "cff9f8f1-3a9c-498c-a9d3-90436a6f710d";

        public const string SteuernBetrieblich_BelegeImHaus = "5700d139-fd99-4b6e-809c-1ae3415fbad9";
        public const string SteuernBetrieblich_InBearbeitung = "9e80de90-b676-4b08-a7a5-86e9c18b8814";
        public const string SteuernBetrieblich_Fertiggestellt = "0570cec3-f0f6-45f6-80b1-f4c54cbc0690";

        /// <summary>
        /// Twelve ELSTER_ constants follow, one id per name with no three-stage suffix, unlike the
        /// area triples above.
        /// </summary>
        public const string ELSTER_ESt = "9f54d1a5-0362-4bcd-accb-003340406af9";
        public const string ELSTER_EUER = "299ef89a-b350-472a-bf70-b80038e4c586";
        public const string ELSTER_EGF = "939b0347-cf92-47c5-9ac5-56b061b400a7";
        public const string ELSTER_KSt = "d8ecf006-303a-4384-936c-3d1e9041556a";
        public const string ELSTER_GewSt = "e1e7943d-8e3b-4d5f-9e10-39f0847798f7";
        public const string ELSTER_USt = "cdbf93a3-8ebb-4546-9958-a1409c378eea";
        public const string ELSTER_UStVA = "d5233187-d2ef-4aef-9998-25b2e763517b";
        public const string ELSTER_UStSV = "24298a3d-0c5c-4230-acdc-7b8a24cd7d8d";
        public const string ELSTER_ZM = "9dec2c3e-3e54-440a-b816-27d07ca1fa18";
        public const string ELSTER_EBilanz = "7345dede-9524-4006-aac5-b8f2894b89a9";
        public const string ELSTER_Offenlegung = "7d46be98-e71a-400f-94bd-6b633fb408ef";
        public const string ELSTER_LStA = "5b1cb048-c5f0-41d6-a38a-eb5ab852dc21";
    }
}
