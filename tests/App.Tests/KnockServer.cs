namespace App.Tests;

using App.Serialization;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using ng.knock.server.lib;
using System.Collections.Concurrent;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The knock server as Program joins it, on loopback in a folder of its own, with a recording
/// iptables script first on PATH, and a client socket to knock from.
/// </summary>
sealed class KnockServer : IAsyncDisposable, ILoggerProvider, ILogger
{
    /// <summary>
    /// Static, so the script directory and PATH change are set up once per process.
    /// </summary>
    static readonly string ScriptDirectory = Directory.CreateTempSubdirectory("iptables").FullName;

    static KnockServer()
    {
        var script = Path.Combine(ScriptDirectory, "iptables");
        // Appends its arguments to the file named in KNOCK_TEST_IPTABLES_LOG.
        File.WriteAllText(script, "#!/bin/sh\necho \"$*\" >> \"$KNOCK_TEST_IPTABLES_LOG\"\n");
        // SetUnixFileMode throws on Windows, so these tests need a Unix host.
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        // Prepended, so this script is found before any real iptables.
        Environment.SetEnvironmentVariable("PATH", ScriptDirectory + ":" + Environment.GetEnvironmentVariable("PATH"));
    }

    public readonly string DataDirectory = Directory.CreateTempSubdirectory("knock").FullName;
    public readonly ConcurrentQueue<(LogLevel Level, string Text)> Log = new();
    public readonly UdpClient Udp = new(new IPEndPoint(IPAddress.Loopback, 0));
    public IHost Host = null!;
    int Port;

    string FirewallLog => Path.Combine(DataDirectory, "iptables.log");
    public string ClientsFile => Path.Combine(DataDirectory, "clients.json");

    public static async Task<KnockServer> StartAsync(params Client[] clients)
    {
        var server = new KnockServer();
        // Binding port 0 makes the system pick a free port. The probe is closed so the listener
        // can bind that port.
        using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            server.Port = ((IPEndPoint)probe.Client.LocalEndPoint!).Port;
        File.WriteAllText(Path.Combine(server.DataDirectory, "server.json"),
            $$"""{ "interfaceAddress": "127.0.0.1", "listenerPort": {{server.Port}}, "validTicketPeriod": 5000 }""");
        File.WriteAllText(server.ClientsFile, "[]");
        var store = new ClientStore(server.ClientsFile);
        foreach (var client in clients) store.GetClients()[client.Id] = client;
        await store.SaveAsync();

        // Set before the host starts, so the script run by the server writes into this server's
        // folder.
        Environment.SetEnvironmentVariable("KNOCK_TEST_IPTABLES_LOG", server.FirewallLog);
        var builder = Program.CreateBuilder(server.DataDirectory);
        // Every log entry, at every level, lands in Log for the tests to count.
        builder.Logging.AddProvider(server);
        server.Host = builder.Build();
        await server.Host.StartAsync();
        // The listener binds its socket on its own task, which may run after StartAsync returns.
        await Until(() => IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners().Any(endPoint => endPoint.Port == server.Port));
        return server;
    }

    public static Client NewClient() => new() { Id = Guid.NewGuid(), Enabled = true, SecuredPorts = [22, 443] };

    /// <summary>
    /// A knock datagram as the README lays it out: the client id, then AES-CBC under the key with
    /// the IV in front, of kind, stamp, fingerprint and host name.
    /// </summary>
    public static byte[] Knock(Guid id, byte[] key, RequestKind kind, string fingerprint, string hostName, DateTimeOffset? stamp = null)
    {
        // The layout is one kind byte, then eight stamp bytes in machine byte order, then
        // fingerprint and host name with no separator or length.
        byte[] plain = [(byte)kind, .. BitConverter.GetBytes((stamp ?? DateTimeOffset.UtcNow).ToUnixTimeMilliseconds()),
            .. Encoding.UTF8.GetBytes(fingerprint), .. Encoding.UTF8.GetBytes(hostName)];
        using var aes = Aes.Create();
        aes.Key = key;
        // The layout is a 16-byte id, then the random 16-byte IV from Aes.Create, then
        // PKCS7-padded ciphertext. The key must be 16, 24 or 32 bytes.
        return [.. id.ToByteArray(), .. aes.IV, .. aes.EncryptCbc(plain, aes.IV)];
    }

    public static byte[] Decrypt(byte[] key, byte[] message)
    {
        using var aes = Aes.Create();
        aes.Key = key;
        // Replies carry no id, only the IV in the first 16 bytes and the ciphertext after it.
        return aes.DecryptCbc(message.AsSpan(16), message.AsSpan(0, 16));
    }

    public Task SendAsync(byte[] datagram) => Udp.SendAsync(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, Port));

    /// <summary>
    /// Empty until the script first runs.
    /// </summary>
    public string[] FirewallCalls => File.Exists(FirewallLog) ? File.ReadAllLines(FirewallLog) : [];

    public async Task<string[]> WaitForFirewallCalls(int count)
    {
        await Until(() => FirewallCalls.Length >= count);
        return FirewallCalls;
    }

    public Task WaitForLog(LogLevel level, int count = 1) => Until(() => Log.Count(entry => entry.Level == level) >= count);

    /// <summary>
    /// Polls until the condition holds or ten seconds have passed.
    /// </summary>
    static async Task Until(Func<bool> condition)
    {
        // Returns silently after ten seconds, leaving the caller's assertion to fail.
        for (var waited = 0; !condition() && waited < 10000; waited += 50)
            await Task.Delay(50);
    }

    public async ValueTask DisposeAsync()
    {
        // Stopping first lets the server delete its rules before the host is disposed.
        await Host.StopAsync();
        Host.Dispose();
        Udp.Dispose();
    }

    ILogger ILoggerProvider.CreateLogger(string categoryName) => this;
    /// <summary>
    /// The provider is this server, released by DisposeAsync, so the logging system's call does
    /// nothing.
    /// </summary>
    void IDisposable.Dispose() { }
    IDisposable? ILogger.BeginScope<TState>(TState state) => null;
    bool ILogger.IsEnabled(LogLevel logLevel) => true;
    void ILogger.Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) =>
        Log.Enqueue((logLevel, formatter(state, exception)));
}
