using System;
using System.IO;
using JetBrains.Lifetimes;

namespace JetBrains.Common.MemoryMappedStorage
{
  public interface IReadonlyMemoryMappedSection
  {
    int Type { get; }

    int Version { get; }

    bool HasHeader { get; }

    int HeaderSize { get; }

    /// <summary>
    /// The size of the data, the header left out.
    /// </summary>
    long GetSize();

    /// <summary>
    /// Runs the action on a pointer to the header byte at the offset.
    /// </summary>
    void WithHeader(Action<IntPtr> action, int offset);

    /// <summary>
    /// A read-only stream over the data, and the header in front of it unless skipHeader is set. It
    /// is closed when the lifetime ends.
    /// </summary>
    Stream GetStream(Lifetime lifetime, bool skipHeader);

    ReadonlyStructuredMemory<TItem> GetStructuredMemory<TItem>(Lifetime lifetime) where TItem : struct;
  }
}
