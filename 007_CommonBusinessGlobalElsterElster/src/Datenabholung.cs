/*
 * Builds a data-retrieval request element by hand rather than through a typed payload object,
 * asking for items with the restriction "neue" in version 19 of the retrieval format.
 */
using System;
using System.Xml.Linq;
using Dorrinex.ModelSystem.Contracts.Elster;
using Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19;
using WeldeVia.Definitions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class Datenabholung : VollmachtDatensatz
    {
        #region propertys

        protected override object NutzdatenCType => throw new NotImplementedException();

        protected override Type TypeOfNutzdaten => throw new NotImplementedException();

        /// <summary>
        /// The request element sits in its own namespace under the Nutzdaten element of the base
        /// namespace _xmlns. It carries no IDs, only the fixed restriction.
        /// </summary>
        protected override XElement NutzdatenElement
        {
            get
            {
                XNamespace ns1 = "http://finkonsens.de/elster/elsterdatenabholung/v2"; 
                return new XElement(_xmlns + "Nutzdaten", new XElement(ns1 + "Datenabholung", new XAttribute("version", "19"), new XElement(ns1 + "Anfrage", new XAttribute("einschraenkung", "neue"))));
            }
        }

        #endregion propertys

        #region constructors

        public Datenabholung(IVollmacht recht) : base(recht)
        { 
        }

        #endregion constructors
    }
}
