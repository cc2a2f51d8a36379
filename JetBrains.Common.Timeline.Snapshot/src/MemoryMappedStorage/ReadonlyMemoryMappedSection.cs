/*
 * Exposes one section of a read-only mapped view, described by type, version, header size, data
 * offset and data size. The header sits directly before the data, starting at the data offset
 * minus HeaderSize. WithHeader pins the view for a raw pointer callback, while GetStream and
 * GetStructuredMemory hand out streams whose lifetime controls their disposal.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using JetBrains.Lifetimes;

namespace JetBrains.Common.MemoryMappedStorage
{
  internal sealed class ReadonlyMemoryMappedSection : IReadonlyMemoryMappedSection
  {
    private readonly SafeBuffer myView;
    private readonly long myDataOffset;
    private readonly long mySize;

    public ReadonlyMemoryMappedSection(SafeBuffer view, int type, int version, int headerSize, long dataOffset, long size)
    {
      myView = view;
      Type = type;
      Version = version;
      HeaderSize = headerSize;
      myDataOffset = dataOffset;
      mySize = size;
    }

    public int Type { get; }

    public int Version { get; }

    /// <summary>
    /// A header size of zero means the data starts the section.
    /// </summary>
    public bool HasHeader => HeaderSize > 0;

    public int HeaderSize { get; }

    public long GetSize()
    {
      return mySize;
    }

    public unsafe void WithHeader(Action<IntPtr> action, int offset)
    {
      byte* pointer = null;
      // The pointer stays valid only until ReleasePointer runs in the finally block, so the action
      // must not keep it.
      myView.AcquirePointer(ref pointer);
      try
      {
        // The offset counts from the start of the header: data offset 100, header 16 and offset 4
        // give view base plus 88.
        action((IntPtr)(pointer + myDataOffset - HeaderSize + offset));
      }
      finally
      {
        myView.ReleasePointer();
      }
    }

    public Stream GetStream(Lifetime lifetime, bool skipHeader)
    {
      var start = skipHeader ? myDataOffset : myDataOffset - HeaderSize;
      // The length always runs to the end of the data, so with data offset 100, header 16 and size
      // 40, skipping gives start 100 and length 40, and not skipping gives start 84 and length 56.
      var stream = new UnmanagedMemoryStream(myView, start, myDataOffset + mySize - start, FileAccess.Read);
      lifetime.OnTermination(stream.Dispose);
      return stream;
    }

    public ReadonlyStructuredMemory<TItem> GetStructuredMemory<TItem>(Lifetime lifetime) where TItem : struct
    {
      // Structured items are read from the data only, never from the header.
      return new ReadonlyStructuredMemory<TItem>(GetStream(lifetime, true));
    }
  }
}
