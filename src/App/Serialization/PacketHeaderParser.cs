namespace App.Serialization;

using System;

/// <summary>
/// The clear part of a knock datagram: the client's id, or null when the datagram is too short
/// to hold one.
/// </summary>
public record Header(Guid? ClientId);

public static class PacketHeaderParser
{
    internal const int Length = 16;

    public static Header Parse(byte[] datagram) =>
        new(datagram.Length < Length ? null : new Guid(datagram.AsSpan(0, Length)));
}
