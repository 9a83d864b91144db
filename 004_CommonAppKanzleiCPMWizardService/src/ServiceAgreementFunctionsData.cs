/*
 * Carries the input and outcome of a service agreement run for one client: client number and short
 * name, portal organization GUID, agreement GUID, start period and the processes to handle, each
 * with its own validity range and result.
 */
using System;
using System.Collections.Generic;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    public class ServiceAgreementFunctionsData
    {
        #region  Sub-Classes

        public class Process
        {
            #region  Properties

            public string GUID { get; set; }
            public string Name { get; set; }
            public string LetzteAktivePeriode { get; set; }
            public DateTime ValidFrom { get; set; }
            public DateTime ValidTo { get; set; }

            /// <summary>
            /// Internal setters mean only code in this assembly records a result; ErrorText starts
            /// empty rather than null.
            /// </summary>
            public bool Success { get; internal set; }

            public string ErrorText { get; internal set; } = "";

            #endregion Properties
        }

        #endregion  Sub-Classes

        #region  Properties

        public int MandantNummer { get; set; }
        public string MandantKurzname { get; set; }

        public string MandantPortalOrganizationGuid { get; set; }

        public string GuidServiceVereinbarung { get; set; }

        public string OperationTagsValue { get; set; }

        public DateTime StartPeriode { get; set; }

        /// <summary>
        /// Starts as an empty list, so processes can be added without a null check.
        /// </summary>
        public List<Process> Processes { get; set; } = new List<Process>();

        public bool Success { get; internal set; }

        public string ErrorText { get; internal set; } = "";

        #endregion Properties
    }
}
