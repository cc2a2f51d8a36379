/*
 * Holds a single msgStr string in a sequential, one-byte packed struct.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.OdbcProvider.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ODBCTextAId1
  {
    public string msgStr;
  }
}
