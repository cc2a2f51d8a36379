/*
 * Holds MethodID and ModuleID as UInt64 values, 16 bytes laid out back to back with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodMethodLoadVerboseId13
  {
    public UInt64 MethodID;
    public UInt64 ModuleID;
  }
}
