using Business.Beratung.VisualReports;

namespace Suite.Start
{
    /// <summary>
    /// <c>jap &lt;method&gt; key=value ... [out=file]</c>: the host's part for the annual-accounts presentation (009),
    /// as <see cref="MonatsreportingVerb"/> does it for <see cref="DataJahresabschlussPraesentation"/>.
    /// </summary>
    internal static class JahresabschlussVerb
    {
        internal static int Run(Arguments args)
        {
            return MonatsreportingVerb.Call(new DataJahresabschlussPraesentation(), args, "jap.json");
        }
    }
}
