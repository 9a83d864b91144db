namespace Dorrinex.Diagnostics
{
    /// <summary>
    /// The framework's named trace source; the parts keep one per assembly in <c>Static.Trace</c>.
    /// </summary>
    public class TraceSource : System.Diagnostics.TraceSource
    {
        public TraceSource(string name) : base(name)
        {
        }
    }
}
