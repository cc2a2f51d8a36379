/*
 * Holds a one-byte LogSeverity followed by a Message string, in declaration order with one-byte
 * packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct LogReportId7
  {
    public LogSeverity Severity;
    public string Message;
  }
}
