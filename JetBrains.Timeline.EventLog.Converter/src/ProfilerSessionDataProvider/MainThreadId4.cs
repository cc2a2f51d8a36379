/*
 * Holds a single UInt32 ThreadId, four bytes in total.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct MainThreadId4
  {
    public UInt32 ThreadId;
  }
}
