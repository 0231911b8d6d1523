namespace App;

using App.Serialization;
using ea;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using ng.knock.server.lib;
using ng.lib.Configuration;
using System.IO;

public static class Program
{
    /// <summary>
    /// Runs the knock server on the data folder that the first argument names, else on the
    /// program's own folder, until Ctrl+C or SIGTERM.
    /// </summary>
    public static void Main(string[] args) =>
        CreateBuilder(args.Length > 0 ? args[0] : KnockListener.AppBaseDirectory).Build().Run();

    public static HostApplicationBuilder CreateBuilder(string dataDirectory)
    {
        var builder = Host.CreateApplicationBuilder();
        builder.Services.AddSingleton(new ConfigWrapper<ServerConfig>(Path.Combine(dataDirectory, Messages.ServerSettingsFileName())));
        builder.Services.AddSingleton(new ClientStore(Path.Combine(dataDirectory, Messages.ClientsFileName())));
        builder.Services.AddSingleton<SessionManager>();
        builder.Services.AddSingleton<FirewallController>();
        builder.Services.AddHostedService<KnockListener>();
        return builder;
    }
}
