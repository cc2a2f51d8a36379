/*
 * Defines a byte-backed enumeration of three members valued 0, 1 and 2.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.SampleMetadataProvider.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    ThreadStartId1 = 1,
    ThreadStopId2 = 2,
  }
}
