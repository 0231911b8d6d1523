namespace ng.knock.server.lib;

using App.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// The stored clients, loaded from and written back to one JSON file, and the temporary clients
/// handed out since the start, kept in memory.
/// </summary>
public class ClientStore(string path)
{
    private readonly Dictionary<Guid, Client> Clients = ((List<Client>)JsonSerializer.Deserialize(File.ReadAllText(path), typeof(List<Client>), ServerJsonContext.Default)!).ToDictionary(client => client.Id);
    private readonly List<Client> TemporaryClients = [];
    private readonly SemaphoreSlim WriteLock = new(1, 1);

    public Dictionary<Guid, Client> GetClients() => Clients;

    public List<Client> GetTemporaryClients() => TemporaryClients;

    /// <summary>
    /// Knocks are handled in parallel, so one write at a time goes to the file.
    /// </summary>
    public async Task SaveAsync()
    {
        await WriteLock.WaitAsync();
        try
        {
            await File.WriteAllTextAsync(path, JsonSerializer.Serialize(Clients.Values.ToList(), typeof(List<Client>), ServerJsonContext.Default));
        }
        finally
        {
            WriteLock.Release();
        }
    }
}
