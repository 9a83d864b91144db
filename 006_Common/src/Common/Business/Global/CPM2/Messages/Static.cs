/*
 * Holds process-wide loggers shared by the message classes. Both default to NullLogger, so logging
 * calls work before a host assigns real loggers.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Common.Business.Global.CPM2.Messages
{
    public static class Static
    {
        private static ILogger _logger = NullLogger.Instance;
        public static ILogger Logger { get => _logger; set => _logger = value; }

        private static ILogger _progressUpdater = NullLogger.Instance;
        public static ILogger ProgressUpdater { get => _progressUpdater; set => _progressUpdater = value; }
    }
}
