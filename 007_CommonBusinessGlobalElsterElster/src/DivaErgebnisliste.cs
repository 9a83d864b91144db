/*
 * Builds a DivaErgebnisliste request in version 1 of its format, sent under the authorisation
 * passed in.
 */
using System;
using System.Xml.Linq;
using Dorrinex.ModelSystem.Contracts.Elster;
using WeldeVia.Definitions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class DivaErgebnisliste : VollmachtDatensatz
    {
        #region propertys

        protected override object NutzdatenCType => throw new NotImplementedException();

        protected override Type TypeOfNutzdaten => throw new NotImplementedException();

        /// <summary>
        /// Suchkriterien is sent empty, so no search criterion narrows the list.
        /// </summary>
        protected override XElement NutzdatenElement
        {
            get
            {
                XNamespace ns1 = "http://finkonsens.de/elster/elsterbrm/divaergebnisliste/v1"; 
                return new XElement(_xmlns + "Nutzdaten",
                    new XElement(ns1 + "DivaErgebnisliste",
                        new XAttribute("version", "1"),
                        new XElement(ns1 + "Suchkriterien")));
            }
        }

        #endregion propertys

        #region constructors

        /// <summary>
        /// Unlike the retrieval classes, this one hands the authorisation to the base class.
        /// </summary>
        public DivaErgebnisliste(IVollmacht recht) : base(recht)
        {
        }

        #endregion constructors
    }
}
