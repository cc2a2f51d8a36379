/*
 * Adds a UInt64 TypeID and a TypeName string after the three Id21V1 fields, keeping their order
 * and one-byte packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionGCAllocationTickId22V2
  {
    public UInt32 AllocationAmount;
    public UInt32 AllocationKind;
    public UInt16 ClrInstanceID;
    public UInt64 TypeID;
    public string TypeName;
  }
}
