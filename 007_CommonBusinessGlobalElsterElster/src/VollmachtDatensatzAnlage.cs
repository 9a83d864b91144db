/*
 * Maps one IVollmacht onto the serializer object graph for the VMoVMVStBAnlage payload, which the
 * base class serializes because TypeOfNutzdaten names NutzdatenCType_VMoVMVStBAnlage.
 * NutzdatenCType sorts the tax numbers into known and newly requested ones, picks the natural or
 * non-natural person block from MandantenType, and fills the remaining sections through four
 * helpers. Each helper returns null when its flags or values are all unset, leaving that section
 * unset. Boolean choices become JaXBaseSType.Ja together with the matching Specified flag, which
 * XmlSerializer checks before writing a value-type member.
 */
using Dorrinex.ModelSystem.Contracts.Elster.VMoVMVStBAnlage10;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using Dorrinex.Steuern.Types;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class VollmachtDatensatzAnlage : VollmachtDatensatz
    {
        #region Public Constructors

        public VollmachtDatensatzAnlage(IVollmacht recht) : base(recht)
        {
        }

        #endregion Public Constructors

        #region Implementation of VollmachtDatensatz

        protected override Type TypeOfNutzdaten => typeof(NutzdatenCType_VMoVMVStBAnlage);

        protected override object NutzdatenCType
        {
            get
            {
                // idx counts only the known numbers written so far and doubles as the next free
                // slot in steuerNrn.
                var idx = 0;
                NeuaufnahmeSteuernummer_m666268197_CType neuSt = null;
                // Sized to every entry in the list, so entries routed to NeuaufnahmeSteuernummer
                // leave trailing null slots; for example, three entries with one ending in /NEU
                // fill slots 0 and 1 and leave slot 2 null.
                var steuerNrn =
                    new BekannteSteuernummer_m666268197_CType[_recht.SteuernummerFinanzamtListe().Count];
                foreach (var finStNr in _recht.SteuernummerFinanzamtListe())
                {
                    // An empty number, or one ending in /NEU, is treated as a new tax number and
                    // only its Finanzamt number is sent; if several entries qualify, the last one
                    // overwrites neuSt.
                    if (string.IsNullOrEmpty(finStNr.Steuernummer) || finStNr.Steuernummer.EndsWith("/NEU"))
                    {
                        neuSt = new NeuaufnahmeSteuernummer_m666268197_CType()
                        {
                            Finanzamt = $"{finStNr.FinanzamtsNr}",
                        };
                    }
                    else
                    {
                        // Known numbers are combined with their Finanzamt number through
                        // ElsterSteuernummer.BuildElsterSteuernummer.
                        steuerNrn[idx++] = new BekannteSteuernummer_m666268197_CType()
                        {
                            Steuernummer =
                                ElsterSteuernummer.BuildElsterSteuernummer($"{finStNr.FinanzamtsNr}",
                                    finStNr.Steuernummer)
                        };
                    }
                }
                // At most one of the two stays non-null; a MandantenType matching neither branch
                // leaves both null and Vollmachtgeber empty.
                NatuerlichePerson_m607457298_CType natPerson = null;
                NichtNatuerlichePerson_m607457298_CType nichtNatPerson = null;
                // nat person
                if (_recht.MandantenType == MandantenType.NatuerlichePerson ||
                    _recht.MandantenType == MandantenType.NatPersonMitArZ)
                {
                    // Geburtsdatum is written as a two-digit day, a two-digit month and a
                    // four-digit year joined by dots.
                    natPerson = new NatuerlichePerson_m607457298_CType
                    {
                        Identifikationsnummer = _recht.SteuerId,
                        Geburtsdatum = $@"{_recht.Geburtstag:dd}.{_recht.Geburtstag:MM}.{_recht.Geburtstag:yyyy}",
                        Name = _recht.Name,
                        Vorname = _recht.Vorname
                    };
                }
                if (_recht.MandantenType == MandantenType.NichtNatuerlichePerson)
                {
                    nichtNatPerson = new NichtNatuerlichePerson_m607457298_CType()
                    {
                        Firmenname = _recht.Firmenname
                    };
                }

                // Untervollmachten and Diva appear only when their flag is true, while
                // ErloeschenVollmacht is always sent, carrying Ja or Nein.
                return new NutzdatenCType_VMoVMVStBAnlage
                {
                    VMoVMVStBAnlage = new VMoVMVStBAnlage_CType
                    {
                        VMoVMVStBAnlage = new VMoVMVStBAnlage_907919129_CType
                        {
                            Vollmachtgeber = new Vollmachtgeber_m1011358975_CType()
                            {
                                NatuerlichePerson = natPerson,
                                NichtNatuerlichePerson = nichtNatPerson,
                            },
                            Untervollmachten = (_recht.UntervollmachtenMoeglich == false)
                                ? null
                                : new Untervollmachten_m1011358975_CType
                                {
                                    UntervollmachtenMoeglich = JaXBaseSType.Ja,
                                    UntervollmachtenMoeglichSpecified = true
                                },
                            Ausschluss = GetAusschluss(),
                            Bekanntgabevollmacht = GetBekanntgabevollmacht(),
                            ZeitlicheVertretung = GetZeitlicheVertretung(),
                            ErloeschenVollmacht = new ErloeschenVollmacht_m1011358975_CType()
                            {
                                VollmachtErloeschen =
                                    (_recht.ErloeschenVollmacht)
                                    ? Enum_VMoVMVStBAnlage_ErloeschenVollmacht_VollmachtErloeschen_SType.Ja
                                    : Enum_VMoVMVStBAnlage_ErloeschenVollmacht_VollmachtErloeschen_SType.Nein,
                                VollmachtErloeschenSpecified = true
                            },
                            Abrufbefugnis = GetAbrufbefugnis(),
                            Steuernummern = new Steuernummern_m1011358975_CType
                            {
                                BekannteSteuernummer = steuerNrn,
                                NeuaufnahmeSteuernummer = neuSt
                            },
                            Diva = (_recht.DivaTeilnahme)
                                    ? new Diva_m1011358975_CType
                                    {
                                        DivaTeilnahme = JaXBaseSType.Ja,
                                        DivaTeilnahmeSpecified = true
                                    }
                                    : null,
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Turns the comma-separated Ausschluss string into enum entries, replacing hyphens with
        /// underscores before parsing; for example, "A-B,C" tries A_B and C.
        /// </summary>
        private SteuerartenUndVerfahren_m2069678751_CType[] GetAusschluss()
        {
            // A null or empty value returns null, leaving Ausschluss unset.
            if (string.IsNullOrEmpty(_recht.Ausschluss))
            {
                return null;
            }

            var arr = _recht.Ausschluss.Split(',');
            // One slot per part; parts that fail to parse are skipped, so they leave null slots at
            // the end rather than gaps.
            var retVal = new SteuerartenUndVerfahren_m2069678751_CType[arr.Length];
            var idx = 0;
            foreach (var value in arr)
            {
                // The generic Enum.TryParse used here is case-sensitive and also accepts numeric
                // strings.
                if (Enum.TryParse<Enum_VMoVMVStBAnlage_Ausschluss_SteuerartenUndVerfahren_SteuerartOderVerfahren_SType>(value.Replace("-", "_"), out var v))
                {
                    retVal[idx++] =
                    new SteuerartenUndVerfahren_m2069678751_CType
                    {
                        SteuerartOderVerfahren = v,
                        SteuerartOderVerfahrenSpecified = true
                    };
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns null unless at least one receipt flag is set; each set flag becomes Ja with its
        /// Specified flag, and an unset one stays unspecified.
        /// </summary>
        private Bekanntgabevollmacht_m1011358975_CType GetBekanntgabevollmacht()
        {
            if (!(_recht.EntgegennahmeMahnungen || _recht.EntgegennahmeSteuerbescheide))
            {
                return null;
            }

            var retVal = new Bekanntgabevollmacht_m1011358975_CType();
            if (_recht.EntgegennahmeMahnungen)
            {
                retVal.EntgegennahmeMahnungen = JaXBaseSType.Ja;
                retVal.EntgegennahmeMahnungenSpecified = true;
            }
            if (_recht.EntgegennahmeSteuerbescheide)
            {
                retVal.EntgegennahmeSteuerbescheide = JaXBaseSType.Ja;
                retVal.EntgegennahmeSteuerbescheideSpecified = true;
            }

            return retVal;
        }

        private ZeitlicheVertretung_m1011358975_CType GetZeitlicheVertretung()
        {
            // Null and DateTime.MinValue both count as no date, so a MinValue default is treated
            // the same as a missing value.
            if ((_recht.GueltigVon == null ||_recht.GueltigVon == DateTime.MinValue)
                && (_recht.Gueltigkeitsdauer == null || _recht.Gueltigkeitsdauer == DateTime.MinValue))
            {
                // if both dates are empty the whole element may not be defined.
                return null;
            }

            string gueltigAb = null;
            string gueltigBis = null;
            if (_recht.GueltigVon != null && _recht.GueltigVon != DateTime.MinValue)
            {
                // Only the year of each date is sent as AbVZ or BisVZ, so month and day are
                // dropped; a missing bound stays null.
                gueltigAb = $"{_recht.GueltigVon:yyyy}";
            }
            if (_recht.Gueltigkeitsdauer != null && _recht.Gueltigkeitsdauer != DateTime.MinValue)
            {
                gueltigBis = $"{_recht.Gueltigkeitsdauer:yyyy}";
            }
            return new ZeitlicheVertretung_m1011358975_CType
            {
                Vollmachtsdauer = new Vollmachtsdauer_1657308138_CType()
                {
                    AbVZ = gueltigAb,
                    BisVZ = gueltigBis
                }
            };
        }

        /// <summary>
        /// Same pattern as GetBekanntgabevollmacht: null unless a flag is set, and both Ja values
        /// can be set together because nothing here makes them exclusive.
        /// </summary>
        private Abrufbefugnis_m1011358975_CType GetAbrufbefugnis()
        {
            if (!_recht.AbrufbefugnisNichtErteilt && !_recht.UnbeschraenkteAbrufbefugnis)
                return null;

            var retVal = new Abrufbefugnis_m1011358975_CType();
            if (_recht.AbrufbefugnisNichtErteilt)
            {
                retVal.AbrufbefugnisNichtErteilt = JaXBaseSType.Ja;
                retVal.AbrufbefugnisNichtErteiltSpecified = true;
            }

            if (_recht.UnbeschraenkteAbrufbefugnis)
            {
                retVal.UnbeschraenkteAbrufbefugnis = JaXBaseSType.Ja;
                retVal.UnbeschraenkteAbrufbefugnisSpecified = true;
            }
            return retVal;
        }

        #endregion Implementation of VollmachtDatensatz
    }
}
