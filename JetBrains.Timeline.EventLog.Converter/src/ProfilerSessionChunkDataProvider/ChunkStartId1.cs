/*
 * Holds only a UInt64 Tick, so the struct is eight bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionChunkDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ChunkStartId1
  {
    public UInt64 Tick;
  }
}
