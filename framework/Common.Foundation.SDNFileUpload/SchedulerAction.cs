using System;
using System.Collections.Generic;
using Common.Foundation.Global.ConnectSDN;
using Dorrinex.Diagnostics;
using WeldeVia.Definitions;

namespace Common.Foundation.SDNFileUpload
{
    /// <summary>
    /// A job of the scheduler that sends a file to the SDN portal. The scheduler finds it by <see cref="ActionName"/>,
    /// fills <see cref="Properties"/> and calls <see cref="Execute"/>; the job builds its file and hands it to
    /// <see cref="UploadFile"/> with a <see cref="MessageDescription"/>.
    /// </summary>
    public abstract class SchedulerAction
    {
        private static readonly TraceSource Trace = new TraceSource("Common.Foundation.SDNFileUpload");

        /// <summary>The job's name, under which the scheduler knows it.</summary>
        protected abstract string ActionName { get; }

        protected abstract void ExecuteCore(IBOLibrary library);

        /// <summary>The properties the scheduler hands to the job.</summary>
        public List<ActionProperty> Properties { get; } = new List<ActionProperty>();

        /// <summary>Send over the portal's up/down channel rather than the web sender.</summary>
        public bool SendDataOverPortal { get; set; }

        /// <summary>A message in the CPM2 format, for the practice rather than for a client.</summary>
        public bool IsCpm2Message { get; set; }

        /// <summary>The error of the last failed upload, null while none failed.</summary>
        public Exception Exception { get; private set; }

        public string Name => ActionName;

        public void Execute(IBOLibrary library)
        {
            Trace.TraceInformation("{0} startet", ActionName);
            ExecuteCore(library);
        }

        protected bool TryGetProperty(string name, out ActionProperty property)
        {
            property = Properties.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            return property != null;
        }

        /// <summary>A new message with a new id; its description is the command name until the job sets one.</summary>
        protected MessageDescription CreateMessageDescription(string commandName, string pathId, string applicationId, string receiver)
        {
            return new MessageDescription
            {
                CommandName = commandName,
                PathId = pathId,
                ApplicationId = applicationId,
                Receiver = receiver,
                Description = commandName,
                messageId = Guid.NewGuid().ToString(),
            };
        }

        /// <summary>Sends the file with its description to the SDN portal; false (and <see cref="Exception"/>) on failure.</summary>
        protected bool UploadFile(string fullPath, MessageDescription md)
        {
            try
            {
                var connection = new SDNConnect();
                connection.Connect();
                connection.UploadMessage(fullPath, md);
                Trace.TraceInformation("{0}: {1} an {2} gesendet ({3})", ActionName, md.CommandName, md.Receiver, md.messageId);
                return true;
            }
            catch (Exception ex)
            {
                Exception = ex;
                LogError($"Fehler beim Upload von '{fullPath}': ", ex);
                return false;
            }
        }

        protected void LogError(string message, Exception ex)
        {
            LogError(message + ex);
        }

        protected void LogError(string message)
        {
            Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, message);
        }
    }
}
