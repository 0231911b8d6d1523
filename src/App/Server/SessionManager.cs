namespace ng.knock.server.lib;

using App.Serialization;
using System;
using System.Collections.Concurrent;

/// <summary>
/// Sessions and the temporary clients that key requests make, kept in memory.
/// </summary>
public class SessionManager
{
    public readonly ConcurrentDictionary<Guid, Client> SessionClients = new();

    public Session CreateSession(Client client) => new(Guid.NewGuid(), client.HostName);

    /// <summary>
    /// Makes a temporary client with a new id and key, bound to the requesting host and
    /// fingerprint, that opens the reference client's ports.
    /// </summary>
    public Client CreateTemporaryClient(Client reference, Handshake request)
    {
        var client = new Client
        {
            Id = Guid.NewGuid(),
            EncryptionKey = new EncryptionKey(),
            HostName = request.HostName(),
            Fingerprint = request.Fingerprint(),
            SecuredPorts = reference.SecuredPorts,
            Enabled = true,
            Updated = DateTime.Now,
        };
        SessionClients[client.Id] = client;
        return client;
    }
}
