/*
 * Reads protobuf-net requests from a file and keeps what they ask for. ParseFullSyncRequest stores
 * the requested subsets as strings, and IsFullSync is true when that list is null or empty.
 * ParseChangeVersionRequest sets Version to 1 without reading the file.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using eldetec.cpm.api.proto3.requests;

namespace Common.Business.Global.CPM2.Messages
{
    public class RequestParser
    {
        protected List<string> _subset;
        protected int? _version;

        public bool IsFullSync => _subset == null || _subset.Count == 0;

        public int? Version => _version;

        public IEnumerable<string> Subset => _subset;

        public void ParseFullSyncRequest(string filename)
        {
            // Reset first, so a request without subsets does not keep the previous call's list.
            _subset = null;
            using (var fileStream = File.OpenRead(filename))
            {
                var request = Serializer.Deserialize<FullSyncRequest>(fileStream);
                // A present but empty Subsets list yields an empty _subset, which still counts as
                // a full sync.
                if (request != null && request.Subsets != null)
                {
                    _subset = new List<string>();
                    request.Subsets.ForEach(p => _subset.Add(p.ToString()));
                }
            }
        }

        public void ParseChangeVersionRequest(string filename)
        {
            _version = 1;
        }
    }
}
