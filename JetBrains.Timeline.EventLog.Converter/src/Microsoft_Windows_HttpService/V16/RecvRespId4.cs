/*
 * Holds RequestId, a UInt16 StatusCode and a Verb string, matching FastRespId5 in fields and
 * order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_HttpService.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct RecvRespId4
  {
    public UInt64 RequestId;
    public UInt16 StatusCode;
    public string Verb;
  }
}
