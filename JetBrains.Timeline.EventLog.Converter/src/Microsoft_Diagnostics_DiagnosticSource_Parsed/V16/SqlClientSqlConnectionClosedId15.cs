/*
 * Holds a single ConnectionId string field in a sequential, one-byte packed struct that carries no
 * logic.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SqlClientSqlConnectionClosedId15
  {
    public string ConnectionId;
  }
}
