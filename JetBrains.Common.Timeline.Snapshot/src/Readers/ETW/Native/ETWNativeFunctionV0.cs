using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Native.Function
{
  /// <summary>
  /// A native function, 12 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ETWNativeFunctionV0
  {
    public UInt64 Address;
    public UInt32 ModuleIndex;
  }
}
