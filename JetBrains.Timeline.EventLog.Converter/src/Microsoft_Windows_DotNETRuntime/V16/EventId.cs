/*
 * Defines a byte-backed enumeration mapping names to the numbers 0 through 24, each used exactly
 * once. Every name except StackWalk ends in Id followed by its own value, some with a V suffix
 * after that.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  /// <summary>
  /// Members are declared out of numeric order, so Enum.GetValues yields them sorted by value
  /// rather than as listed. A new member needs an unused number no larger than 255 to keep names
  /// and values one-to-one.
  /// </summary>
  public enum EventId : byte
  {
    StackWalk = 0,
    GarbageCollectionStartId1V1 = 1,
    GarbageCollectionGCAllocationTickId6 = 6,
    GarbageCollectionGCAllocationTickId7V2 = 7,
    GarbageCollectionGCAllocationTickId21V1 = 21,
    GarbageCollectionGCAllocationTickId22V2 = 22,
    GarbageCollectionGCFinalizersBeginId8V1 = 8,
    CLRMethodMethodLoadVerboseId13 = 13,
    CLRMethodMethodJittingStartedId14 = 14,
    CLRMethodMethodILToNativeMapId15 = 15,
    CLRMethodMethodILToNativeMapId16V1 = 16,
    GarbageCollectionStopId2 = 2,
    DebugIPCEventStartId23 = 23,
    DebugIPCEventStopId24 = 24,
    GarbageCollectionGCRestartEEEndId3V1 = 3,
    GarbageCollectionGCHeapStatsId18 = 18,
    GarbageCollectionGCHeapStatsId19V1 = 19,
    GarbageCollectionGCHeapStatsId20V2 = 20,
    ExceptionStartId9V1 = 9,
    ContentionStartId10V1 = 10,
    ContentionStartId17V2 = 17,
    AppDomainResourceManagementThreadCreatedId11 = 11,
    GarbageCollectionGCSuspendEEBeginId4 = 4,
    GarbageCollectionGCSuspendEEBeginId5V1 = 5,
    ContentionStopId12 = 12,
  }
}
