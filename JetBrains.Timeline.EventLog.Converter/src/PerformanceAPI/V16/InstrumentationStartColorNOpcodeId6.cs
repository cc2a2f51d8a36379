/*
 * Puts a UInt16 length field before each string, NameLength then Name and ContextLength then
 * Context, and ends with a UInt32 Color.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPI.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct InstrumentationStartColorNOpcodeId6
  {
    public UInt16 NameLength;
    public string Name;
    public UInt16 ContextLength;
    public string Context;
    public UInt32 Color;
  }
}
