/*
 * Holds three strings around one UInt32: ProviderName, ProcessId, SessionName and ProcessName,
 * kept in that exact order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ProviderInUseId10
  {
    public string ProviderName;
    public UInt32 ProcessId;
    public string SessionName;
    public string ProcessName;
  }
}
