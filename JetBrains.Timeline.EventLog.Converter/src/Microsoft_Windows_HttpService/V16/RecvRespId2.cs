/*
 * Holds RequestId as a UInt64 followed by a Verb string, mirroring FastRespId3 field for field.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_HttpService.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct RecvRespId2
  {
    public UInt64 RequestId;
    public string Verb;
  }
}
