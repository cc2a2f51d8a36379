/*
 * Defines a byte-backed enumeration whose three members take the values 0, 1 and 2.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.OdbcProvider.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    ODBCTextAId1 = 1,
    ODBCTextWId2 = 2,
  }
}
