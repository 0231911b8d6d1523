namespace App.Tests;

using ng.knock.server.lib;
using ng.lib.Configuration;
using System.Net;
using Xunit;

public class JsonTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own temporary folder.
    /// </summary>
    readonly string Directory = System.IO.Directory.CreateTempSubdirectory("json").FullName;

    [Fact]
    public async Task SettingsAreReadFromTheirJsonForm()
    {
        var path = Path.Combine(Directory, "server.json");
        File.WriteAllText(path, """{ "interfaceAddress": "127.0.0.1", "listenerPort": 62201, "validTicketPeriod": 5000 }""");

        var config = new ConfigWrapper<ServerConfig>(path);

        // The camel-case JSON names map to the properties, and the address text is parsed into an
        // IPAddress.
        Assert.Equal((IPAddress.Loopback, 62201, 5000), (config.Get().InterfaceAddress, config.Get().ListenerPort, config.Get().ValidTicketPeriod));
        Assert.Equal(IPAddress.Loopback, await config.GetServerAddressAsync());
    }

    [Fact]
    public async Task ClientsRoundTripThroughTheStore()
    {
        var path = Path.Combine(Directory, "clients.json");
        File.WriteAllText(path, "[]");
        var store = new ClientStore(path);
        var client = new Client { Id = Guid.NewGuid(), Enabled = true, SecuredPorts = [22, 443], Updated = new DateTime(2026, 12, 13, 20, 0, 0) };
        client.Register("laptop", new("1a2b:3c4d:5e6f:7a8b:9c0d:1e2f:3a4b:5c6d"));
        store.GetClients()[client.Id] = client;

        await store.SaveAsync();
        var read = new ClientStore(path).GetClients()[client.Id];

        // The exact text, including the space after the colon, ties this test to the store's
        // output format.
        Assert.Contains("\"fingerprint\": \"1a2b:3c4d:5e6f:7a8b:9c0d:1e2f:3a4b:5c6d\"", File.ReadAllText(path));
        // The key is generated with the client and is compared byte for byte after the round trip.
        Assert.Equal(client.EncryptionKey.Key, read.EncryptionKey.Key);
        Assert.Equal((client.Enabled, client.HostName, client.Fingerprint, client.Updated), (read.Enabled, read.HostName, read.Fingerprint, read.Updated));
        Assert.Equal(client.SecuredPorts, read.SecuredPorts);
    }
}
