/*
 * Builds the VMoVMVFreischaltung payload by hand as XElements: an outer element carrying version 1
 * wraps an inner element of the same name, which holds the right's AntragsId as VollmachtID and
 * its Freischaltcode as Vollmachtcode.
 */
using System;
using System.Xml.Linq;
using WeldeVia.Definitions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class VollmachtDatensatzFreischaltung : VollmachtDatensatz
    {
        #region Public Constructors

        public VollmachtDatensatzFreischaltung(IVollmacht recht) : base(recht)
        {
        }

        #endregion Public Constructors

        #region Implementation of VollmachtDatensatz

        /// <summary>
        /// These serializer hooks throw, but because NutzdatenElement is overridden the base class
        /// never reads them.
        /// </summary>
        protected override object NutzdatenCType => throw new NotImplementedException();

        protected override Type TypeOfNutzdaten => throw new NotImplementedException();

        protected override XElement NutzdatenElement
        {
            get
            {
                XNamespace ns = "http://finkonsens.de/elster/elsterbrm/vmovmvfreischaltung/v1";
                // A null AntragsId or Freischaltcode yields an empty element rather than an
                // exception, since XElement ignores null content.
                return new XElement(_xmlns + "Nutzdaten",
                            new XElement(ns + "VMoVMVFreischaltung",
                                new XAttribute("version", "1"),
                                    new XElement(ns + "VMoVMVFreischaltung",
                                        new XElement(ns + "VollmachtID", _recht.AntragsId),
                                        new XElement(ns + "Vollmachtcode", _recht.Freischaltcode)
                                    )
                            )
                   );
            }
        }

        #endregion Implementation of VollmachtDatensatz
    }
}
