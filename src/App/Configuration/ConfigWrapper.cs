namespace ng.lib.Configuration;

using App.Serialization;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;

/// <summary>
/// Settings of type T, read once from a JSON file through the server's JSON context.
/// </summary>
public class ConfigWrapper<T>(string path) where T : BaseConfig
{
    private readonly T Config = (T)JsonSerializer.Deserialize(File.ReadAllText(path), typeof(T), ServerJsonContext.Default)!;

    public T Get() => Config;

    /// <summary>
    /// The address the server answers on: the configured one, or for the any-address the first
    /// address that DNS gives for this host's own name.
    /// </summary>
    public async Task<IPAddress> GetServerAddressAsync() =>
        Config.InterfaceAddress.Equals(IPAddress.Any) ? (await Dns.GetHostAddressesAsync(Dns.GetHostName()))[0] : Config.InterfaceAddress;
}
