/*
 * Holds two strings, ExceptionType then ExceptionMessage, in a sequential struct with one-byte
 * packing.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntime.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ExceptionStartId9V1
  {
    public string ExceptionType;
    public string ExceptionMessage;
  }
}
