using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace App.Serialization
{
    [JsonSourceGenerationOptions(WriteIndented = true, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(ServerMetadata))]
    [JsonSerializable(typeof(ProbeResult))]
    [JsonSerializable(typeof(ConfigData))]
    [JsonSerializable(typeof(KnownFingerprints))]
    [JsonSerializable(typeof(ng.knock.server.lib.ServerConfig))]
    [JsonSerializable(typeof(ng.lib.Configuration.BaseConfig))]
    [JsonSerializable(typeof(System.Net.IPAddress))]
    [JsonSerializable(typeof(ng.knock.server.lib.Server.ServerRequest))]
    [JsonSerializable(typeof(List<ng.knock.server.lib.Client>))]
    [JsonSerializable(typeof(BindingList<ng.knock.server.lib.Client>))]
    [JsonSerializable(typeof(Accounts.ClientList<ng.knock.server.lib.Client>))]
    [JsonSerializable(typeof((int, byte[])))]
    [JsonSerializable(typeof((int, byte[])))]
    [JsonSerializable(typeof(Accounts.Envelope))]
    [JsonSerializable(typeof(Accounts.ConnectionState))]
    [JsonSerializable(typeof(Accounts.ClientState))]
    [JsonSerializable(typeof(Accounts.ClientInfo))]
    [JsonSerializable(typeof(Accounts.ClientRecord))]
    [JsonSerializable(typeof(Accounts.Route))]
    [JsonSerializable(typeof(Accounts.Lease))]
    [JsonSerializable(typeof(Accounts.Report))]
    [JsonSerializable(typeof(Accounts.Notice))]
    public partial class ServerJsonContext : JsonSerializerContext
    {
    }
}
