/*
 * Pairs ConnectionId with ConnectionString, in that declared order, inside a one-byte packed
 * sequential struct.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MicrosoftSqlClientSqlConnectionOpenedId19
  {
    public string ConnectionId;
    public string ConnectionString;
  }
}
