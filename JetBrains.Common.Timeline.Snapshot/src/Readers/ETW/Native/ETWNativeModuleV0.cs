using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Native.Module
{
  /// <summary>
  /// A native module, 16 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ETWNativeModuleV0
  {
    public UInt64 BaseAddress;
    public UInt64 EndAddress;
  }
}
