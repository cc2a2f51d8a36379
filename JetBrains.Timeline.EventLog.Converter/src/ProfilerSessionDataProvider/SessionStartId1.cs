/*
 * Packs a UInt32 ProcessId and two UInt64 values into 4 + 8 + 8 = 20 bytes; default packing would
 * add four bytes of padding after ProcessId.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SessionStartId1
  {
    public UInt32 ProcessId;
    public UInt64 TimerResolution;
    public UInt64 Tick;
  }
}
