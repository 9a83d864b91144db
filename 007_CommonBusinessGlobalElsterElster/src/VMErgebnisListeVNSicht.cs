/*
 * Produces a request whose payload is an empty VMErgebnisListeVNSicht element with version 10, in
 * its own namespace, wrapped in the base class's Elster envelope.
 */
using System;
using System.Xml.Linq;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class VMErgebnisListeVNSicht : VollmachtDatensatz
    {
        #region Public Constructors

        /// <summary>
        /// Passes null as the right; nothing here reads _recht, so no IVollmacht is needed.
        /// </summary>
        public VMErgebnisListeVNSicht() : base(null)
        {
        }

        #endregion Public Constructors

        #region Implementation of VollmachtDatensatz

        /// <summary>
        /// Both serializer hooks throw, but only the base NutzdatenElement reads them, and this
        /// class overrides it, so building Datensatz never reaches them.
        /// </summary>
        protected override object NutzdatenCType
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        protected override Type TypeOfNutzdaten
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        protected override XElement NutzdatenElement
        {
            get
            {
                XNamespace ns = "http://finkonsens.de/elster/elstervollmachtdb/vmergebnislistevnsicht/v10";
                return new XElement(_xmlns + "Nutzdaten",
                            new XElement(ns + "VMErgebnisListeVNSicht",
                                new XAttribute("version", "10"))
                        );
            }
        }

        #endregion Implementation of VollmachtDatensatz
    }
}
