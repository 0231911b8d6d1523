/*
 * Converts fingerprint packets to and from plain JSON strings, so the server's JSON files hold
 * fingerprints as text.
 */
namespace Accounts;

using App.Serialization;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// A fingerprint is its 39-character string in JSON.
/// </summary>
public class PacketConverter : JsonConverter<Packet>
{
    /// <summary>
    /// The current token must be a JSON string; any other token makes GetString throw.
    /// </summary>
    public override Packet Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        new(reader.GetString()!);

    /// <summary>
    /// Writes the packet's Text, the same string form that Read turns back into a packet.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, Packet value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value.Text);
}
