/*
 * Has the same single msgStr string field as ODBCTextAId1, with identical layout.
 */
using System;
using System.Runtime.InteropServices;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.OdbcProvider.V16
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ODBCTextWId2
  {
    public string msgStr;
  }
}
