using System;
using System.Runtime.InteropServices;

namespace JetBrains.Common.Timeline.DAL.Core
{
  /// <summary>
  /// A module record, 16 bytes packed.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct CoreModule
  {
    public UInt64 Id;
    public UInt64 BaseAddress;
  }
}
