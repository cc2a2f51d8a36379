/*
 * Takes SessionInterruptedId2's three fields and appends a UInt32 InterruptReason at the end.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SessionInterruptedId13V1
  {
    public string SessionName;
    public UInt32 ProcessId;
    public string ProcessName;
    public UInt32 InterruptReason;
  }
}
