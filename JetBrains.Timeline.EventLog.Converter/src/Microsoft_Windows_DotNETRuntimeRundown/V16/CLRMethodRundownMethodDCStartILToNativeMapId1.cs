/*
 * Has the same seven fields in the same order as the IL-to-native map structs of the other runtime
 * namespaces: two ids, MethodExtent, a UInt16 count, two UInt32 arrays and ClrInstanceID.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntimeRundown.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodRundownMethodDCStartILToNativeMapId1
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
