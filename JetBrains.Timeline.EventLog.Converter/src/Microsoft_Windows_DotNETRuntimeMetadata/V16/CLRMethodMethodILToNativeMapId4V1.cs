/*
 * Matches the Id3 struct in this namespace with a UInt64 ILVersionID appended after ClrInstanceID,
 * leaving the earlier fields' order and one-byte packing unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntimeMetadata.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodMethodILToNativeMapId4V1
  {
    public UInt64 MethodID;
    public UInt64 ReJITID;
    public byte MethodExtent;
    public UInt16 CountOfMapEntries;
    public UInt32[] ILOffsets;
    public UInt32[] NativeOffsets;
    public UInt16 ClrInstanceID;
    public UInt64 ILVersionID;
  }
}
