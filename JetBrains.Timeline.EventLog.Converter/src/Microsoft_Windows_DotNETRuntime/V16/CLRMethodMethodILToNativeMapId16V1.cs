/*
 * Has the same fields as the Id15 struct with a UInt64 ILVersionID appended last, so the shared
 * prefix keeps identical order and one-byte packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodMethodILToNativeMapId16V1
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
