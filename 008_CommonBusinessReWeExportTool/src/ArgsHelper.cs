/*
 * Reads options from command-line arguments, either as key=value pairs or as bare flags. The
 * string overload does the lookup. The int, DateTime and bool overloads parse what it finds, and
 * each keeps its default when the key is absent or the text cannot be parsed.
 */
using System;
using System.Linq;
using Dorrinex.Diagnostics;

namespace Common.Business.ReWe.ExportTool
{
    /// <summary>
    /// Argument parsing.
    /// </summary>
    public class ArgsHelper
    {
        /// <summary>
        /// Kept as given, and every lookup scans it again from the start.
        /// </summary>
        private string[] _args;
        #region Ctor
        public ArgsHelper(string[] args)
        {
            _args = args;
        }
        #endregion Ctor

        #region public Methods

        /// <summary>
        /// Parsing string value from args.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void GetValueFromArgs(string key, out string value)
        {
            value = string.Empty;

            foreach (var item in _args)
            {
                // Only an argument with exactly one '=' qualifies, so "date=a=b" splits into three
                // parts and is skipped. The key compare ignores case, so key "Count" matches
                // "count=5".
                var splitData = item.Split('=');
                if (splitData.Length == 2 && key.ToLower().Equals(splitData[0].ToLower()))
                {
                    value = splitData[1];
                    // The first match wins, and later arguments with the same key are ignored.
                    return;
                }
            }
        }

        /// <summary>
        /// Parsing integer value from args.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void GetValueFromArgs(string key, out int value)
        {
            Static.Trace.TraceInformation("ArgsHelper::GetValueFromArgs()");
            value = 0;
            try
            {
                GetValueFromArgs(key, out string raw);
                // TryParse sets value to 0 on failure, so "abc" and a missing key both give 0.
                Int32.TryParse(raw, out value);
            }
            catch (System.Exception ex)
            {
                Static.Trace.TraceInformation("ArgsHelper::GetValueFromArgs() " + ex.Message);
            }
        }

        /// <summary>
        /// Parsing datetime value from args.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void GetValueFromArgs(string key, out DateTime value)
        {
            value = DateTime.MinValue;
            GetValueFromArgs(key, out string raw);
            // A failed parse yields DateTime.MinValue, the same as a missing key.
            DateTime.TryParse(raw, out value);
        }

        /// <summary>
        /// Parsing bool value from args.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void GetValueFromArgs(string key, out bool value)
        {
            value = false;
            try
            {
                GetValueFromArgs(key, out string raw);

                // Accepts "true" or "false" in any case, while "1", "yes" or an empty value give
                // false.
                bool.TryParse(raw, out value);
            }
            catch (System.Exception ex)
            {
                Static.Trace.TraceInformation("ArgsHelper::GetValueFromArgs() " + ex.Message);
            }
        }

        /// <summary>
        /// Is Argument of "/..."?
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public bool IsExportFromArgs(string arg)
        {
            // Default
            var RetValue = false;

            // Every argument compared is traced until a match ends the loop.
            foreach (var item in _args)
            {
                Static.Trace.TraceInformation("ArgsHelper::IsExportFromArgs() " + arg + " Option: " + item);

                // The whole argument is compared, ignoring case, so "/EXPORT" matches "/export"
                // but "/export=1" does not.
                if (arg.ToLower().Equals(item.ToLower()))
                {
                    RetValue = true;
                    break;
                }
            }

            return RetValue;
        }
        #endregion public Methods
    }
}
