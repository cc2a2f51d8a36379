/*
 * Adds OperationId ahead of the ClientConnectionId and ConnectionString pair from the Id22V1
 * struct, keeping sequential one-byte packed order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MicrosoftSqlClientSqlConnectionOpeningId42V2
  {
    public string OperationId;
    public string ClientConnectionId;
    public string ConnectionString;
  }
}
