/*
 * Builds the payload for changing an authorisation that was already filed. The NutzdatenCType
 * getter describes the grantor by name or company name and optionally adds the known tax number.
 * It also sets VollmachtID from _recht.AntragsId. TypeOfNutzdaten names the payload type the base
 * class works with.
 */
using System;
using System.Linq;
using Dorrinex.ModelSystem.Contracts.Elster.AbrufvollmachtUpdate1;
using Dorrinex.Steuern.Types; 
using WeldeVia.Definitions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Updates an existing authorisation, identified by AntragsId. Unlike the filing, it sends no
    /// tax ID or birth date, and it leaves the tax numbers out when the first is missing or new.
    /// </summary>
    internal  class AbrufvollmachtUpdate : VollmachtDatensatz
    {
        #region propertys

        protected override Type TypeOfNutzdaten => typeof(NutzdatenCType_AbrufvollmachtUpdate);

        protected override object NutzdatenCType
        {
            get
            {

                NatuerlichePerson_1166092750_CType naturlich = null;
                NichtNatuerlichePerson_1166092750_CType nichtNatürlich = null;
                // Only the first list entry is used. A null or empty list leaves this null, which
                // drops the tax-number block below.
                var steuernummer = _recht.SteuernummerFinanzamtListe()?.FirstOrDefault();

                // Natural persons send only name and first name here; any other client type leaves
                // this null.
                if (_recht.MandantenType == WeldeVia.Definitions.Enums.MandantenType.Gesellschafter_Natürliche_Person || _recht.MandantenType == WeldeVia.Definitions.Enums.MandantenType.Natürliche_Person)
                {
                    naturlich = new NatuerlichePerson_1166092750_CType()
                    {
                        Name = _recht.Name,
                        Vorname = _recht.Vorname
                    };
                }

                // A company sends its name. For client types matching neither branch, the grantor
                // block is empty.
                if (_recht.MandantenType == WeldeVia.Definitions.Enums.MandantenType.Nicht_Natürliche_Person)
                {
                    nichtNatürlich = new NichtNatuerlichePerson_1166092750_CType()
                    {
                        Firmenname = _recht.Firmenname
                    };
                }

                // Steuernummern is null when the first entry is missing, empty or ends in "/NEU",
                // so "4711/NEU" sends no tax number. A known number is converted together with its
                // tax office number by ElsterSteuernummer.
                return new NutzdatenCType_AbrufvollmachtUpdate()
                {
                    AbrufvollmachtUpdate = new AbrufvollmachtUpdate_CType()
                    {
                        AbrufvollmachtUpdate = new AbrufvollmachtUpdate_426471656_CType()
                        {
                            Vollmachtgeber = new Vollmachtgeber_762191073_CType()
                            {
                                NatuerlichePerson = naturlich,
                                NichtNatuerlichePerson = nichtNatürlich
                            },
                            Steuernummern = steuernummer == null || string.IsNullOrEmpty(steuernummer.Steuernummer) || steuernummer.Steuernummer.EndsWith("/NEU") ? null : new Steuernummern_762191073_CType()
                            {
                                BekannteSteuernummer = new BekannteSteuernummer_1107281851_CType()
                                {
                                    Steuernummer = ElsterSteuernummer.BuildElsterSteuernummer(string.Format("{0}", steuernummer.FinanzamtsNr),
                                                                    steuernummer.Steuernummer)
                                }
                            },
                            VollmachtID = _recht.AntragsId
                        }
                    }
                };
            }
        }

        #endregion

        #region constructors
        public AbrufvollmachtUpdate(IVollmacht recht) : base(recht)
        {
        }
        #endregion
    }


}
