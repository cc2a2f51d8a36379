/*
 * Holds one UInt64 FiberID, matching RegisterFiberOpcodeId4 field for field and in size.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPINoStack.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct UnregisterFiberOpcodeId5
  {
    public UInt64 FiberID;
  }
}
