using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Native.Module
{
  /// <summary>
  /// Version 2 appends ManagedModuleId to the version 1 layout, 28 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ETWNativeModuleV2
  {
    public UInt64 BaseAddress;
    public UInt64 EndAddress;
    public UInt32 Index;
    public UInt64 ManagedModuleId;
  }
}
