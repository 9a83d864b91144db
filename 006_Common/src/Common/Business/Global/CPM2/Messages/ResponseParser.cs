/*
 * Reads a JSON error response from a file and stores its message, operation id and operation tags
 * in fields that the read-only properties expose. The JSON is loaded as a dynamic ExpandoObject,
 * so a missing member throws a RuntimeBinderException. The parser uses that exception to choose
 * between two layouts: ids nested under header.operationCommand.header, or ids placed directly
 * under header. An instance can be reused, since each parse overwrites the fields.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;

namespace Common.Business.Global.CPM2.Messages
{
    public class ResponseParser
    {
        protected string _Message;
        protected string _OperationCommand;
        protected string _OperationId;
        /// <summary>
        /// Created once and cleared on each parse rather than replaced, so a reference taken from
        /// OperationTags also sees later parses.
        /// </summary>
        protected Dictionary<string, string> _OperationTags;

        public ResponseParser()
        {
            _OperationTags = new Dictionary<string, string>();
        }

        public string Message
        {
            get { return _Message; }
        }

        public string OperationCommand
        {
            get { return _OperationCommand; }
        }

        public string OperationId
        {
            get { return _OperationId; }
        }

        public Dictionary<string, string> OperationTags
        {
            get { return _OperationTags; }
        }

        /// <summary>
        /// Returns false and leaves every field untouched when the file is empty. Otherwise it
        /// returns true even if the id or tags were not found. A missing top-level message property
        /// is not caught and escapes to the caller.
        /// </summary>
        public bool ParseErrorResponse(string filename)
        {
            bool result = false;
            Static.Logger.LogInformation("Enter ParseErrorResponse\n");
            // Filter Response.json
            string text = File.ReadAllText(filename);
            if (!string.IsNullOrEmpty(text))
            {
                dynamic resp = JsonConvert.DeserializeObject<ExpandoObject>(text, new ExpandoObjectConverter());
                _Message = resp.message.ToString();
                try
                {
                    // Only this lookup can reach the outer catch, because later binder failures in
                    // this branch are caught locally. Example:
                    // {"message":"m","header":{"operationId":{"value":"42"},"operationTags":{"OriginalCommand":"Foo"}}}
                    // has no operationCommand, so the fallback yields OperationId "42" and
                    // OperationCommand "Foo".
                    dynamic command = resp.header.operationCommand;
                    try
                    {
                        // Binding to string fails when value is absent or is not a string, such as
                        // a JSON number, which arrives as long; either case gives an empty id.
                        _OperationId = command.header.operationId.value;
                    }
                    catch (RuntimeBinderException ex)
                    {
                        _OperationId = string.Empty;
                        Static.Logger.LogError("Parse OperationId: " + ex.GetType().Name + ": " + ex.Message + "\n " + ex.StackTrace + "\n");
                    }
                    _OperationTags.Clear();
                    try
                    {
                        dynamic d = command.header.operationTags;
                        foreach (KeyValuePair<string, object> kvp in (IDictionary<string, object>)d)
                        {
                            _OperationTags.Add(kvp.Key, kvp.Value.ToString());
                        }
                        // Sets OperationCommand to null when the tag is absent. If the tag lookup
                        // throws before this line, the value from an earlier parse stays.
                        _OperationTags.TryGetValue("OriginalCommand", out _OperationCommand);
                    }
                    catch (RuntimeBinderException ex)
                    {
                        Static.Logger.LogError("Parse OperationTags: " + ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace + "\n");
                    }
                }
                catch (RuntimeBinderException)
                {
                    try
                    {
                        _OperationId = resp.header.operationId.value;
                    }
                    catch (RuntimeBinderException ex)
                    {
                        _OperationId = string.Empty;
                        Static.Logger.LogError("Parse OperationId: " + ex.GetType().Name + ": " + ex.Message + "\n " + ex.StackTrace + "\n");
                    }
                    _OperationTags.Clear();
                    try
                    {
                        dynamic d = resp.header.operationTags;
                        foreach (KeyValuePair<string, object> kvp in (IDictionary<string, object>)d)
                        {
                            _OperationTags.Add(kvp.Key, kvp.Value.ToString());
                        }
                        _OperationTags.TryGetValue("OriginalCommand", out _OperationCommand);
                    }
                    catch (RuntimeBinderException ex)
                    {
                        Static.Logger.LogError("Parse OperationTags: " + ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace + "\n");
                    }
                }
                result = true;
            }
            Static.Logger.LogInformation("Leave ParseErrorResponse\n");
            return result;
        }
    }
}
