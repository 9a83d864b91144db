/*
 * Builds a data-retrieval request for the tax type DivaBescheidESt, with a restriction taken from
 * the application settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using Dorrinex.ModelSystem.Contracts.Elster;
using Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19;
using WeldeVia.Definitions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal class DatenabholungAnfrage : VollmachtDatensatz
    {
        #region propertys

        protected override object NutzdatenCType => throw new NotImplementedException();

        protected override Type TypeOfNutzdaten => throw new NotImplementedException();

        /// <summary>
        /// Unlike the plain retrieval request, this one adds a steuerart attribute. It reads its
        /// restriction from Einschraenkung each time the element is built.
        /// </summary>
        protected override XElement NutzdatenElement
        {
            get
            {
                XNamespace ns1 = "http://finkonsens.de/elster/elsterdatenabholung/v2"; 
                return new XElement(_xmlns + "Nutzdaten", new XElement(ns1 + "Datenabholung", new XAttribute("version", "19"), new XElement(ns1 + "Anfrage", new XAttribute("einschraenkung", Einschraenkung), new XAttribute("steuerart", "DivaBescheidESt"))));
            }
        }


        public IList<string> IdAnfrage { get; set; }

        /// <summary>
        /// Reads the Einschraenkung setting. If reading it throws, the message is traced and "neue"
        /// is used, so the request can still be built.
        /// </summary>
        private string Einschraenkung
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.Einschraenkung;
                }
                catch (Exception ex)
                {
                   Static.Trace.TraceInformation(ex.Message);
                    return "neue";
                }
            }
        }



        #endregion propertys

        #region constructors

        /// <summary>
        /// Passes no authorisation to the base class; the request depends only on settings.
        /// </summary>
        public DatenabholungAnfrage() : base(null)
        {

        }

        #endregion constructors
    }
}
