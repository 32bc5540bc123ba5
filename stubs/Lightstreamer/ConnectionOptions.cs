// Stands in for the Lightstreamer .NET client (not the real library; own code written from its callers).
using System;

namespace com.lightstreamer.client
{
    /// <summary>Timing of the connection, in milliseconds: ReconnectTimeout bounds each connection attempt, KeepaliveInterval goes to the
    /// server with CONNECT; the other two are kept for the caller. A change is reported to the client listeners.</summary>
    public class ConnectionOptions
    {
        private readonly Action<string> _changed;
        private long _reconnectTimeout = 3000, _idleTimeout = 19000, _sessionRecoveryTimeout = 15000, _keepaliveInterval;

        internal ConnectionOptions(Action<string> changed) => _changed = changed;

        /// <summary>How long one connection attempt may take before it is given up and retried.</summary>
        public long ReconnectTimeout { get => _reconnectTimeout; set { _reconnectTimeout = value; _changed("reconnectTimeout"); } }

        public long IdleTimeout { get => _idleTimeout; set { _idleTimeout = value; _changed("idleTimeout"); } }

        public long SessionRecoveryTimeout { get => _sessionRecoveryTimeout; set { _sessionRecoveryTimeout = value; _changed("sessionRecoveryTimeout"); } }

        public long KeepaliveInterval { get => _keepaliveInterval; set { _keepaliveInterval = value; _changed("keepaliveInterval"); } }
    }
}
