/*
 * Defines a byte-backed enumeration with six members numbered 0 to 5 in declaration order. Each
 * number is used once and is echoed after Id in every name but StackWalk.
 */
using System;

namespace JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.Microsoft_Windows_DotNETRuntimeMetadata.V16
{
  public enum EventId : byte
  {
    StackWalk = 0,
    CLRMethodMethodLoadVerboseId1 = 1,
    CLRMethodMethodJittingStartedId2 = 2,
    CLRMethodMethodILToNativeMapId3 = 3,
    CLRMethodMethodILToNativeMapId4V1 = 4,
    AppDomainResourceManagementThreadCreatedId5 = 5,
  }
}
