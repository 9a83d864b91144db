using System;

namespace Common.App.Kanzlei.Mandantenauswahl
{
    /// <summary>
    /// Used to filter the list of displayed clients.
    /// </summary>
    [Flags]
    public enum ClientSelectionFilter
    {
        None = 0,

        /// <summary>
        /// Bit values let filters combine, e.g. ActivePortal | UserHasAccessTo is 3.
        /// </summary>
        ActivePortal = 1 << 0,
        UserHasAccessTo = 1 << 1
    }
}
