/*
 * Maps one IVollmacht onto the serializer graph for the VMoVMVStBUpdate payload, which the base
 * class serializes through TypeOfNutzdaten. It sends the existing VollmachtID from AntragsId, the
 * known tax numbers, a name-only person block and the optional Diva flag. Unlike
 * VollmachtDatensatzAnlage, it has no new-number, exclusion, period or access sections.
 */
using Dorrinex.ModelSystem.Contracts.Elster.VMoVMVStBUpdate10;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using Dorrinex.Steuern.Types;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class VollmachtDatensatzUpdate : VollmachtDatensatz
    {
        #region Public Constructors

        public VollmachtDatensatzUpdate(IVollmacht recht) : base(recht)
        {
        }

        #endregion Public Constructors

        #region Implementation of VollmachtDatensatz

        protected override Type TypeOfNutzdaten => typeof(NutzdatenCType_VMoVMVStBUpdate);

        protected override object NutzdatenCType
        {
            get
            {
                var idx = 0;
                // Sized to every list entry while empty numbers are skipped, so each skipped entry
                // leaves a null slot at the end; for example, entries with a number, an empty one
                // and a number fill slots 0 and 1 and leave slot 2 null.
                var steuerNrn = new BekannteSteuernummer_528011003_CType[_recht.SteuernummerFinanzamtListe().Count];
                foreach (var finStNr in _recht.SteuernummerFinanzamtListe())
                {
                    // Only emptiness is checked here, so a number ending in /NEU is passed to
                    // BuildElsterSteuernummer like any other.
                    if (!string.IsNullOrEmpty(finStNr.Steuernummer))
                    {
                        steuerNrn[idx++] = new BekannteSteuernummer_528011003_CType()
                        {
                            Steuernummer = ElsterSteuernummer.BuildElsterSteuernummer(string.Format("{0}", finStNr.FinanzamtsNr), finStNr.Steuernummer)
                        };
                    }
                }
                // Only names are sent for natural persons, with no tax ID or birth date; a
                // MandantenType matching neither branch leaves both blocks null.
                NatuerlichePerson_586821902_CType natPerson = null;
                NichtNatuerlichePerson_586821902_CType nichtNatPerson = null;
                if (_recht.MandantenType == MandantenType.NatuerlichePerson ||
                    _recht.MandantenType == MandantenType.NatPersonMitArZ)
                {
                    natPerson = new NatuerlichePerson_586821902_CType
                    {
                        Name = _recht.Name,
                        Vorname = _recht.Vorname
                    };
                }

                if (_recht.MandantenType == MandantenType.NichtNatuerlichePerson)
                {
                    nichtNatPerson = new NichtNatuerlichePerson_586821902_CType
                    {
                        Firmenname = _recht.Firmenname
                    };
                }

                // Diva is set only when DivaTeilnahme is true, together with its Specified flag so
                // that the Ja value is written.
                return new NutzdatenCType_VMoVMVStBUpdate
                {
                    VMoVMVStBUpdate = new VMoVMVStBUpdate_CType
                    {
                        VMoVMVStBUpdate = new VMoVMVStBUpdate_1482111266_CType
                        {
                            VollmachtID = _recht.AntragsId,
                            Vollmachtgeber = new Vollmachtgeber_182920225_CType
                            {
                                NatuerlichePerson = natPerson,
                                NichtNatuerlichePerson = nichtNatPerson
                            },
                            Steuernummern = steuerNrn,
                            Diva = (_recht.DivaTeilnahme)
                                    ? new Diva_182920225_CType
                                    {
                                        DivaTeilnahme = JaXBaseSType.Ja,
                                        DivaTeilnahmeSpecified = true
                                    }
                                    : null
                        }

                    }
                };
            }
        }

        #endregion Implementation of VollmachtDatensatz
    }
}
