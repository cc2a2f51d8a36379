/*
 * Holds a UInt64 Tick followed by a UInt32 StopReason, 12 bytes with no trailing padding.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SessionStopId12V1
  {
    public UInt64 Tick;
    public UInt32 StopReason;
  }
}
