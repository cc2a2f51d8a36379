using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Managed.Function
{
  /// <summary>
  /// A managed function, 16 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ETWManagedFunctionV0
  {
    public UInt64 MethodId;
    public UInt64 ModuleId;
  }
}
