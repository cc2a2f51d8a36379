/*
 * Holds one UInt64 MethodID, the same single-field shape as the runtime provider's Id14 struct.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntimeMetadata.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CLRMethodMethodJittingStartedId2
  {
    public UInt64 MethodID;
  }
}
