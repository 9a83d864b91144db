using System;
using Common.Business.ReWe.ExportTool;

namespace Suite.Start
{
    /// <summary>
    /// <c>upload &lt;file&gt; &lt;client number&gt; &lt;domain object&gt; &lt;import service&gt; &lt;format&gt;</c>: the host's part
    /// for the export tool's file upload (008). Starts the SDN stand-in and hands over to
    /// <see cref="ExportToolFileUpload.DoUpload"/>, which prints its steps.
    /// </summary>
    internal static class UploadVerb
    {
        internal static int Run(Arguments args)
        {
            int mandantNr;
            if (args.Words.Count != 5 || !int.TryParse(args.Words[1], out mandantNr))
            {
                Console.WriteLine("upload <file> <client number> <domain object> <import service> <format>");
                return 1;
            }
            using (var portal = SdnStandIn.Start())
            {
                int before = portal.Uploads.Count;
                new ExportToolFileUpload(args.Words.ToArray()).DoUpload(args.Words[0], mandantNr, args.Words[2], args.Words[3], args.Words[4]);
                var uploads = portal.Uploads;
                if (uploads.Count == before)
                    return 2;
                Console.WriteLine("Stored in the SDN stand-in: {0}", uploads[uploads.Count - 1].Path);
                return 0;
            }
        }
    }
}
