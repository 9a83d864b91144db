using System;

namespace Common.Business.ReWe.ExportTool
{
    /// <summary>
    /// Commom-Lib for .Net-Exe-Applications (Console, WinForms etc.)
    /// </summary>    
    public class CommonTools
    {
        /// <summary>
        /// Returns the Int-Value (one/zero) of a boolean value.
        /// </summary>
        /// <param name="bVal">Boolean-Value</param>
        /// <returns>Value as Integer (zero or one)</returns>
        public static int GetIntFromBool(bool bVal)
        {
            // default = 0
            var intVal = 0;

            // true = 1
            if (bVal)
            {
                // Only true reaches this line, so the result is always 0 or 1.
                intVal = 1;
            }
            // return
            return intVal;
        }
    }
}
