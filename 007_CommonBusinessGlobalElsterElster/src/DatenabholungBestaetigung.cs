/*
 * Builds the confirmation sent after notices were fetched. Each notice with return code OK gets
 * its own Nutzdatenblock holding an Empfangsbestaetigung for its IdAbholung. All blocks are
 * collected in one DatenTeil under the Elster root. No authorisation is used; the notices and the
 * data supplier come in through the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dorrinex.ModelSystem.Contracts.Elster;
using Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19;
using WeldeVia.Definitions;
using VdbEnums = Dorrinex.ModelSystem.Contracts.Elster;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class DatenabholungBestaetigung : VollmachtDatensatz
    {
        /// <summary>
        /// Fetched notices. This must not be null, since the getter filters it directly.
        /// </summary>
        private readonly IList<DivaBescheid> _Bescheide;
        private readonly string _DatenLieferant;

        #region propertys

        protected override object NutzdatenCType => throw new NotImplementedException();

        protected override Type TypeOfNutzdaten => throw new NotImplementedException();

        protected override XElement NutzdatenElement
        {
            get
            {
                XElement element = new XElement(_xmlns + "DatenTeil");

                XNamespace ns1 = "http://finkonsens.de/elster/elsterdatenabholung/v2"; 
                int ticket = 1;
                // Notices with any other return code are skipped and take no number. With five
                // notices where the second and fourth are OK, the two blocks get NutzdatenTicket 1
                // and 2. If none is OK, the DatenTeil stays empty.
                foreach (var bescheid in _Bescheide.Where(x => x.ReturnCode == DivaBescheidReturnCode.OK))
                {
                        element.Add(new XElement(_xmlns + "Nutzdatenblock",
                                new XElement(_xmlns + "NutzdatenHeader",
                                    new XAttribute("version", VdbEnums.Extensions.XmlEnumToString(VdbEnums.headerVersionSType._11)),
                                    new XElement(_xmlns + "NutzdatenTicket", ticket++),
                                    new XElement(_xmlns + "Empfaenger", new XAttribute("id", "L"), "CS"),
                                    new XElement(_xmlns + "Hersteller", new XElement(_xmlns + "ProduktName", "CS+"), new XElement(_xmlns + "ProduktVersion", "1.0")),
                                    new XElement(_xmlns + "DatenLieferant", _DatenLieferant)),
                                new XElement(_xmlns + "Nutzdaten", new XElement(new XElement(ns1 + "Datenabholung", 
                                    new XAttribute("version", 19),
                                    new XElement(ns1 + "Empfangsbestaetigung", new XAttribute("id", bescheid.IdAbholung))))))
                        );
                }
                return element;
            }
        }

        /// <summary>
        /// Overrides the base envelope so the DatenTeil sits directly under the Elster root.
        /// </summary>
        public override XElement Datensatz => new XElement(_xmlns + "Elster", NutzdatenElement);

        #endregion propertys

        #region constructors

        public DatenabholungBestaetigung(IList<DivaBescheid> bescheide, string datenLieferant) : base(null)
        {
            _Bescheide = bescheide;
            _DatenLieferant = datenLieferant;
        }
        #endregion constructors
    }

}
