namespace Common.Business.Global.Elster.Common
{
    internal static class Extensions
    {
        /// <summary>
        /// string.Format with the string as the format, e.g. "Ergebnis:{0}".With(error).
        /// </summary>
        internal static string With(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
