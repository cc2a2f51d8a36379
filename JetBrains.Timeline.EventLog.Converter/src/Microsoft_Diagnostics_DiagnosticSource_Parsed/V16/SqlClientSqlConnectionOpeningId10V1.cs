/*
 * Holds ClientConnectionId followed by ConnectionString, the same fields and order as the
 * MicrosoftSqlClient Id22V1 struct.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SqlClientSqlConnectionOpeningId10V1
  {
    public string ClientConnectionId;
    public string ConnectionString;
  }
}
