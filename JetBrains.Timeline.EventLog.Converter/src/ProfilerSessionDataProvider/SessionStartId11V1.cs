/*
 * Extends SessionStartId1 with seven separate UInt16 date and time parts and a UInt32
 * IsEventsOrdered, giving 20 + 14 + 4 = 38 bytes under one-byte packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SessionStartId11V1
  {
    public UInt32 ProcessId;
    public UInt64 TimerResolution;
    public UInt64 Tick;
    public UInt16 Year;
    public UInt16 Month;
    public UInt16 Day;
    public UInt16 Hour;
    public UInt16 Minute;
    public UInt16 Second;
    public UInt16 Millisecond;
    public UInt32 IsEventsOrdered;
  }
}
