using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Native.Module
{
  /// <summary>
  /// Version 1 appends Index to the version 0 layout, 20 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ETWNativeModuleV1
  {
    public UInt64 BaseAddress;
    public UInt64 EndAddress;
    public UInt32 Index;
  }
}
