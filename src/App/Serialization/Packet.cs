using System.Text.Json.Serialization;

namespace App.Serialization;

[JsonConverter(typeof(Accounts.PacketConverter))]
public readonly struct Packet: IEquatable<Packet>
{
    [JsonInclude]
    public readonly string Text;

    [JsonConstructor]
    public Packet(string text)
    {
        ArgumentNullException.ThrowIfNull(text, ea.Messages.TextName());
        if (text.Length != 39) throw new FormatException(ea.Messages.FingerprintLengthMessage());
        Text = text;
    }
    public static readonly Packet Sample = new(ea.Messages.SampleFingerprint());

    public byte[] ToBytes() => System.Text.Encoding.UTF8.GetBytes(Text);

    public static Packet FromBytes(byte[] bytes)
    {
        ArgumentNullException.ThrowIfNull(bytes, ea.Messages.BytesName());
        // The byte count is checked here, the decoder throws on bytes that are not UTF-8, and the
        // char count is checked again in the constructor, so only 39 bytes that decode to 39 chars,
        // one byte each, are accepted.
        if (bytes.Length != 39) throw new FormatException(ea.Messages.FingerprintByteCountMessage());
        return new Packet(new System.Text.UTF8Encoding(false, true).GetString(bytes));
    }


    public override bool Equals(object? obj) => obj is Packet other && Equals(other);
    public override string ToString() => Text;
    /// <summary>
    /// String hashes in .NET vary between processes, so never persist this value.
    /// </summary>
    public override int GetHashCode() => Text.GetHashCode();
    public bool Equals(Packet other) => Text == other.Text;
    public static bool operator ==(Packet left, Packet right) => left.Equals(right);
    public static bool operator !=(Packet left, Packet right) => !(left == right);
    public static implicit operator string(Packet packet) => packet.ToString();
}
