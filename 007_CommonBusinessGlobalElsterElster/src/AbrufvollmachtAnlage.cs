/*
 * Builds the payload for filing a new retrieval authorisation. The NutzdatenCType getter assembles
 * a nested typed object from the IVollmacht held in _recht. It describes the grantor as either a
 * natural person or a company and attaches a tax-number block built by GetSteuernummern.
 * TypeOfNutzdaten reports the matching payload type, so the base class can handle the returned
 * object. Only the first entry of the tax-number list is used.
 */
using System;
using System.Linq;
using Dorrinex.ModelSystem.Contracts.Elster.AbrufvollmachtAnlage1;
using Dorrinex.Steuern.Types; 
using WeldeVia.Definitions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal  class AbrufvollmachtAnlage : VollmachtDatensatz
    { 
        #region propertys

        protected override Type TypeOfNutzdaten => typeof(NutzdatenCType_AbrufvollmachtAnlage);

        protected override object NutzdatenCType
        {
            get
            {

                NatuerlichePerson_m28186450_CType naturlich = null;
                NichtNatuerlichePerson_m28186450_CType nichtNatürlich = null;

                // Both natural-person client types send tax ID, name, first name and birth date.
                // The date is written day.month.year, so 5 March 1980 becomes "05.03.1980".
                if (_recht.MandantenType == WeldeVia.Definitions.Enums.MandantenType.Gesellschafter_Natürliche_Person || _recht.MandantenType == WeldeVia.Definitions.Enums.MandantenType.Natürliche_Person)
                {
                    naturlich = new NatuerlichePerson_m28186450_CType()
                    {
                        Identifikationsnummer = _recht.SteuerId,
                        Geburtsdatum = string.Format("{0:dd}.{0:MM}.{0:yyyy}", _recht.Geburtstag),
                        Name = _recht.Name,
                        Vorname = _recht.Vorname
                    };
                }

                // A company sends only its name. If MandantenType matches neither branch, both
                // grantor objects stay null and Vollmachtgeber is sent empty.
                if (_recht.MandantenType == WeldeVia.Definitions.Enums.MandantenType.Nicht_Natürliche_Person)
                {
                    nichtNatürlich = new NichtNatuerlichePerson_m28186450_CType()
                    {
                        Firmenname = _recht.Firmenname
                    };
                }

                return new NutzdatenCType_AbrufvollmachtAnlage()
                {
                    AbrufvollmachtAnlage = new AbrufvollmachtAnlage_CType()
                    {
                        AbrufvollmachtAnlage = new AbrufvollmachtAnlage_m147720481_CType()
                        {
                            Vollmachtgeber = new Vollmachtgeber_m432088127_CType()
                            {
                                NatuerlichePerson = naturlich,
                                NichtNatuerlichePerson = nichtNatürlich
                            },
                            Steuernummern = GetSteuernummern()
                        }
                    }
                };
            }
        }

        #endregion

        /// <summary>
        /// Returns null when the list is null or empty, so no tax-number block is sent. Otherwise
        /// exactly one of the two members is set, chosen from the first list entry.
        /// </summary>
        private Steuernummern_m432088127_CType GetSteuernummern()
        {
            if (_recht.SteuernummerFinanzamtListe() == null || _recht.SteuernummerFinanzamtListe().Any() == false)
            {
                return null;
            }
            else
            {
                NeuaufnahmeSteuernummer_m86997349_CType newSteuernummer = null;

                BekannteSteuernummer_m86997349_CType bekannteSteuernummer = null;

                // An empty tax number, or one ending in "/NEU" such as "123/NEU", has no known
                // number yet. Only the tax office number is then sent, as a new registration.
                if (string.IsNullOrEmpty(_recht.SteuernummerFinanzamtListe()[0].Steuernummer) ||
                        _recht.SteuernummerFinanzamtListe()[0].Steuernummer.EndsWith("/NEU"))
                {
                    newSteuernummer = new NeuaufnahmeSteuernummer_m86997349_CType()
                    {
                        Finanzamt = string.Format("{0}", _recht.SteuernummerFinanzamtListe()[0].FinanzamtsNr)
                    };
                }
                else
                {
                    // A known tax number is combined with the tax office number, passed as text,
                    // into the format built by ElsterSteuernummer.
                    var elsterSteuernummer = ElsterSteuernummer.BuildElsterSteuernummer(string.Format("{0}", _recht.SteuernummerFinanzamtListe()[0].FinanzamtsNr), _recht.SteuernummerFinanzamtListe()[0].Steuernummer);

                    bekannteSteuernummer = new BekannteSteuernummer_m86997349_CType() { Steuernummer = elsterSteuernummer };
                }

                return new Steuernummern_m432088127_CType() { BekannteSteuernummer = bekannteSteuernummer, NeuaufnahmeSteuernummer = newSteuernummer };
            }
        }

        #region constructors
        /// <summary>
        /// Hands the authorisation to the base class, which exposes it as _recht for the getters
        /// above.
        /// </summary>
        public AbrufvollmachtAnlage(IVollmacht recht) : base(recht)
        {
        }
        #endregion
    }


}
