/*
 * Holds a single OperationId string in a struct with no behavior, laid out in declaration order
 * with one-byte packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MicrosoftSqlClientSqlCommandErrorId27V1
  {
    public string OperationId;
  }
}
