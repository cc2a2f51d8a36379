/*
 * Defines a byte-backed enumeration of five members numbered 0 through 4 in declaration order.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.SampleProvider.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    ThreadStartId1 = 1,
    ThreadStopId2 = 2,
    ThreadSampleId3 = 3,
    ThreadSampleWithTypeId4 = 4,
  }
}
