/*
 * Appends GenerationSize4 and TotalPromotedSize4 after ClrInstanceID rather than beside the other
 * generation pairs, so the field order is not grouped by generation. One-byte packing places them
 * directly after the 2-byte ClrInstanceID, for 94 + 16 = 110 bytes in total.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionGCHeapStatsId20V2
  {
    public UInt64 GenerationSize0;
    public UInt64 TotalPromotedSize0;
    public UInt64 GenerationSize1;
    public UInt64 TotalPromotedSize1;
    public UInt64 GenerationSize2;
    public UInt64 TotalPromotedSize2;
    public UInt64 GenerationSize3;
    public UInt64 TotalPromotedSize3;
    public UInt64 FinalizationPromotedSize;
    public UInt64 FinalizationPromotedCount;
    public UInt32 PinnedObjectCount;
    public UInt32 SinkBlockCount;
    public UInt32 GCHandleCount;
    public UInt16 ClrInstanceID;
    public UInt64 GenerationSize4;
    public UInt64 TotalPromotedSize4;
  }
}
