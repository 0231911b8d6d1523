namespace App.Tests;

using App.Serialization;
using System.Text;
using Xunit;

public class PacketTests
{
    [Fact]
    public void AFingerprintIsExactly39SingleByteCharacters()
    {
        const string fingerprint = "1a2b:3c4d:5e6f:7a8b:9c0d:1e2f:3a4b:5c6d";

        // 39 ASCII bytes decode to the same 39 characters.
        Assert.Equal(fingerprint, Packet.FromBytes(Encoding.UTF8.GetBytes(fingerprint)).Text);
        // Dropping one character leaves 38, which the constructor and FromBytes both refuse.
        Assert.Throws<FormatException>(() => new Packet(fingerprint[1..]));
        Assert.Throws<FormatException>(() => Packet.FromBytes(Encoding.UTF8.GetBytes(fingerprint[1..])));
        // 39 bytes, but 'é' takes two of them, so they decode to 38 characters.
        Assert.Throws<FormatException>(() => Packet.FromBytes(Encoding.UTF8.GetBytes("é" + fingerprint[2..])));
    }
}
