/*
 * Uses the same single-Guid layout as the start struct, holding only ActivityId in 16 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct DebugIPCEventStopId24
  {
    public Guid ActivityId;
  }
}
