// Stands in for the Lightstreamer .NET client (not the real library; own code written from its callers).
//
// Transport (in place of the real protocol): one TCP connection to ConnectionDetails.ServerAddress ("scheme://host:port" or
// "host:port"; the scheme is ignored), UTF-8 lines ending in '\n', tokens separated by TAB (values hold no TAB or newline).
//   client -> server:  CONNECT <adapterSet> <user> <password> <keepaliveMillis>             first line of every connection
//                      SUB <subId> <mode> <dataAdapter> <items> <fields> <snapshot yes|no>  items/fields space-separated; items = the group when one is set
//                      UNSUB <subId>
//   server -> client:  U <dataAdapter> <item> <field>=<value> ...   update of one item (S instead of U: a snapshot update); it goes to every
//                                                                   subscription of that adapter holding the item; a field left out keeps
//                                                                   its last value in MERGE mode, is null otherwise; "<field>=" is empty
//                      ERROR <code> <message>                        reported to onServerError; the client then disconnects
//                      any other line (e.g. PROBE) is ignored.
// After a lost or refused connection the status is DISCONNECTED:WILL-RETRY and the client tries again every RetryDelayMillis,
// sending all its subscriptions again once connected.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace com.lightstreamer.client
{
    public class LightstreamerClient
    {
        private const int RetryDelayMillis = 2000;
        private const string Connected = "CONNECTED:WS-STREAMING";
        private readonly object _lock = new object();
        private readonly List<ClientListener> _listeners = new List<ClientListener>();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();
        private CancellationTokenSource _session;
        private TextWriter _writer;
        private string _status = "DISCONNECTED";
        private int _lastSubscriptionId;

        public LightstreamerClient(string serverAddress, string adapterSet)
        {
            connectionDetails = new ConnectionDetails(PropertyChanged) { ServerAddress = serverAddress, AdapterSet = adapterSet };
            connectionOptions = new ConnectionOptions(PropertyChanged);
        }

        public ConnectionDetails connectionDetails { get; }
        public ConnectionOptions connectionOptions { get; }

        /// <summary>DISCONNECTED, CONNECTING, CONNECTED:WS-STREAMING or DISCONNECTED:WILL-RETRY.</summary>
        public string Status { get { lock (_lock) return _status; } }

        public IList<Subscription> Subscriptions { get { lock (_lock) return _subscriptions.ToList(); } }

        public void addListener(ClientListener listener)
        {
            lock (_lock)
            {
                if (listener == null || _listeners.Contains(listener)) return;
                _listeners.Add(listener);
            }
            listener.onListenStart();
        }

        public void removeListener(ClientListener listener)
        {
            lock (_lock)
                if (listener == null || !_listeners.Remove(listener)) return;
            listener.onListenEnd();
        }

        /// <summary>Starts connecting in the background unless a connection is open or being opened.</summary>
        public void connect()
        {
            CancellationTokenSource session;
            lock (_lock)
            {
                if (_session != null) return;
                _session = session = new CancellationTokenSource();
            }
            SetStatus("CONNECTING", session.Token);
            Task.Run(() => RunAsync(session.Token));
        }

        public void disconnect()
        {
            CancellationTokenSource session;
            lock (_lock)
            {
                session = _session;
                _session = null;
                _writer = null;
            }
            if (session == null) return;
            session.Cancel();
            SetStatus("DISCONNECTED", CancellationToken.None);
        }

        public void subscribe(Subscription subscription)
        {
            lock (_lock)
            {
                if (_subscriptions.Contains(subscription))
                    throw new InvalidOperationException("The subscription is already active.");
                subscription.Id = ++_lastSubscriptionId;
                _subscriptions.Add(subscription);
                if (_writer == null) return; // sent on connecting
            }
            SendSubscription(subscription);
        }

        public void unsubscribe(Subscription subscription)
        {
            lock (_lock)
                if (!_subscriptions.Remove(subscription))
                    throw new InvalidOperationException("The subscription is not active.");
            subscription.ClearValues();
            if (Send("UNSUB", subscription.Id.ToString()))
                subscription.Notify(l => l.onUnsubscription());
        }

        private async Task RunAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    await ReadSessionAsync(token);
                }
                catch (Exception) when (!token.IsCancellationRequested)
                {
                    // Refused, lost or timed out: retried below.
                }
                catch (Exception)
                {
                    return;
                }

                SetStatus("DISCONNECTED:WILL-RETRY", token);
                try
                {
                    await Task.Delay(RetryDelayMillis, token);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                SetStatus("CONNECTING", token);
            }
        }

        private async Task ReadSessionAsync(CancellationToken token)
        {
            var (host, port) = ParseAddress(connectionDetails.ServerAddress);
            using var tcp = new TcpClient();
            using (var attempt = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                if (connectionOptions.ReconnectTimeout > 0)
                    attempt.CancelAfter(TimeSpan.FromMilliseconds(connectionOptions.ReconnectTimeout));
                await tcp.ConnectAsync(host, port, attempt.Token);
            }
            var stream = tcp.GetStream();
            using var reader = new StreamReader(stream, new UTF8Encoding(false));
            var writer = TextWriter.Synchronized(new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" });
            // CONNECT goes first; the subscriptions made before the writer is shared are sent here, later ones by subscribe().
            writer.WriteLine(string.Join("\t", "CONNECT", connectionDetails.AdapterSet ?? string.Empty, connectionDetails.User ?? string.Empty,
                connectionDetails.Password ?? string.Empty, connectionOptions.KeepaliveInterval.ToString()));
            List<Subscription> pending;
            lock (_lock)
            {
                if (token.IsCancellationRequested) return;
                _writer = writer;
                pending = _subscriptions.ToList();
            }
            try
            {
                SetStatus(Connected, token);
                foreach (var subscription in pending)
                    SendSubscription(subscription);

                string line;
                while ((line = await reader.ReadLineAsync(token)) != null)
                    Receive(line);
                throw new IOException("The server closed the connection.");
            }
            finally
            {
                lock (_lock)
                    if (_writer == writer) _writer = null;
            }
        }

        private void Receive(string line)
        {
            var parts = line.Split('\t');
            switch (parts[0])
            {
                case "U" when parts.Length >= 3:
                case "S" when parts.Length >= 3:
                    var changes = parts.Skip(3).Select(p => p.Split('=', 2)).Select(p => new KeyValuePair<string, string>(p[0], p.Length > 1 ? p[1] : null)).ToList();
                    foreach (var subscription in Subscriptions.Where(s => s.DataAdapter == parts[1]))
                    {
                        var position = subscription.PositionOf(parts[2]);
                        if (position > 0)
                            subscription.Deliver(parts[2], position, parts[0] == "S", changes);
                    }
                    break;
                case "ERROR" when parts.Length >= 2 && int.TryParse(parts[1], out var code):
                    NotifyClient(l => l.onServerError(code, parts.Length > 2 ? parts[2] : string.Empty));
                    disconnect();
                    break;
            }
        }

        private void SendSubscription(Subscription subscription)
        {
            if (Send("SUB", subscription.Id.ToString(), subscription.Mode, subscription.DataAdapter, subscription.ItemsText,
                    subscription.FieldsText, subscription.RequestedSnapshot == "yes" ? "yes" : "no"))
                subscription.Notify(l => l.onSubscription());
        }

        /// <summary>Writes one line if connected; false when there is no connection (the line is then not needed:
        /// subscriptions are sent again on connecting).</summary>
        private bool Send(params string[] tokens)
        {
            TextWriter writer;
            lock (_lock)
                writer = _writer;
            if (writer == null) return false;
            try
            {
                writer.WriteLine(string.Join("\t", tokens.Select(t => t ?? string.Empty)));
                return true;
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                return false;
            }
        }

        private void SetStatus(string status, CancellationToken token)
        {
            lock (_lock)
            {
                if (token.IsCancellationRequested || _status == status) return;
                _status = status;
            }
            NotifyClient(l => l.onStatusChange(status));
        }

        private void PropertyChanged(string property) => NotifyClient(l => l.onPropertyChange(property));

        private void NotifyClient(Action<ClientListener> notification)
        {
            ClientListener[] listeners;
            lock (_lock)
                listeners = _listeners.ToArray();
            foreach (var listener in listeners)
                notification(listener);
        }

        private static (string Host, int Port) ParseAddress(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
                throw new InvalidOperationException("No server address is set.");
            var uri = new Uri(address.Contains("://") ? address : "tcp://" + address);
            if (uri.Port <= 0)
                throw new InvalidOperationException($"The server address {address} names no port.");
            return (uri.Host, uri.Port);
        }
    }
}
