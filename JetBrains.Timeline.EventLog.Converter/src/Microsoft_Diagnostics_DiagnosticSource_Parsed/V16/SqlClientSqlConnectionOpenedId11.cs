/*
 * Holds ConnectionId followed by ConnectionString, mirroring the MicrosoftSqlClient Id19 struct
 * field for field.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SqlClientSqlConnectionOpenedId11
  {
    public string ConnectionId;
    public string ConnectionString;
  }
}
