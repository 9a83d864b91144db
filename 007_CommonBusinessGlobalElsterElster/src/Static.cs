/*
 * Shared helpers for this namespace: a string-truncation extension and one trace source named
 * after the executing assembly.
 */
using Dorrinex.Diagnostics;
using System;
using System.Linq;
using System.Reflection;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal static class Static
    {
        #region Internal Methods

        /// <summary>
        /// Keeps at most maxLength leading characters: ten characters with 4 keep four, shorter
        /// strings come back whole, and a negative maxLength makes Substring throw.
        /// </summary>
        internal static string TruncateLongString(this string str, int maxLength)
        {
            return str.Substring(0, Math.Min(str.Length, maxLength));
        }

        #endregion Internal Methods

        #region Internal Fields

        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);

        #endregion Internal Fields
    }
}
