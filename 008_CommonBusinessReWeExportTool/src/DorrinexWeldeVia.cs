/*
 * Wraps a library connection. The connection is created on the first access of Connector from the
 * stored user name, the stored password and the detected connection type, and Dispose closes and
 * disposes it.
 */
using System;

using WeldeVia.Definitions;

namespace Common.Business.ReWe.ExportTool
{
    public class DorrinexWeldeVia : IDisposable
    {
        /// <summary>
        /// Passed unchanged to ConnectToLibrary when Connector first creates the connection.
        /// </summary>
        private string _bbsUser;
        private string _bbsPw;

        #region ResourceConnection
        private IBOLibrary _connector;

        public IBOLibrary Connector
        {
            get
            {
                // Later accesses reuse this same connection until Dispose clears the field.
                if (_connector == null)
                {
                    WeldeVia.Definitions.ResourceConnection.ConnectionType cType = ConnectionType;
                    _connector = WeldeVia.Definitions.ResourceConnection.ConnectToLibrary(cType, _bbsUser, _bbsPw);
                }

                return _connector;
            }
        }

        /// <summary>
        /// If detection throws, the desktop type is used. If detection succeeds but no current type
        /// is set, the enum's default value is returned.
        /// </summary>
        public static WeldeVia.Definitions.ResourceConnection.ConnectionType ConnectionType
        {
            get
            {
                WeldeVia.Definitions.ResourceConnection.ConnectionType connectionType;
                try
                {
                    WeldeVia.Definitions.ResourceConnection.DetectConnectionType();
                    connectionType = WeldeVia.Definitions.ResourceConnection.CurrentConnectionType.GetValueOrDefault();
                }
                catch (Exception)
                {
                    connectionType = WeldeVia.Definitions.ResourceConnection.ConnectionType.Desktop;
                }
                return connectionType;
            }
        }

        public DorrinexWeldeVia(string bbsUser, string bbsPw) : base()
        {
            _bbsUser = bbsUser;
            _bbsPw = bbsPw;
        }

        #endregion ResourceConnection

        #region IDisposable Members

        public void Dispose()
        {
            Static.Trace.TraceInformation("BDVCustomFibu: Dispose().");
            Dispose(true);
            // Take yourself off of the finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes the connection only if it is open, then disposes it and clears the field, so a
        /// second Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_connector != null)
                {
                    if (_connector.IsOpen())
                    {
                        _connector.Close();
                    }
                    _connector.Dispose();
                    _connector = null;
                }
            }
        }

        #endregion IDisposable Members
    }
}
