using System.IO.MemoryMappedFiles;
using JetBrains.Lifetimes;

namespace JetBrains.Common.MemoryMappedStorage
{
  /// <summary>
  /// A mapped storage file. It is little-endian: an Int32 section count, then a row a section
  /// (UInt16 type, UInt16 version, Int32 header size, Int64 data size), then each section's header
  /// bytes followed by its data bytes, in row order.
  /// </summary>
  public sealed class ReadonlyMemoryMappedStorage
  {
    private const int RowSize = sizeof(ushort) * 2 + sizeof(int) + sizeof(long);

    private readonly MemoryMappedViewAccessor myView;

    public ReadonlyMemoryMappedStorage(MemoryMappedViewAccessor view)
    {
      myView = view;
    }

    /// <summary>
    /// Reads the section table afresh, giving the sections in file order. They are read from the
    /// storage's view, so they stay valid for as long as the storage is open.
    /// </summary>
    public IReadonlyMemoryMappedSection[] Sections(Lifetime lifetime)
    {
      var count = myView.ReadInt32(0);
      var sections = new IReadonlyMemoryMappedSection[count];
      long headerOffset = sizeof(int) + count * RowSize;
      for (var i = 0; i < count; i++)
      {
        var row = sizeof(int) + i * RowSize;
        var headerSize = myView.ReadInt32(row + 4);
        var size = myView.ReadInt64(row + 8);
        sections[i] = new ReadonlyMemoryMappedSection(myView.SafeMemoryMappedViewHandle,
          myView.ReadUInt16(row), myView.ReadUInt16(row + 2), headerSize, headerOffset + headerSize, size);
        headerOffset += headerSize + size;
      }

      return sections;
    }
  }
}
