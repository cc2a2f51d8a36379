/*
 * Holds AllocationAmount and AllocationKind as two UInt32 values, eight bytes with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionGCAllocationTickId6
  {
    public UInt32 AllocationAmount;
    public UInt32 AllocationKind;
  }
}
