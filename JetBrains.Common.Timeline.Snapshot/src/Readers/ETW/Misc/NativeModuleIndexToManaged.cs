using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Misc
{
  /// <summary>
  /// Pairs a native module index with the index of its managed module, 8 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct NativeModuleIndexToManaged
  {
    public UInt32 NativeModuleIndex;
    public UInt32 ManagedModuleIndex;
  }
}
