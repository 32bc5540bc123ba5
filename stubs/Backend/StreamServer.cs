// Stand-in for the streaming price server: the line protocol of stubs/Lightstreamer over TCP (see LightstreamerClient.cs there).
// A connection starts with CONNECT of a known user; each SUB names an adapter, items and fields; each row the store publishes goes, as
// "U adapter item field=value…", to every subscription of that adapter holding the item, with the fields it asked for. A subscription
// that asks for a snapshot first gets the current row ("S") where the store has one.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace FenvaRex.Backend;

/// <summary>
/// The constructor binds the listener, reports the port actually bound in Address (so port 0 yields
/// the system's choice), hooks the store's Published event and starts the accept loop, and each
/// accepted client is then served on its own task until it closes or DisposeAsync cancels. Publish
/// runs on the store's calling thread; it copies the connection list and matching subscriptions
/// under their locks, then writes through each connection's synchronized writer. A
/// CLIENTACCOUNTMARGIN subscription gets the current row as "U" even without asking for a snapshot.
/// </summary>
public sealed class StreamServer : IAsyncDisposable
{
    private sealed record Sub(string Adapter, string[] Items, string[] Fields);

    private sealed class Connection
    {
        public TextWriter Writer;
        public readonly Dictionary<string, Sub> Subs = new();
    }

    private readonly Store _store;
    private readonly TcpListener _listener;
    private readonly CancellationTokenSource _stop = new();
    private readonly List<Connection> _connections = new();

    public StreamServer(Store store, string address)
    {
        _store = store;
        var uri = new Uri(address);
        _listener = new TcpListener(IPAddress.Parse(uri.Host == "localhost" ? "127.0.0.1" : uri.Host), uri.Port);
        _listener.Start();
        Address = $"{uri.Scheme}://{uri.Host}:{((IPEndPoint)_listener.LocalEndpoint).Port}";
        store.Published += Publish;
        _ = AcceptAsync();
    }

    /// <summary>The bound address (scheme://host:port), as FENVAREX_STREAMING_URL names it.</summary>
    public string Address { get; }

    private async Task AcceptAsync()
    {
        while (!_stop.IsCancellationRequested)
        {
            TcpClient client;
            try
            {
                client = await _listener.AcceptTcpClientAsync(_stop.Token);
            }
            catch (Exception)
            {
                return;
            }
            _ = ServeAsync(client);
        }
    }

    private async Task ServeAsync(TcpClient client)
    {
        using var _ = client;
        var stream = client.GetStream();
        using var reader = new StreamReader(stream, new UTF8Encoding(false));
        var connection = new Connection { Writer = TextWriter.Synchronized(new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" }) };
        try
        {
            var connect = (await reader.ReadLineAsync(_stop.Token))?.Split('\t');
            if (connect is not { Length: >= 3 } || connect[0] != "CONNECT" || _store.FindUser(connect[2]) == null)
            {
                await connection.Writer.WriteLineAsync($"ERROR\t1\tunknown user {(connect is { Length: >= 3 } ? connect[2] : "")}");
                return;
            }
            lock (_connections)
                _connections.Add(connection);
            string line;
            while ((line = await reader.ReadLineAsync(_stop.Token)) != null)
                Receive(connection, line.Split('\t'));
        }
        catch (Exception e) when (e is IOException or OperationCanceledException or ObjectDisposedException)
        {
            // The client went away or the server stops.
        }
        finally
        {
            lock (_connections)
                _connections.Remove(connection);
        }
    }

    private void Receive(Connection connection, string[] parts)
    {
        switch (parts[0])
        {
            case "SUB" when parts.Length >= 7:
                var sub = new Sub(parts[3], parts[4].Split(' ', StringSplitOptions.RemoveEmptyEntries), parts[5].Split(' ', StringSplitOptions.RemoveEmptyEntries));
                lock (connection.Subs)
                    connection.Subs[parts[1]] = sub;
                if (parts[6] == "yes" || sub.Adapter == "CLIENTACCOUNTMARGIN")
                    foreach (var item in sub.Items)
                        if (_store.Snapshot(sub.Adapter, item) is { } row)
                            Send(connection, parts[6] == "yes" ? "S" : "U", sub, item, row);
                break;
            case "UNSUB" when parts.Length >= 2:
                lock (connection.Subs)
                    connection.Subs.Remove(parts[1]);
                break;
        }
    }

    private void Publish(string adapter, string item, IReadOnlyDictionary<string, string> row)
    {
        Connection[] connections;
        lock (_connections)
            connections = _connections.ToArray();
        foreach (var connection in connections)
        {
            Sub[] subs;
            lock (connection.Subs)
                subs = connection.Subs.Values.Where(s => s.Adapter == adapter && s.Items.Contains(item)).ToArray();
            foreach (var sub in subs)
                Send(connection, "U", sub, item, row);
        }
    }

    private static void Send(Connection connection, string kind, Sub sub, string item, IReadOnlyDictionary<string, string> row)
    {
        var fields = sub.Fields.Where(row.ContainsKey).Select(f => $"{f}={row[f]}");
        try
        {
            connection.Writer.WriteLine(string.Join("\t", new[] { kind, sub.Adapter, item }.Concat(fields)));
        }
        catch (Exception e) when (e is IOException or ObjectDisposedException)
        {
            // Gone: the reading side removes it.
        }
    }

    public ValueTask DisposeAsync()
    {
        _store.Published -= Publish;
        _stop.Cancel();
        _listener.Stop();
        return ValueTask.CompletedTask;
    }
}
