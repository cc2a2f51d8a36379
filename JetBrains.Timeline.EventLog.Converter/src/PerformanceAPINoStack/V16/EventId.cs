/*
 * Defines a byte-backed enumeration with eight members numbered 0 to 7 in declared order. Each
 * value appears once, at the end of its name, except for StackWalk.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPINoStack.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    SetThreadNameOpcodeId1 = 1,
    APIVersionOpcodeId2 = 2,
    SetThreadNameNOpcodeId3 = 3,
    RegisterFiberOpcodeId4 = 4,
    UnregisterFiberOpcodeId5 = 5,
    FiberSwitchOutOpcodeId6 = 6,
    FiberSwitchInOpcodeId7 = 7,
  }
}
