/*
 * Places a UInt16 NameLength before the Name string, with a signed Int32 ThreadID after it.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPINoStack.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SetThreadNameNOpcodeId3
  {
    public UInt16 NameLength;
    public string Name;
    public Int32 ThreadID;
  }
}
