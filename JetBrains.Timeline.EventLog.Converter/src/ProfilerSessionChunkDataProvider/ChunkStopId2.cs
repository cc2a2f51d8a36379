/*
 * Has the same single UInt64 Tick field as ChunkStartId1, eight bytes in size.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionChunkDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ChunkStopId2
  {
    public UInt64 Tick;
  }
}
