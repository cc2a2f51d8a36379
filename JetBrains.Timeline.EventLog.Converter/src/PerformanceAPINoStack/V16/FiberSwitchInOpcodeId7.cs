/*
 * Holds a single UInt64 FiberID, so the struct is exactly eight bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPINoStack.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct FiberSwitchInOpcodeId7
  {
    public UInt64 FiberID;
  }
}
