/*
 * Provides one trace source, named after the executing assembly, for diagnostic events.
 */
using Dorrinex.Diagnostics;
using System.Reflection;

namespace Common.App.Kanzlei.Mandantenauswahl
{
    internal static class Static
    {
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
