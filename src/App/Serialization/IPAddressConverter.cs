namespace App.Serialization;

using System;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// An address is its string form in JSON.
/// </summary>
public class IPAddressConverter : JsonConverter<IPAddress>
{
    /// <summary>
    /// A JSON null is handled by the serializer before Read is reached; text that is not an address
    /// throws FormatException.
    /// </summary>
    public override IPAddress Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        IPAddress.Parse(reader.GetString()!);

    public override void Write(Utf8JsonWriter writer, IPAddress value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value.ToString());
}
