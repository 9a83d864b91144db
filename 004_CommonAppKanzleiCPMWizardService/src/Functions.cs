using System;
using System.Collections.Generic;
using Dorrinex.Diagnostics;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    internal static class Functions
    {
        private static readonly TraceSource Trace = new TraceSource("Common.App.Kanzlei.CPMWizardServiceAgreements");

        /// <summary>
        /// The types of work (Basisvorgänge) whose periods follow the client's fiscal year: annual accounts and
        /// bookkeeping. All others follow the calendar year.
        /// </summary>
        internal static readonly HashSet<string> BasisVorgaengeWirtschaftsjahr = new HashSet<string>
        {
            "5d0c6f0e-8a6b-4c52-9a57-3e7c1b1f0a01", // Jahresabschluss
            "5d0c6f0e-8a6b-4c52-9a57-3e7c1b1f0a02", // Finanzbuchhaltung
        };

        internal static void Log(string text)
        {
            Trace.TraceInformation(text);
        }

        internal static void ConvertDateIntoQuartal(DateTime date, out int jahr, out int quartal)
        {
            jahr = date.Year;
            quartal = (date.Month + 2) / 3;
        }
    }
}
