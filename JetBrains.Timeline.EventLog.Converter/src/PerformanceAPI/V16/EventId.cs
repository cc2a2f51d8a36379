/*
 * Defines a byte-backed enumeration of eight members numbered 0 through 7 in declaration order.
 * Every name but StackWalk ends with OpcodeId and its own value.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPI.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    InstrumentationStartOpcodeId1 = 1,
    InstrumentationEndOpcodeId2 = 2,
    InstrumentationStartWideOpcodeId3 = 3,
    InstrumentationStartColorOpcodeId4 = 4,
    InstrumentationStartColorWideOpcodeId5 = 5,
    InstrumentationStartColorNOpcodeId6 = 6,
    InstrumentationStartColorWideNOpcodeId7 = 7,
  }
}
