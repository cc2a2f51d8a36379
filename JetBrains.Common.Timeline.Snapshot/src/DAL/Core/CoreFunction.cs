using System;
using System.Runtime.InteropServices;

namespace JetBrains.Common.Timeline.DAL.Core
{
  /// <summary>
  /// A function record, 20 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CoreFunction
  {
    public UInt64 Id;
    public UInt64 Address;
    public UInt32 ModuleIndex;
  }
}
