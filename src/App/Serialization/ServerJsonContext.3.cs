using System;
using System.Text.Json.Serialization;
using Accounts;
using ng.knock.server.lib;
using ng.lib.Configuration;

namespace App.Serialization;

[JsonSerializable(typeof(ServerMetadata))]
[JsonSerializable(typeof(ProbeResult))]
[JsonSerializable(typeof(ConfigData))]
[JsonSerializable(typeof(KnownFingerprints))]
[JsonSerializable(typeof(ServerConfig))]
[JsonSerializable(typeof(BaseConfig))]
[JsonSerializable(typeof(System.Net.IPAddress))]
[JsonSerializable(typeof(ng.knock.server.lib.Server.ServerRequest))]
[JsonSerializable(typeof(System.Collections.Generic.List<Client>))]
[JsonSerializable(typeof(System.ComponentModel.BindingList<Client>))]
[JsonSerializable(typeof(ClientList<Client>))]
[JsonSerializable(typeof((int, byte[])))]
[JsonSerializable(typeof(ValueTuple<int, byte[]>))]
[JsonSerializable(typeof(Envelope))]
[JsonSerializable(typeof(ConnectionState))]
[JsonSerializable(typeof(ClientState))]
[JsonSerializable(typeof(ClientInfo))]
[JsonSerializable(typeof(ClientRecord))]
[JsonSerializable(typeof(Route))]
[JsonSerializable(typeof(Lease))]
[JsonSerializable(typeof(Report))]
[JsonSerializable(typeof(Notice))]
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = true)]
public partial class ServerJsonContext : JsonSerializerContext;
