/*
 * Holds the two UInt32 allocation fields of the Id6 struct followed by a TypeName string, but has
 * no ClrInstanceID.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionGCAllocationTickId7V2
  {
    public UInt32 AllocationAmount;
    public UInt32 AllocationKind;
    public string TypeName;
  }
}
