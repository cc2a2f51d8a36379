using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Native.Function
{
  /// <summary>
  /// Version 1 appends EndAddress to the version 0 layout, 20 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ETWNativeFunctionV1
  {
    public UInt64 Address;
    public UInt32 ModuleIndex;
    public UInt64 EndAddress;
  }
}
