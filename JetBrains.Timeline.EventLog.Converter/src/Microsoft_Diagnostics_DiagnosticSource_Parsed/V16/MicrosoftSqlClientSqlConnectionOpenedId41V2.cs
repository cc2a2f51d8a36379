/*
 * Holds four strings in fixed order: OperationId, ConnectionId, ClientConnectionId and
 * ConnectionString. Compared with the Id19 struct, it adds the first and third.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MicrosoftSqlClientSqlConnectionOpenedId41V2
  {
    public string OperationId;
    public string ConnectionId;
    public string ClientConnectionId;
    public string ConnectionString;
  }
}
