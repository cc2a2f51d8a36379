/*
 * Defines a byte-backed enumeration covering every value from 0 to 14 exactly once. The V1 members
 * take 11 to 14, even though each is declared beside its unversioned counterpart.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  public enum EventId : byte
  {
    StackWalk = 0,
    SessionStartId1 = 1,
    SessionStartId11V1 = 11,
    SessionInterruptedId2 = 2,
    SessionInterruptedId13V1 = 13,
    SessionStopId3 = 3,
    SessionStopId12V1 = 12,
    MainThreadId4 = 4,
    ThreadNameId5 = 5,
    ThreadRootId6 = 6,
    LogReportId7 = 7,
    LogReportId14V1 = 14,
    LostEventsBeginId8 = 8,
    LostEventsEndId9 = 9,
    ProviderInUseId10 = 10,
  }
}
