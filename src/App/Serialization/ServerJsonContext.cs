using Accounts;
using ng.knock.server.lib;
using ng.knock.server.lib.Server;
using ng.lib.Configuration;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace App.Serialization;

[JsonSerializable(typeof(ServerMetadata))]
[JsonSerializable(typeof(ProbeResult))]
[JsonSerializable(typeof(ConfigData))]
[JsonSerializable(typeof(KnownFingerprints))]
[JsonSerializable(typeof(ServerConfig))]
[JsonSerializable(typeof(BaseConfig))]
[JsonSerializable(typeof(System.Net.IPAddress))]
[JsonSerializable(typeof(ServerRequest))]
[JsonSerializable(typeof(List<Client>))]
[JsonSerializable(typeof(BindingList<Client>))]
[JsonSerializable(typeof(ClientList<Client>))]
[JsonSerializable(typeof((int Length, byte[] Buffer)))]
[JsonSerializable(typeof((int Length, byte[] Buffer)?))]
[JsonSerializable(typeof(Envelope))]
[JsonSerializable(typeof(ConnectionState))]
[JsonSerializable(typeof(ClientState))]
[JsonSerializable(typeof(ClientInfo))]
[JsonSerializable(typeof(ClientRecord))]
[JsonSerializable(typeof(Route))]
[JsonSerializable(typeof(Lease))]
[JsonSerializable(typeof(Report))]
[JsonSerializable(typeof(Notice))]

[JsonSourceGenerationOptions(WriteIndented = true, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
public partial class ServerJsonContext : JsonSerializerContext
{
}
