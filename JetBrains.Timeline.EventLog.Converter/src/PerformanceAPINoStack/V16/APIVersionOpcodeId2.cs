/*
 * Holds two signed Int32 values, MajorVersion then MinorVersion, taking eight bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.PerformanceAPINoStack.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct APIVersionOpcodeId2
  {
    public Int32 MajorVersion;
    public Int32 MinorVersion;
  }
}
