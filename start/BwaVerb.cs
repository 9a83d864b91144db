using System;
using Common.Business.ReWe.ExportTool;

namespace Suite.Start
{
    /// <summary>
    /// <c>bwa connectionType configFile debugMode mandant kanzlei wjBeginn periode auswertungskreis</c>: the host's part
    /// for the export tool's BWA export on its own: hands the eight arguments to <see cref="BWAExport.Start(string, string,
    /// string, string, string, string, string, string)"/> and prints the files written (one per BWA and period, in the
    /// user's profile folder below the data folder).
    /// </summary>
    internal static class BwaVerb
    {
        internal static int Run(Arguments args)
        {
            if (args.Words.Count != 8)
            {
                Console.Error.WriteLine("bwa braucht acht Argumente: connectionType configFile debugMode mandant kanzlei wjBeginn periode auswertungskreis");
                return 1;
            }
            var w = args.Words;
            var export = new BWAExport();
            bool erfolg = export.Start(w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7]);
            foreach (var datei in export.ExportedFiles)
                Console.WriteLine(datei);
            return erfolg ? 0 : 1;
        }
    }
}
