/*
 * Carries OperationId, CommandText and ConnectionId strings. Under sequential one-byte layout,
 * reordering these fields changes any marshaled form.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MicrosoftSqlClientSqlCommandExecutingId20V1
  {
    public string OperationId;
    public string CommandText;
    public string ConnectionId;
  }
}
