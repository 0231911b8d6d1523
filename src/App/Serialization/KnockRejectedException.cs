namespace App.Serialization;

using System;

/// <summary>
/// A knock that is not accepted; its sender is blocked.
/// </summary>
public class KnockRejectedException(string message) : Exception(message);
