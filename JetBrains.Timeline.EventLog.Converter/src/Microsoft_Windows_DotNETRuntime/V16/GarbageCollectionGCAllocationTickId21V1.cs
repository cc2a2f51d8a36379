/*
 * Packs AllocationAmount, AllocationKind and ClrInstanceID into 4 + 4 + 2 = 10 bytes; default
 * packing would pad this to 12.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionGCAllocationTickId21V1
  {
    public UInt32 AllocationAmount;
    public UInt32 AllocationKind;
    public UInt16 ClrInstanceID;
  }
}
