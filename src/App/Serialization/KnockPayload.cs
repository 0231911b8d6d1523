namespace App.Serialization;

using ng.knock.server.lib;
using System;
using System.Buffers.Binary;
using System.Text;

/// <summary>
/// The kind of a knock request.
/// </summary>
public enum RequestKind : byte
{
    /// <summary>Opens the client's ports.</summary>
    OpenPorts = 0,
    /// <summary>Asks for a session.</summary>
    Session = 1,
    /// <summary>Asks for a temporary key.</summary>
    TemporaryKey = 2,
}

/// <summary>
/// A knock request, as its sender stamped it.
/// </summary>
public class Handshake(RequestKind kind, long unixTimeMilliseconds, Packet fingerprint, string hostName)
{
    public string HostName() => hostName;

    public DateTime Stamp() => DateTimeOffset.FromUnixTimeMilliseconds(unixTimeMilliseconds).LocalDateTime;

    public RequestKind Kind() => kind;

    public Packet Fingerprint() => fingerprint;
}

/// <summary>
/// Opens the encrypted part of a knock datagram, which follows the header: one byte of request
/// kind, the Unix time in milliseconds (little-endian), the 39-byte fingerprint, then the host
/// name in UTF-8.
/// </summary>
public static class KnockPayload
{
    private const int StampOffset = 1;
    private const int FingerprintOffset = StampOffset + sizeof(long);
    private const int HostNameOffset = FingerprintOffset + 39;

    public static Handshake Read(byte[] datagram, EncryptionKey key)
    {
        var plain = key.CreateCipher().Decrypt(datagram[PacketHeaderParser.Length..]);
        return new Handshake(
            (RequestKind)plain[0],
            BinaryPrimitives.ReadInt64LittleEndian(plain.AsSpan(StampOffset)),
            Packet.FromBytes(plain[FingerprintOffset..HostNameOffset]),
            Encoding.UTF8.GetString(plain, HostNameOffset, plain.Length - HostNameOffset));
    }
}
