/*
 * Keeps the start-up arguments, which are split on semicolons when given as one string, and passes
 * them to an argument helper and an upload helper. A static helper builds random output file
 * names.
 */
using System;
using System.IO;

namespace Common.Business.ReWe.ExportTool
{
    public class ExportTool
    {
        private ExportToolFileUpload _exportToolFileUpload;
        private ArgsHelper _argsHelper;
        private string[] _args;


        public ExportTool(string[] args)
            : base()
        {
            Static.Trace.TraceInformation("Entering Common.Business.ReWe.ExportTool ExportTool(string[] args)");

            _args = args;
            _argsHelper = new ArgsHelper(_args);
            _exportToolFileUpload = new ExportToolFileUpload(_args);
        }


        /// <summary>
        /// The string is split and the array constructor runs before the emptiness check in this
        /// body.
        /// </summary>
        public ExportTool(string args) : this(args.Split(';'))
        {
            Static.Trace.TraceInformation("Entering Common.Business.ReWe.ExportTool ExportTool(string args)");

            if (string.IsNullOrEmpty(args))
            {
                throw new System.ArgumentException("args is not valid: args={0}", args);
            }
        }
        #region Statics
        /// <summary>
        /// An empty path, pattern "bwa" and extension "csv" give the temp folder plus bwa_ followed
        /// by the random name. ChangeExtension then replaces that name's own extension with .csv.
        /// </summary>
        public static string GetFileNameWithPatternAndExtension(string filePath, string pattern, string fileExtension)
        {
            if (String.IsNullOrEmpty(filePath))
            {
                filePath = Path.GetTempPath();
            }
            string outputFile;
            string rndFileName = System.IO.Path.GetRandomFileName();
            if (String.IsNullOrEmpty(pattern))
            {
                outputFile = System.IO.Path.Combine(filePath, rndFileName);

            }
            else
            {
                outputFile = System.IO.Path.Combine(filePath, pattern + "_" + rndFileName);
            }

            if (!String.IsNullOrEmpty(fileExtension))
            {
                outputFile = Path.ChangeExtension(outputFile, fileExtension);
            }

            return outputFile;
        }
        #endregion
    }
}
