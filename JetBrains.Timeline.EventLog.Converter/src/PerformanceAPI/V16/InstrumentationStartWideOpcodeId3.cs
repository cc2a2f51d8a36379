/*
 * Holds Name then Context strings, the same layout as InstrumentationStartOpcodeId1.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPI.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct InstrumentationStartWideOpcodeId3
  {
    public string Name;
    public string Context;
  }
}
