/*
 * Holds one OperationId string in a sequential, one-byte packed struct with no members beyond that
 * field.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Diagnostics_DiagnosticSource_Parsed.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SqlClientSqlCommandExecutedId17
  {
    public string OperationId;
  }
}
