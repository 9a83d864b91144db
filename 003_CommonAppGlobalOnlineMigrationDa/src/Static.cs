/*
 * One shared trace source for this assembly, named after the executing assembly.
 */
using Dorrinex.Diagnostics;
using System.Reflection;

namespace Common.App.Global.Online.MigrationDashboard
{
    internal static class Static
    {
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
