/*
 * Wraps a single ActivityId Guid, so the struct is exactly the Guid's 16 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct DebugIPCEventStartId23
  {
    public Guid ActivityId;
  }
}
