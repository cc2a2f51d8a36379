/*
 * Follows the InputProcessDelayId1 layout but inserts DelayTimeMs after Flags, giving four UInt32
 * fields in 16 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_Win32k.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MessageCheckDelayId2
  {
    public UInt32 Flags;
    public UInt32 DelayTimeMs;
    public UInt32 TimeSinceInputRemoveMs;
    public UInt32 TimeSinceOldestInputMs;
  }
}
