/*
 * Defines a byte-backed severity scale from 1 to 3; zero, the default value, has no name.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider
{
  public enum LogSeverity : byte
  {
    info = 1,
    warning = 2,
    error = 3,
  }
}
