/*
 * Holds just a UInt64 MethodID, so the struct spans exactly 8 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodMethodJittingStartedId14
  {
    public UInt64 MethodID;
  }
}
