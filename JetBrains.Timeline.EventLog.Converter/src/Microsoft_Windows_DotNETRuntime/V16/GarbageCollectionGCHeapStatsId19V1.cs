/*
 * Uses the Id18 layout with a UInt16 ClrInstanceID appended, giving 92 + 2 = 94 bytes. Under
 * default packing, the trailing UInt16 would be padded out to 96 to keep the struct eight-byte
 * aligned.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionGCHeapStatsId19V1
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
  }
}
