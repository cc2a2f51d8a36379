/*
 * Holds six string fields in fixed order, ending with rate, which is kept as a string rather than
 * a number.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.System_Diagnostics_Metrics.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CounterRateValuePublishedId1
  {
    public string sessionId;
    public string meterName;
    public string instrumentName;
    public string unit;
    public string tags;
    public string rate;
  }
}
