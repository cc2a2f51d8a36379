/*
 * Holds a Name string followed by a signed Int32 ThreadID, without the NameLength field of
 * SetThreadNameNOpcodeId3.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPINoStack.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct SetThreadNameOpcodeId1
  {
    public string Name;
    public Int32 ThreadID;
  }
}
