/*
 * Holds just the Name and Context strings, in that order, with one-byte sequential packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPI.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct InstrumentationStartOpcodeId1
  {
    public string Name;
    public string Context;
  }
}
