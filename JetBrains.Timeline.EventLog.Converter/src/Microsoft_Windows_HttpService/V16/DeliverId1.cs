/*
 * Holds a UInt64 RequestId followed by a Url string, in declared order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_HttpService.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct DeliverId1
  {
    public UInt64 RequestId;
    public string Url;
  }
}
