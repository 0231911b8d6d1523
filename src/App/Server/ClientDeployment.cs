namespace ng.knock.server.lib;

/// <summary>
/// With no members it is written as {}, and reading ignores every property.
/// </summary>
public class ClientDeployment;
