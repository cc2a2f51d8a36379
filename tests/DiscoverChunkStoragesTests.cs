/*
 * Checks that DiscoverChunkStorages finds the files named after the storage with a .chunk.<n>
 * suffix, orders them by number rather than by name, and reports the highest number, or -1 when
 * there is none.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace JetBrains.Common.Timeline.Snapshot.Tests
{
  public sealed class DiscoverChunkStoragesTests : IDisposable
  {
    private readonly SnapshotFolder myFolder = new SnapshotFolder();

    [Fact]
    public void DiscoverChunkStorages_SortsChunksByNumber()
    {
      foreach (var name in new[] { "streamed.mms", "streamed.mms.chunk.10", "streamed.mms.chunk.2", "streamed.mms.chunk.0" })
      {
        File.WriteAllBytes(myFolder.File(name).FullPath, new byte[1]);
      }

      var chunks = MmsStorageToRawMultifile.DiscoverChunkStorages(myFolder.File("streamed.mms"), out var maxIndex);

      // A sort by name would put .10 before .2.
      Assert.Equal(new[] { "streamed.mms.chunk.0", "streamed.mms.chunk.2", "streamed.mms.chunk.10" }, chunks.Select(c => c.Name));
      Assert.Equal(10, maxIndex);

      // single.mms is never written, so neither it nor any chunk of it exists.
      Assert.Empty(MmsStorageToRawMultifile.DiscoverChunkStorages(myFolder.File("single.mms"), out var noIndex));
      Assert.Equal(-1, noIndex);
    }

    public void Dispose()
    {
      myFolder.Dispose();
    }
  }
}
