/*
 * Holds only a UInt64 Tick, the same type as the first field of SessionStopId12V1.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SessionStopId3
  {
    public UInt64 Tick;
  }
}
