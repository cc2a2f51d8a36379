using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JetBrains.Common.MemoryMappedStorage
{
  /// <summary>
  /// A section's data read as records of TItem. Bytes past the last whole record are not counted.
  /// </summary>
  public sealed class ReadonlyStructuredMemory<TItem> where TItem : struct
  {
    private readonly Stream myData;

    public ReadonlyStructuredMemory(Stream data)
    {
      myData = data;
      Count = (int)(data.Length / Unsafe.SizeOf<TItem>());
    }

    public int Count { get; }

    public void GetItems(int start, int count, TItem[] destination)
    {
      myData.Position = (long)start * Unsafe.SizeOf<TItem>();
      myData.ReadExactly(MemoryMarshal.AsBytes(destination.AsSpan(0, count)));
    }
  }
}
