/*
 * Holds ClientConnectionId and ConnectionString, in that order. It uses ClientConnectionId where
 * the Id19 struct uses ConnectionId.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MicrosoftSqlClientSqlConnectionOpeningId22V1
  {
    public string ClientConnectionId;
    public string ConnectionString;
  }
}
