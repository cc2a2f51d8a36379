/*
 * Holds MethodID and ModuleID as consecutive UInt64 values, 16 bytes under one-byte packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntimeRundown.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodRundownMethodDCStartVerboseId3
  {
    public UInt64 MethodID;
    public UInt64 ModuleID;
  }
}
