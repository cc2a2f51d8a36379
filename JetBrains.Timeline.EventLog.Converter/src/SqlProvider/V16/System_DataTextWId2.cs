/*
 * Has the same single msgStr field and layout as System_DataTextAId1.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.SqlProvider.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct System_DataTextWId2
  {
    public string msgStr;
  }
}
