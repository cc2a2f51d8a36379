/*
 * Holds one UInt64 FiberID field, the same shape as FiberSwitchInOpcodeId7.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPINoStack.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct RegisterFiberOpcodeId4
  {
    public UInt64 FiberID;
  }
}
