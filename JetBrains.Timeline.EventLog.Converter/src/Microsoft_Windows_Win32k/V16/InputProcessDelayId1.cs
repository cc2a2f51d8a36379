/*
 * Holds three UInt32 fields, Flags, TimeSinceInputRemoveMs and TimeSinceOldestInputMs, packed into
 * 12 contiguous bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_Win32k.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct InputProcessDelayId1
  {
    public UInt32 Flags;
    public UInt32 TimeSinceInputRemoveMs;
    public UInt32 TimeSinceOldestInputMs;
  }
}
