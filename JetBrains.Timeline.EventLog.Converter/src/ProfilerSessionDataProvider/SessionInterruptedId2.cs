/*
 * Holds SessionName, a UInt32 ProcessId and ProcessName, laid out in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SessionInterruptedId2
  {
    public string SessionName;
    public UInt32 ProcessId;
    public string ProcessName;
  }
}
