/*
 * Holds Reason as a UInt32, twice the width of the field in the Id4 struct.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionGCSuspendEEBeginId5V1
  {
    public UInt32 Reason;
  }
}
