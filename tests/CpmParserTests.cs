/*
 * Checks the CPM2 request and response parsers against sample files in the test output's Data
 * folder and against temporary files written by the tests. Each test reuses one parser instance
 * for several files, so the assertions after the second parse also show that values from the first
 * parse are replaced rather than kept. An empty request file counts as a full sync, and a response
 * whose header has no nested part is still read through its plain header fields.
 */
using System;
using System.IO;
using Common.Business.Global.CPM2.Messages;
using Xunit;

namespace Tests
{
    public class CpmParserTests
    {
        [Fact]
        public void RequestParserReadsSubsetsAndTreatsNoSubsetsAsFullSync()
        {
            var parser = new RequestParser();
            parser.ParseFullSyncRequest(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CpmFullSyncRequest.bin"));
            Assert.False(parser.IsFullSync);
            Assert.Equal(new[] { "Employees", "Roles" }, parser.Subset);

            // GetTempFileName creates an empty file, so this request has no subsets at all, which
            // the parser reports as a full sync.
            var file = Path.GetTempFileName();
            try
            {
                parser.ParseFullSyncRequest(file);
                Assert.True(parser.IsFullSync);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ResponseParserReadsNestedHeaderAndFallsBackToPlainHeader()
        {
            var parser = new ResponseParser();
            Assert.True(parser.ParseErrorResponse(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CpmErrorResponse.json")));
            Assert.Equal("Client code already in use", parser.Message);
            Assert.Equal("6f0c7a3e-2d41-4c1b-9f1e-0a5b7c3d2e11", parser.OperationId);
            Assert.Equal("ClientFullSyncCommand", parser.OperationCommand);
            Assert.Equal("Planer", parser.OperationTags["Quelle"]);

            var file = Path.GetTempFileName();
            try
            {
                // The operation id sits inside an object under "value", and the command is taken
                // from the OriginalCommand tag.
                File.WriteAllText(file, "{\"message\":\"x\",\"header\":{\"operationId\":{\"value\":\"abc\"},\"operationTags\":{\"OriginalCommand\":\"FullSyncCommand\"}}}");
                Assert.True(parser.ParseErrorResponse(file));
                Assert.Equal("abc", parser.OperationId);
                Assert.Equal("FullSyncCommand", parser.OperationCommand);
                // Exactly one tag proves that the tags from the first parse were dropped.
                Assert.Single(parser.OperationTags);

                // An empty file makes the parser return false instead of throwing.
                File.WriteAllText(file, "");
                Assert.False(parser.ParseErrorResponse(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
