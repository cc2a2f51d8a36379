/*
 * Holds CurrentFiberID then NewFiberID, two UInt64 values occupying 16 bytes in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPINoStack.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct FiberSwitchOutOpcodeId6
  {
    public UInt64 CurrentFiberID;
    public UInt64 NewFiberID;
  }
}
