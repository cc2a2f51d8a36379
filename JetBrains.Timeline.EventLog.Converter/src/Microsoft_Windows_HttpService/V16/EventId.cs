/*
 * Defines a byte-backed enumeration of the values 0 to 5, each used once, listed out of numeric
 * order.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_HttpService.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    DeliverId1 = 1,
    RecvRespId2 = 2,
    RecvRespId4 = 4,
    FastRespId3 = 3,
    FastRespId5 = 5,
  }
}
