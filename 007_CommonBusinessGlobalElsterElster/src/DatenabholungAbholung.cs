/*
 * Builds the second step of a data retrieval: one Nutzdatenblock for each ID returned by an
 * earlier request response, each asking to fetch that item. The result is a complete Elster root
 * holding a DatenTeil. It is built without an authorisation, since the constructor passes null to
 * the base class.
 */
using System;
using System.Xml.Linq;
using Dorrinex.ModelSystem.Contracts.Elster;
using Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19;
using WeldeVia.Definitions;
using VdbEnums = Dorrinex.ModelSystem.Contracts.Elster;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class DatenabholungAbholung : VollmachtDatensatz
    {
        /// <summary>
        /// Parsed answer to the request. Datenabholung.Anfrage.Id must be non-null because the
        /// getter loops over it.
        /// </summary>
        private readonly NutzdatenCType_Datenabholung _AnfrageResponse;
        private readonly string _DatenLieferant;
        /// <summary>
        /// Optional certificate text; when it is null, the Abholzertifikat element is left out of
        /// every block.
        /// </summary>
        private readonly string _publicKey;

        #region propertys

        protected override object NutzdatenCType => throw new NotImplementedException();

        protected override Type TypeOfNutzdaten => throw new NotImplementedException();

        protected override XElement NutzdatenElement
        {
            get
            {
                XElement element = new XElement(_xmlns + "DatenTeil");
                XNamespace ns1 = "http://finkonsens.de/elster/elsterdatenabholung/v2"; 
                // NutzdatenTicket numbers the blocks from 1 in list order, so three IDs give
                // tickets 1, 2 and 3. An empty ID list yields an empty DatenTeil.
                int ticket = 1; 
                foreach (var antwort in _AnfrageResponse.Datenabholung.Anfrage.Id)
                {
                    element.Add(
                        new XElement(_xmlns + "Nutzdatenblock", 
                            new XElement(_xmlns + "NutzdatenHeader",
                                new XAttribute("version", VdbEnums.Extensions.XmlEnumToString(VdbEnums.headerVersionSType._11)),
                                new XElement(_xmlns + "NutzdatenTicket", ticket++),
                                new XElement(_xmlns + "Empfaenger", new XAttribute("id", "L"), "CS"),
                                new XElement(_xmlns + "Hersteller", new XElement(_xmlns + "ProduktName", "Musterfirma Steuersoftware"), new XElement(_xmlns + "ProduktVersion", "1.0")),
                                new XElement(_xmlns + "DatenLieferant", _DatenLieferant)),
                            new XElement(_xmlns + "Nutzdaten", new XElement(new XElement(ns1 + "Datenabholung",
                                new XAttribute("version", 19), 
                                _publicKey == null ? null : new XElement(ns1 + "Abholzertifikat", _publicKey),                                     new XElement(ns1 + "Abholung", new XAttribute("id", antwort.Id)))))));
                }
                return element;
            }
        }

        /// <summary>
        /// Overrides the base envelope so the DatenTeil goes straight under the Elster root.
        /// </summary>
        public override XElement Datensatz => new XElement(_xmlns + "Elster", NutzdatenElement);

        #endregion propertys

        #region constructors

        public DatenabholungAbholung(NutzdatenCType_Datenabholung anfrageResponse, string datenLieferant, string publicKey) : base(null)
        {
            _AnfrageResponse = anfrageResponse;
            _DatenLieferant = datenLieferant;
            _publicKey = publicKey;
        }
        #endregion constructors
    }
}
