/*
 * Holds four UInt32 fields, Count, Depth, Reason and Type, filling 16 bytes in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct GarbageCollectionStartId1V1
  {
    public UInt32 Count;
    public UInt32 Depth;
    public UInt32 Reason;
    public UInt32 Type;
  }
}
