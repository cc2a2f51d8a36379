/*
 * Holds a UInt32 Key then a UInt64 TimeStamp, 12 bytes in total since no padding follows Key.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ThreadRootId6
  {
    public UInt32 Key;
    public UInt64 TimeStamp;
  }
}
