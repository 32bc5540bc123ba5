// Stands in for the Lightstreamer .NET client (not the real library; own code written from its callers).
using System;

namespace com.lightstreamer.client
{
    /// <summary>Where and as whom the client connects; read at each connect. A change is reported to the client listeners.</summary>
    public class ConnectionDetails
    {
        private readonly Action<string> _changed;
        private string _serverAddress, _adapterSet, _user, _password;

        internal ConnectionDetails(Action<string> changed) => _changed = changed;

        /// <summary>"scheme://host:port" or "host:port"; only host and port are used.</summary>
        public string ServerAddress { get => _serverAddress; set { _serverAddress = value; _changed("serverAddress"); } }
        public string AdapterSet { get => _adapterSet; set { _adapterSet = value; _changed("adapterSet"); } }
        public string User { get => _user; set { _user = value; _changed("user"); } }
        public string Password { get => _password; set { _password = value; _changed("password"); } }
    }
}
