/*
 * Holds a UInt64 RequestId and a Verb string, the same shape as RecvRespId2.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_HttpService.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct FastRespId3
  {
    public UInt64 RequestId;
    public string Verb;
  }
}
