/*
 * Defines a byte-backed enumeration with three members valued 0, 1 and 2.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionChunkDataProvider
{
  public enum EventId : byte
  {
    StackWalk = 0,
    ChunkStartId1 = 1,
    ChunkStopId2 = 2,
  }
}
