namespace ng.knock.server.lib.Server;

/// <summary>
/// Memberless: written as {}, and any JSON object reads into an empty instance.
/// </summary>
public class ServerRequest;
