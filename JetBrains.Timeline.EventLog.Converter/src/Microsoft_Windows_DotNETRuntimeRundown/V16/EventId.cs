/*
 * Defines a byte-backed enumeration of six event numbers 0 to 5, declared out of order with 3, 4
 * and 5 ahead of 1 and 2. The values still sort numerically when enumerated.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntimeRundown.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    CLRMethodRundownMethodDCStartVerboseId3 = 3,
    CLRMethodRundownDCStartCompleteId4V1 = 4,
    CLRMethodRundownDCStartInitId5V1 = 5,
    CLRMethodRundownMethodDCStartILToNativeMapId1 = 1,
    CLRMethodRundownMethodDCStartILToNativeMapId2V1 = 2,
  }
}
