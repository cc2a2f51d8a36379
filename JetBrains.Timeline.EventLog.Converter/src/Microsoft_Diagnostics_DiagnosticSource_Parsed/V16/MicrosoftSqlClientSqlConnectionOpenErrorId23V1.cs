/*
 * Holds a lone ConnectionId string, declared sequentially with one-byte packing and no logic.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MicrosoftSqlClientSqlConnectionOpenErrorId23V1
  {
    public string ConnectionId;
  }
}
