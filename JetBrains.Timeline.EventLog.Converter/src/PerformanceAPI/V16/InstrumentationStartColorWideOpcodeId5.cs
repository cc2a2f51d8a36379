/*
 * Holds Name, Context and a UInt32 Color, the same fields as InstrumentationStartColorOpcodeId4.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPI.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct InstrumentationStartColorWideOpcodeId5
  {
    public string Name;
    public string Context;
    public UInt32 Color;
  }
}
