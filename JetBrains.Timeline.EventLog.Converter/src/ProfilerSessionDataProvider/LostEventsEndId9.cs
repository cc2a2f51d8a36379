/*
 * Has identical fields and order to LostEventsBeginId8: Number, SessionName and Tick.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct LostEventsEndId9
  {
    public UInt64 Number;
    public string SessionName;
    public UInt64 Tick;
  }
}
