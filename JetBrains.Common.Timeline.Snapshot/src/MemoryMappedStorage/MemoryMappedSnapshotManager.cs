/*
 * Opens a snapshot file as a read-only memory mapping and a view over all of it, then wraps that
 * view in a ReadonlyMemoryMappedStorage. Both the mapping and the view are disposed when the given
 * lifetime terminates.
 */
using System.IO;
using System.IO.MemoryMappedFiles;
using JetBrains.Lifetimes;
using JetBrains.Profiler.Snapshot.Storage;

namespace JetBrains.Common.MemoryMappedStorage
{
  public sealed class MemoryMappedSnapshotManager : IMemoryMappedSnapshotManager
  {
    public ReadonlyMemoryMappedStorage OpenReadonly(Lifetime lifetime, FilePathWithHandle path)
    {
      var file = MemoryMappedFile.CreateFromFile(path.Path.FullPath, FileMode.Open, null, 0, MemoryMappedFileAccess.Read);
      lifetime.OnTermination(file.Dispose);
      // Offset 0 with size 0 maps the view from the start to the end of the file.
      var view = file.CreateViewAccessor(0, 0, MemoryMappedFileAccess.Read);
      lifetime.OnTermination(view.Dispose);
      return new ReadonlyMemoryMappedStorage(view);
    }
  }
}
