using System.Collections.Generic;

namespace Common.App.Global.Online.MigrationDashboard
{
    /// <summary>
    /// net48 has no KeyValuePair.Deconstruct; the helpers deconstruct dictionary entries in foreach.
    /// </summary>
    internal static class KeyValuePairExtensions
    {
        internal static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }
    }
}
