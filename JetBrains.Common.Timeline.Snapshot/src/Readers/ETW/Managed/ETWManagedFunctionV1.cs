using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Managed.Function
{
  /// <summary>
  /// Version 1 appends ReJitId to the version 0 layout, 24 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ETWManagedFunctionV1
  {
    public UInt64 MethodId;
    public UInt64 ModuleId;
    public UInt64 ReJitId;
  }
}
