namespace ng.lib.Configuration;

using System.Net;

/// <summary>
/// Settings that every server shares.
/// </summary>
public class BaseConfig
{
    public IPAddress InterfaceAddress { get; set; } = IPAddress.Any;
}
