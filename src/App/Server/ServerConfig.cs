namespace ng.knock.server.lib;

using ng.lib.Configuration;

public class ServerConfig : BaseConfig
{
    public int ListenerPort { get; set; }

    /// <summary>
    /// How long a knock stays valid after its stamp, in milliseconds.
    /// </summary>
    public int ValidTicketPeriod { get; set; }
}
