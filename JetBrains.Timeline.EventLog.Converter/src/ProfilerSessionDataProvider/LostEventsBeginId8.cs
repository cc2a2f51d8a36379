/*
 * Holds a UInt64 Number, a SessionName string and a UInt64 Tick, in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct LostEventsBeginId8
  {
    public UInt64 Number;
    public string SessionName;
    public UInt64 Tick;
  }
}
