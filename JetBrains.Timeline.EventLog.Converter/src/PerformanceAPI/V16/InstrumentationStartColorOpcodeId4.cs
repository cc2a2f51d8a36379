/*
 * Holds Name and Context strings followed by a UInt32 Color, without the separate length fields of
 * the Id6 struct.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPI.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct InstrumentationStartColorOpcodeId4
  {
    public string Name;
    public string Context;
    public UInt32 Color;
  }
}
