/*
 * Provides one shared TraceSource named after the executing assembly, and TraceMessage, which
 * writes a message both to the console and to that source.
 */
#region Usings
using System.Reflection;
using Dorrinex.Diagnostics;
#endregion Usings

namespace Common.Business.ReWe.ExportTool
{
    /// <summary>
    /// Static members.
    /// </summary>
    static class Static
    {
        #region Fields

        /// <summary>
        /// TraceSource.
        /// </summary>
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
        #endregion Fields

        #region public Methods
        internal static void TraceMessage(string message, params object[] args)
        {
            // With no args the message is written as is, so braces in it are not read as format
            // items. With args, "Login {0}" and "ok" print "Login ok".
            if (args != null && args.Length > 0)
            {
                System.Console.WriteLine(string.Format(message, args));
                Trace.TraceInformation(message, args);
            }
            else
            {
                System.Console.WriteLine(message);
                Trace.TraceInformation(message);
            }
        }
        #endregion public Methods
    }

}
