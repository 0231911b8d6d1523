namespace App.Tests;

using App.Serialization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ng.knock.server.lib;
using Xunit;
using static KnockServer;

public class KnockListenerTests
{
    const string Fingerprint = "1a2b:3c4d:5e6f:7a8b:9c0d:1e2f:3a4b:5c6d";
    /// <summary>
    /// {0} takes the host name. The rule comment carries host and fingerprint, and -w makes
    /// iptables wait for the xtables lock.
    /// </summary>
    const string Accept = "-w -I INPUT -p tcp -s 127.0.0.1 -m multiport --dports 22,443 -m comment --comment {0}/" + Fingerprint + " -j ACCEPT";
    const string Drop = "-w -I INPUT -s 127.0.0.1 -j DROP";

    [Fact]
    public async Task OpenKnockAcceptsThePortsAndRegistersTheClientThenRejectsAnotherFingerprint()
    {
        var client = NewClient();
        await using var server = await StartAsync(client);
        // Taken after start-up, so a stamp at or after it must come from the knock.
        var before = DateTime.Now;

        await server.SendAsync(Knock(client.Id, client.EncryptionKey.Key, RequestKind.OpenPorts, Fingerprint, "laptop"));
        Assert.Equal([string.Format(Accept, "laptop")], await server.WaitForFirewallCalls(1));
        var stored = new ClientStore(server.ClientsFile).GetClients()[client.Id];
        Assert.Equal(("laptop", Fingerprint), (stored.HostName, stored.Fingerprint.Text));
        Assert.True(stored.Updated >= before);

        // Same length and hex form with a different value, so the knock is refused for the
        // mismatch, not for its format.
        await server.SendAsync(Knock(client.Id, client.EncryptionKey.Key, RequestKind.OpenPorts, Fingerprint.Replace('1', 'f'), "laptop"));
        // ElementAtOrDefault makes a missing second call fail the comparison instead of throwing.
        Assert.Equal(Drop, (await server.WaitForFirewallCalls(2)).ElementAtOrDefault(1));
    }

    [Fact]
    public async Task ShortUnknownStaleAndWronglyKeyedKnocksAreLoggedAndDropped()
    {
        var client = NewClient();
        await using var server = await StartAsync(client);
        // In order: shorter than the 16-byte id, an unknown id, older than the 5000 ms period, and
        // a fresh random key.
        byte[][] rejected =
        [
            new byte[15],
            Knock(Guid.NewGuid(), client.EncryptionKey.Key, RequestKind.OpenPorts, Fingerprint, "laptop"),
            Knock(client.Id, client.EncryptionKey.Key, RequestKind.OpenPorts, Fingerprint, "laptop", DateTimeOffset.UtcNow.AddSeconds(-6)),
            Knock(client.Id, new EncryptionKey().Key, RequestKind.OpenPorts, Fingerprint, "laptop"),
        ];

        for (var i = 0; i < rejected.Length; i++)
        {
            await server.SendAsync(rejected[i]);
            // Each refused knock adds exactly one DROP and one error entry, so the counts grow by
            // one per pass.
            Assert.Equal(Enumerable.Repeat(Drop, i + 1), await server.WaitForFirewallCalls(i + 1));
            await server.WaitForLog(LogLevel.Error, i + 1);
            Assert.Equal(i + 1, server.Log.Count(entry => entry.Level == LogLevel.Error));
        }
    }

    [Fact]
    public async Task DisabledClientIsOnlyWarnedAbout()
    {
        var client = NewClient();
        client.Enabled = false;
        await using var server = await StartAsync(client);

        await server.SendAsync(Knock(client.Id, client.EncryptionKey.Key, RequestKind.OpenPorts, Fingerprint, "laptop"));
        await server.WaitForLog(LogLevel.Warning);

        Assert.Contains(server.Log, entry => entry.Level == LogLevel.Warning && entry.Text.Contains("laptop"));
        Assert.Empty(server.FirewallCalls);
    }

    [Fact]
    public async Task KeyRequestReturnsATemporaryKeyThatCanKnock()
    {
        var client = NewClient();
        await using var server = await StartAsync(client);

        await server.SendAsync(Knock(client.Id, client.EncryptionKey.Key, RequestKind.TemporaryKey, Fingerprint, "phone"));
        // Bounded at ten seconds, so a missing reply fails the test instead of hanging it.
        var reply = await server.Udp.ReceiveAsync().WaitAsync(TimeSpan.FromSeconds(10));
        var key = Decrypt(client.EncryptionKey.Key, reply.Buffer);
        // 32 bytes, the size of an AES-256 key.
        Assert.Equal(32, key.Length);

        // The temporary client is found through its key. Its id differs from the registered
        // client's.
        var temporary = server.Host.Services.GetRequiredService<SessionManager>().SessionClients.Values.Single(candidate => candidate.EncryptionKey.Key.SequenceEqual(key));
        await server.SendAsync(Knock(temporary.Id, key, RequestKind.OpenPorts, Fingerprint, "phone"));
        Assert.Equal([string.Format(Accept, "phone")], await server.WaitForFirewallCalls(1));
    }

    [Fact]
    public async Task SessionRequestIsAccepted()
    {
        var client = NewClient();
        await using var server = await StartAsync(client);

        await server.SendAsync(Knock(client.Id, client.EncryptionKey.Key, RequestKind.Session, Fingerprint, "laptop"));
        // No firewall call or log entry marks completion, so a fixed delay stands in before
        // checking that nothing happened.
        await Task.Delay(500);

        Assert.DoesNotContain(server.Log, entry => entry.Level >= LogLevel.Error);
        Assert.Empty(server.FirewallCalls);
    }

    [Fact]
    public async Task StoppingDeletesEveryInsertedRuleNewestFirst()
    {
        var client = NewClient();
        await using var server = await StartAsync(client);
        await server.SendAsync(Knock(client.Id, client.EncryptionKey.Key, RequestKind.OpenPorts, Fingerprint, "laptop"));
        await server.WaitForFirewallCalls(1);
        // A single byte is too short for an id and adds a DROP.
        await server.SendAsync(new byte[1]);
        await server.WaitForFirewallCalls(2);

        await server.Host.StopAsync();

        var accept = string.Format(Accept, "laptop");
        // Deletion runs in the reverse order of insertion.
        Assert.Equal([accept, Drop, Drop.Replace("-I", "-D"), accept.Replace("-I", "-D")], server.FirewallCalls);
    }
}
