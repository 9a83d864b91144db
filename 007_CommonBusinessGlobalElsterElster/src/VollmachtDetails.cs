/*
 * Builds a VollmachtDetails request whose payload is an empty VollmachtDetails element with
 * version 10, in its own namespace, inside the base envelope; the right passed in is stored but
 * not read here.
 */
using System;
using System.Xml.Linq;
using WeldeVia.Definitions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class VollmachtDetails : VollmachtDatensatz
    {
        #region Public Constructors

        public VollmachtDetails(IVollmacht recht) : base(recht)
        {
        }

        #endregion Public Constructors

        #region Implementation of VollmachtDatensatz

        /// <summary>
        /// Both hooks throw, yet neither is reached, because NutzdatenElement is overridden.
        /// </summary>
        protected override object NutzdatenCType => throw new NotImplementedException();

        protected override Type TypeOfNutzdaten => throw new NotImplementedException();

        protected override XElement NutzdatenElement
        {
            get
            {
                XNamespace ns = "http://finkonsens.de/elster/elsterbrm/vollmachtdetails/v10";
                return new XElement(_xmlns + "Nutzdaten",
                            new XElement(ns + "VollmachtDetails",
                                new XAttribute("version", "10")));
            }
        }

        #endregion Implementation of VollmachtDatensatz
    }
}
