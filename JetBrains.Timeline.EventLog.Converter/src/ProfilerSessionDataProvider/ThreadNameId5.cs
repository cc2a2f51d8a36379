/*
 * Holds a single Name string in a sequential, one-byte packed struct.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ThreadNameId5
  {
    public string Name;
  }
}
