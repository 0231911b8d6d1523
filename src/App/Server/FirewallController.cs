namespace ng.knock.server.lib;

using App.Serialization;
using ea;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net;

/// <summary>
/// Inserts rules into the INPUT chain with iptables from PATH, and deletes them again.
/// </summary>
public class FirewallController
{
    private readonly ConcurrentStack<string[]> InsertedRules = new();

    /// <summary>
    /// Accepts tcp from the address to the ports, commented with host name and fingerprint.
    /// </summary>
    public void Allow(IPAddress address, string hostName, Packet fingerprint, string ports) =>
        Insert(Rule(Messages.FirewallAcceptRule(), address, ports, hostName, fingerprint));

    /// <summary>
    /// Drops everything from the address.
    /// </summary>
    public void Block(IPAddress address) => Insert(Rule(Messages.FirewallDropRule(), address));

    /// <summary>
    /// Deletes every inserted rule, newest first.
    /// </summary>
    public void DeleteRules()
    {
        while (InsertedRules.TryPop(out var rule))
            Run([.. Messages.FirewallDeleteArguments().Split(' '), .. rule]);
    }

    private void Insert(string[] rule)
    {
        Run([.. Messages.FirewallInsertArguments().Split(' '), .. rule]);
        InsertedRules.Push(rule);
    }

    /// <summary>
    /// Each word of the template is one argument, its placeholders filled in, so a value with
    /// spaces stays one argument.
    /// </summary>
    private static string[] Rule(string template, params object[] values) =>
        template.Split(' ').Select(word => string.Format(word, values)).ToArray();

    private static void Run(string[] arguments)
    {
        var startInfo = new ProcessStartInfo(Messages.FirewallCommand(), arguments) { RedirectStandardError = true };
        using var process = Process.Start(startInfo)!;
        var error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        if (process.ExitCode != 0)
            throw new InvalidOperationException(error);
    }
}
