namespace SOLRIRO.FenvaRex.Services.Lightstreamer
{
	public class ConnectionInfo
	{
		/**
	     * Reconnection timeout in millis for connection.
	     */
		public long ReconnectionTimeoutMillis { get; set; }

		public string PushServerUrl { get; set; }

		/**
	     * Adapter contact for subscription and fetch operations towards the Server.
	     */
		public string Adapter { get; set; }

		/**
	     * Username used in Login request.
	     */
		public string Username { get; set; }

		/**
	     * Password used in Login request.
	     */
		public string Password { get; set; }

		/**
	     * Content-lenght used for creating socket
	     */
		public long ContentLength { get; set; }

		/**
	     * Timeout for establishing a connection with the server.
	     */
		public int ConnectTimeoutMillis { get; set; }

		public int RecoveryTimeoutMillis { get; set; }

		public int KeepaliveMillis { get; set; }
		public int ProbeWarningMillis { get; set; }
		public int ProbeTimeoutMillis { get; set; }
		public int StreamingTimeoutMillis { get; set; }
		public bool Disable { get; set; }

	}

}
