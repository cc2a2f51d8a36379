/*
 * Holds one UInt16 Reason; the Id5V1 variant widens the same field to UInt32.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionGCSuspendEEBeginId4
  {
    public UInt16 Reason;
  }
}
