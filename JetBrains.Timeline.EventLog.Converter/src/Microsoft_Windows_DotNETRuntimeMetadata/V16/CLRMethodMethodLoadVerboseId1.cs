/*
 * Stores MethodID and ModuleID, both UInt64, consecutively in 16 bytes with one-byte packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntimeMetadata.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodMethodLoadVerboseId1
  {
    public UInt64 MethodID;
    public UInt64 ModuleID;
  }
}
