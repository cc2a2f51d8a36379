/*
 * Holds two UInt64 values, AssociatedObjectID then LockOwnerThreadID, packed into 16 bytes in
 * declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ContentionStartId17V2
  {
    public UInt64 AssociatedObjectID;
    public UInt64 LockOwnerThreadID;
  }
}
