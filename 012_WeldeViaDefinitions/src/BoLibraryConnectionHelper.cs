/*
 * Opens a connection to the BO library and holds its lock context for the helper's lifetime.
 * Dispose releases the context before closing and disposing the library, and each step tolerates a
 * failed connection where BoLibrary is null.
 */
using WeldeVia.Definitions.Enums;
using System;

namespace WeldeVia.Definitions
{
    public class BoLibraryConnectionHelper : IDisposable
    {
        public readonly IBOLibrary BoLibrary;
        private readonly IContext _boLibContext;
        public BoLibraryConnectionHelper()
            : this(false)
        {
        }
        public BoLibraryConnectionHelper(bool useEmbedded)
        {
            // The connection type lives in shared state and is detected only when none is set yet.
            ResourceConnection.CurrentConnectionType = ResourceConnection.CurrentConnectionType ?? ResourceConnection.DetectConnectionType();
            OpenMode openMode = useEmbedded ? OpenMode.UsePreLoadedSettings : OpenMode.NormalOpen;
            this.BoLibrary = ResourceConnection.ConnectToLibrary(openMode);
            if (this.BoLibrary != null)
            {
                _boLibContext = this.BoLibrary.Lock();
            }
        }
        /// <summary>
        /// With user or password null or empty, connectionType is ignored and the default
        /// connection is opened instead.
        /// </summary>
        public BoLibraryConnectionHelper(ResourceConnection.ConnectionType connectionType, string user, string password)
        {
            if (String.IsNullOrEmpty(user) || String.IsNullOrEmpty(password))
            {
                ResourceConnection.CurrentConnectionType = ResourceConnection.CurrentConnectionType ?? ResourceConnection.DetectConnectionType();
                this.BoLibrary = ResourceConnection.ConnectToLibrary();
            }
            else
            {
                this.BoLibrary = ResourceConnection.ConnectToLibrary(connectionType, user, password);
            }

            // Callers must check BoLibrary for null; in that case no lock is taken.
            if (this.BoLibrary != null)
            {
                _boLibContext = this.BoLibrary.Lock();
            }
        }

        public void Dispose()
        {
            _boLibContext?.Dispose();
            this.BoLibrary?.Close();
            this.BoLibrary?.Dispose();
        }
    }
}
