/*
 * Is identical field for field to the runtime provider's Id15 map struct, including the UInt16
 * CountOfMapEntries that stands apart from the two arrays' own lengths.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntimeMetadata.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodMethodILToNativeMapId3
  {
    public UInt64 MethodID;
    public UInt64 ReJITID;
    public byte MethodExtent;
    public UInt16 CountOfMapEntries;
    public UInt32[] ILOffsets;
    public UInt32[] NativeOffsets;
    public UInt16 ClrInstanceID;
  }
}
