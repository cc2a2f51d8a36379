/*
 * Holds OperationId, CommandText and ConnectionId strings in the same order as the
 * MicrosoftSqlClient Id20V1 struct.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SqlClientSqlCommandExecutingId16V1
  {
    public string OperationId;
    public string CommandText;
    public string ConnectionId;
  }
}
