/*
 * Runs as a hosted background service that listens for UDP knock datagrams and handles each one on
 * its own task. The header gives a client id, which picks a client from the stored clients or else
 * from the session clients. That client's key decrypts the payload, which is then checked for the
 * enabled flag and for age before being dispatched on its request kind. Rejected or failing knocks
 * are logged and their source address is blocked, and stopping the service deletes the firewall
 * rules.
 */
namespace App.Serialization;

using ea;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using ng.knock.server.lib;
using ng.lib.Configuration;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

public class KnockListener(ILogger<KnockListener> logger, ConfigWrapper<ServerConfig> config, SessionManager clientStatus, ClientStore clientRepository, FirewallController iPTableModifier)
    : BackgroundService
{
    private readonly ILogger<KnockListener> Logger = logger;
    private readonly ConfigWrapper<ServerConfig> Config = config;
    private readonly SessionManager ClientStatus = clientStatus;
    private readonly ClientStore ClientRepository = clientRepository;
    private readonly FirewallController IPTableModifier = iPTableModifier;
    public static readonly string AppBaseDirectory = AppContext.BaseDirectory;

    protected override async Task ExecuteAsync(CancellationToken cancellationToken)
    {
        // Address and port are read once, so the socket stays bound to the values seen at startup.
        var interfaceAddress = Config.Get().InterfaceAddress;
        var listenerPort = Config.Get().ListenerPort;

        using var udp = new UdpClient(new IPEndPoint(interfaceAddress, listenerPort));

        while (!cancellationToken.IsCancellationRequested)
        {
            // On cancellation this throws OperationCanceledException, which ends the loop and
            // disposes the socket.
            var receiveResult = await udp.ReceiveAsync(cancellationToken);

            // The handler is not awaited, so the next receive starts at once and several handlers
            // may use the shared client, session and firewall objects concurrently.
            _ = Task.Run(async () =>
            {
                try
                {
                    // Only the header is parsed first, because the decryption key depends on the
                    // client id it carries.
                    var header = PacketHeaderParser.Parse(receiveResult.Buffer);

                    if (!header.ClientId.HasValue)
                        throw new KnockRejectedException(Messages.MissingClientIdMessage());

                    // Stored clients take precedence, and the session clients are only searched
                    // when the id is not among them.
                    if (!ClientRepository.GetClients().TryGetValue(header.ClientId.Value, out var referenceClient)
                        && !ClientStatus.SessionClients.TryGetValue(header.ClientId.Value, out referenceClient)
                    )
                        throw new KnockRejectedException(Messages.UnknownClientMessage());

                    var request = KnockPayload.Read(receiveResult.Buffer, referenceClient.EncryptionKey);

                    // A disabled client is only warned about and is not blocked, unlike a rejected
                    // knock.
                    if (!referenceClient.Enabled)
                    {
                        Logger.LogWarning(Messages.DisabledClientLogTemplate(), request.HostName(), receiveResult.RemoteEndPoint);
                        return;
                    }

                    // ValidTicketPeriod is in milliseconds: with 5000, a stamp older than five
                    // seconds is rejected, and a stamp in the future gives a negative span and
                    // passes.
                    if (DateTime.Now - request.Stamp() > TimeSpan.FromMilliseconds(Config.Get().ValidTicketPeriod))
                        throw new KnockRejectedException(Messages.ExpiredKnockMessage());

                    switch (request.Kind())
                    {
                        case RequestKind.OpenPorts:
                            // While the stored fingerprint still equals Packet.Sample, the knock
                            // binds its host name and fingerprint to the client, and later knocks
                            // must match both.
                            if (referenceClient.Fingerprint == Packet.Sample)
                            {
                                Logger.LogInformation(Messages.AcceptedKnockLogTemplate(), request.HostName());
                                referenceClient.Register(request.HostName(), request.Fingerprint());
                            }
                            else
                            {
                                if (referenceClient.Fingerprint != request.Fingerprint() || referenceClient.HostName != request.HostName())
                                    throw new KnockRejectedException(Messages.ClientMismatchMessage());
                            }

                            referenceClient.Updated = DateTime.Now;

                            await ClientRepository.SaveAsync();

                            var ports = string.Empty;
                            // With a one-character separator ",", ports 22 and 443 build "22,443,"
                            // before trimming.
                            foreach (var port in referenceClient.SecuredPorts)
                                ports += port + Messages.PortSeparator();
                            // A client with no secured ports has nothing to open; otherwise this
                            // drops the trailing separator added after the last port.
                            if (ports.Length == 0)
                                break;
                            ports = ports[0..^1];

                            // Access is granted to the datagram's source address, not to any
                            // address in the payload.
                            IPTableModifier.Allow(receiveResult.RemoteEndPoint.Address, request.HostName(), request.Fingerprint(), ports);
                            break;
                        case RequestKind.Session:
                            var ipAddress = await Config.GetServerAddressAsync();

                            var session = ClientStatus.CreateSession(referenceClient);
                            break;
                        case RequestKind.TemporaryKey:
                            Logger.LogInformation(Messages.AcceptedKnockLogTemplate(), request.HostName());

                            // The temporary client's key is sent back to the knocking endpoint
                            // encrypted with the reference client's key, so only that client can
                            // read it.
                            var temporaryClient = ClientStatus.CreateTemporaryClient(referenceClient, request);
                            ClientRepository.GetTemporaryClients().Add(temporaryClient);

                            await udp.SendAsync(referenceClient.EncryptionKey.CreateCipher().Encrypt(temporaryClient.EncryptionKey.GetBytes()).AsMemory(), receiveResult.RemoteEndPoint, default);
                            break;
                    }
                }
                catch (KnockRejectedException x)
                {
                    // Rejections are swallowed after logging and blocking, so the handler task
                    // completes normally.
                    Logger.LogError(x, Messages.RejectedKnockLogTemplate(), $"{receiveResult.RemoteEndPoint}");
                    IPTableModifier.Block(receiveResult.RemoteEndPoint.Address);
                }
                catch (Exception x)
                {
                    Logger.LogError(x, Messages.RejectedKnockLogTemplate(), $"{receiveResult.RemoteEndPoint}");
                    IPTableModifier.Block(receiveResult.RemoteEndPoint.Address);

                    // The rethrown exception only reaches the discarded handler task, not
                    // ExecuteAsync.
                    throw;
                }
            }, cancellationToken);
        }
    }

    public override Task StopAsync(CancellationToken cancellationToken)
    {
        // Rules are deleted before base.StopAsync cancels the receive loop.
        IPTableModifier.DeleteRules();

        return base.StopAsync(cancellationToken);
    }
}
