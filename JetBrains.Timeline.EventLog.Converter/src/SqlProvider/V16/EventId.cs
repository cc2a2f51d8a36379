/*
 * Defines a byte-backed enumeration with members valued 0, 1 and 2.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.SqlProvider.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    System_DataTextAId1 = 1,
    System_DataTextWId2 = 2,
  }
}
