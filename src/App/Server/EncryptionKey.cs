namespace ng.knock.server.lib;

using System;
using System.Security.Cryptography;

/// <summary>
/// A client's 256-bit AES key; a new one is random.
/// </summary>
public class EncryptionKey
{
    public byte[] Key { get; set; } = RandomNumberGenerator.GetBytes(32);

    public byte[] GetBytes() => Key;

    public KeyCipher CreateCipher() => new(Key);
}

/// <summary>
/// AES-CBC under one key; the random IV of each message is written in front of it.
/// </summary>
public class KeyCipher(byte[] key)
{
    public byte[] Encrypt(byte[] plain)
    {
        using var aes = Aes.Create();
        aes.Key = key;
        return [.. aes.IV, .. aes.EncryptCbc(plain, aes.IV)];
    }

    public byte[] Decrypt(byte[] message)
    {
        using var aes = Aes.Create();
        aes.Key = key;
        return aes.DecryptCbc(message.AsSpan(16), message.AsSpan(0, 16));
    }
}
