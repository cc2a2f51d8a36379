/*
 * Holds method ids, a UInt16 CountOfMapEntries and two UInt32 offset arrays, then ClrInstanceID.
 * The arrays keep their own lengths, separate from the count, which tops out at 65535.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodMethodILToNativeMapId15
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
