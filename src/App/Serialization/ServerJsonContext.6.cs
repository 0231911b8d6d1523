using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text.Json.Serialization;
using Accounts;
using ng.knock.server.lib;
using ng.lib.Configuration;
using static ng.knock.server.lib.Server;

namespace App.Serialization;

[JsonSourceGenerationOptions(
    WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase
)]
[JsonSerializable(typeof(ServerMetadata))]
[JsonSerializable(typeof(ProbeResult))]
[JsonSerializable(typeof(ConfigData))]
[JsonSerializable(typeof(KnownFingerprints))]
[JsonSerializable(typeof(ServerConfig))]
[JsonSerializable(typeof(BaseConfig))]
[JsonSerializable(typeof(IPAddress))]
[JsonSerializable(typeof(ServerRequest))]
[JsonSerializable(typeof(List<Client>))]
[JsonSerializable(typeof(BindingList<Client>))]
[JsonSerializable(typeof(ClientList<Client>))]
[JsonSerializable(typeof((int port, byte[] publicKey)))]
[JsonSerializable(typeof((int port, byte[] publicKey)))]
[JsonSerializable(typeof(Envelope))]
[JsonSerializable(typeof(ConnectionState))]
[JsonSerializable(typeof(ClientState))]
[JsonSerializable(typeof(ClientInfo))]
[JsonSerializable(typeof(ClientRecord))]
[JsonSerializable(typeof(Route))]
[JsonSerializable(typeof(Lease))]
[JsonSerializable(typeof(Report))]
[JsonSerializable(typeof(Notice))]
public partial class ServerJsonContext : JsonSerializerContext { }
