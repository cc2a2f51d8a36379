using JetBrains.Lifetimes;
using JetBrains.Profiler.Snapshot.Storage;

namespace JetBrains.Common.MemoryMappedStorage
{
  public interface IMemoryMappedSnapshotManager
  {
    /// <summary>
    /// Maps the storage file for reading. The mapping is released when the lifetime ends.
    /// </summary>
    ReadonlyMemoryMappedStorage OpenReadonly(Lifetime lifetime, FilePathWithHandle path);
  }
}
