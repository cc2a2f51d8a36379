using System;
using System.Runtime.InteropServices;

namespace JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Misc.Unresolved
{
  /// <summary>
  /// A stack frame address not yet resolved to a function, 8 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct FrameAddress
  {
    public UInt64 Address;
  }
}
