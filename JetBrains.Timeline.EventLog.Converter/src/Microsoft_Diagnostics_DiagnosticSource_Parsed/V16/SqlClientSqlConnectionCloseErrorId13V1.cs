/*
 * Holds only a ConnectionId string, declared in a sequential struct packed to one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SqlClientSqlConnectionCloseErrorId13V1
  {
    public string ConnectionId;
  }
}
