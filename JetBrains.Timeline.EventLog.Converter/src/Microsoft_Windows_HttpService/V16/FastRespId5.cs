/*
 * Inserts a UInt16 StatusCode between RequestId and Verb, compared with FastRespId3.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_HttpService.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct FastRespId5
  {
    public UInt64 RequestId;
    public UInt16 StatusCode;
    public string Verb;
  }
}
