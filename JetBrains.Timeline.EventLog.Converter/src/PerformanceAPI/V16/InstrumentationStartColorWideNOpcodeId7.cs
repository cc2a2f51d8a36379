/*
 * Has the same five fields and order as InstrumentationStartColorNOpcodeId6: a UInt16 length ahead
 * of each string, then Color.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPI.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct InstrumentationStartColorWideNOpcodeId7
  {
    public UInt16 NameLength;
    public string Name;
    public UInt16 ContextLength;
    public string Context;
    public UInt32 Color;
  }
}
