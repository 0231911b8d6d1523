namespace App.Serialization;

using System;

/// <summary>
/// Key and Label are written as "key" and "label" under camel-case options.
/// </summary>
public record Session(Guid Key, string Label);
