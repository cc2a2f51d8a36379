/*
 * Adds a UInt32 ErrorCode after the byte-backed Severity and the Message fields of LogReportId7.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct LogReportId14V1
  {
    public LogSeverity Severity;
    public string Message;
    public UInt32 ErrorCode;
  }
}
