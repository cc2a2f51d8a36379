using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Managed.Module
{
  /// <summary>
  /// A managed module, 16 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ETWManagedModule
  {
    public UInt64 ModuleId;
    public UInt64 AssemblyId;
  }
}
