/*
 * Holds a single byte SampleType, so the struct is one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.SampleProvider.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ThreadSampleWithTypeId4
  {
    public byte SampleType;
  }
}
