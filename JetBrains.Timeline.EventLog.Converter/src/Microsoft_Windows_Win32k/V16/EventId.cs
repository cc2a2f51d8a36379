/*
 * Defines a byte-backed enumeration with three members numbered 0, 1 and 2.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_Win32k.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    InputProcessDelayId1 = 1,
    MessageCheckDelayId2 = 2,
  }
}
