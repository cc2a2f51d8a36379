/*
 * Holds one ConnectionId string with sequential one-byte packed layout and no behavior.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SqlClientSqlConnectionOpenErrorId12V1
  {
    public string ConnectionId;
  }
}
