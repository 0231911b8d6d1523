namespace ng.knock.server.lib;

using App.Serialization;
using System;
using System.Collections.Generic;

/// <summary>
/// A knock client: its key, the ports a valid knock opens, and the host name and fingerprint
/// that its first knock binds.
/// </summary>
public class Client
{
    public Guid Id { get; set; }
    public EncryptionKey EncryptionKey { get; set; } = new();
    public bool Enabled { get; set; }
    public string HostName { get; set; } = string.Empty;
    public Packet Fingerprint { get; set; } = Packet.Sample;
    public List<ushort> SecuredPorts { get; set; } = [];
    public DateTime Updated { get; set; }

    public void Register(string hostName, Packet fingerprint)
    {
        HostName = hostName;
        Fingerprint = fingerprint;
    }
}
