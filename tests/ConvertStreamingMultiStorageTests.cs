/*
 * Tests that converting a streamed storage together with its chunk files yields the expected
 * snapshot sections. Each test writes storages into a SnapshotFolder, runs ConvertStreaming with
 * the chunk paths, the expected chunk count and optional end tick and post-environment arguments,
 * and then checks section contents, versions and thrown exceptions.
 */
using System;
using System.Linq;
using JetBrains.Common.MemoryMappedStorage.TimelineApi;
using JetBrains.Profiler.Snapshot.Section.PostEnvironment;
using JetBrains.Profiler.Snapshot.Storage;
using Xunit;
using static JetBrains.Common.Timeline.Snapshot.Tests.SnapshotFolder;

namespace JetBrains.Common.Timeline.Snapshot.Tests
{
  public sealed class ConvertStreamingMultiStorageTests : IDisposable
  {
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own folder.
    /// </summary>
    private readonly SnapshotFolder myFolder = new SnapshotFolder();

    [Fact]
    public void ConvertStreamingMultiStorage_PrefersThePersistentStorageAndJoinsChunksInOrder()
    {
      var timeline = Bytes(24, 1);
      var storage = myFolder.WriteStorage("streamed.mms",
        (TimelineSectionTypes.CS_TL2, 0, NoHeader, timeline),
        (TimelineSectionTypes.CS_FUNC, 0, NoHeader, NoHeader));
      var chunk0 = myFolder.WriteStorage("streamed.mms.chunk.0",
        (TimelineSectionTypes.CS_BUFFER_V3, 2, NoHeader, Bytes(32, 10)),
        (TimelineSectionTypes.CS_TL2, 0, NoHeader, Bytes(8, 90)));
      var chunk1 = myFolder.WriteStorage("streamed.mms.chunk.1",
        (TimelineSectionTypes.CS_BUFFER_V3, 2, NoHeader, Bytes(48, 60)),
        (TimelineSectionTypes.CS_TL2, 0, NoHeader, Bytes(8, 120)));

      // The chunks also hold CS_TL2, but the assertions show that the storage's copy wins.
      var snapshot = myFolder.ConvertStreaming(storage, new[] { chunk0, chunk1 }, 2);

      // Three sections and no markers means that nothing extra is added when all expected chunks
      // exist and no end tick or environment is passed.
      Assert.Equal(3, snapshot.Count);
      Assert.Equal(timeline, snapshot[TimelineSectionTypes.CS_TL2].Content);
      Assert.Equal(2, snapshot[TimelineSectionTypes.CS_BUFFER_V3].Version);
      // Buffer content is joined in the order the chunks are listed, and the version of 2 is kept.
      Assert.Equal(Bytes(32, 10).Concat(Bytes(48, 60)), snapshot[TimelineSectionTypes.CS_BUFFER_V3].Content);
      // An empty CS_FUNC section converts, while a non-empty one is rejected in the last test.
      Assert.Empty(snapshot[TimelineSectionTypes.CS_FUNC].Content);
    }

    [Fact]
    public void ConvertStreamingMultiStorage_AddsMarkerSections()
    {
      var storage = myFolder.WriteStorage("streamed.mms", (TimelineSectionTypes.CS_TL2, 0, NoHeader, Bytes(8, 1)));
      var chunk0 = myFolder.WriteStorage("streamed.mms.chunk.0", (TimelineSectionTypes.CS_BUFFER, 0, NoHeader, Bytes(8, 1)));
      // This path is never written, so the chunk counts as missing.
      var missingChunk = new FilePathWithHandle(myFolder.File("streamed.mms.chunk.1"));
      var endTime = new DateTime(2026, 12, 14, 0, 0, 0, DateTimeKind.Utc);

      var snapshot = myFolder.ConvertStreaming(storage, new[] { chunk0, missingChunk }, 2, 1234,
        new PostEnvironmentSection(endTime));

      // Chunks expected, then chunks found.
      Assert.Equal(BitConverter.GetBytes(2).Concat(BitConverter.GetBytes(1)), snapshot[TimelineSectionTypes.CS_INCOMPLETE_DATA].Content);
      // The end tick argument is stored as the bytes of an unsigned 64-bit value.
      Assert.Equal(BitConverter.GetBytes(1234UL), snapshot[TimelineSectionTypes.CS_END_TICK].Content);
      // The post-environment argument is stored as the tick count of its time.
      Assert.Equal(BitConverter.GetBytes(endTime.Ticks), snapshot[TimelineSectionTypes.CS_INFO_POST_ENV].Content);
    }

    [Fact]
    public void ConvertStreamingMultiStorage_KeepsThePostEnvironmentSectionOfTheStorage()
    {
      var storageEnvironment = Bytes(8, 40);
      var storage = myFolder.WriteStorage("streamed.mms", (TimelineSectionTypes.CS_INFO_POST_ENV, 0, NoHeader, storageEnvironment));

      var snapshot = myFolder.ConvertStreaming(storage, Array.Empty<FilePathWithHandle>(), 0, null,
        new PostEnvironmentSection(DateTime.UtcNow));

      // The storage's own environment section is kept, and the passed one adds no second section.
      Assert.Equal(storageEnvironment, Assert.Single(snapshot).Value.Content);

      var chunkEnvironment = Bytes(8, 70);
      var chunk0 = myFolder.WriteStorage("streamed.mms.chunk.0", (TimelineSectionTypes.CS_INFO_POST_ENV, 0, NoHeader, chunkEnvironment));
      // Overwrites the earlier storage under the same name, this time without an environment
      // section.
      storage = myFolder.WriteStorage("streamed.mms", (TimelineSectionTypes.CS_TL2, 0, NoHeader, Bytes(8, 1)));

      snapshot = myFolder.ConvertStreaming(storage, new[] { chunk0 }, 1, null, new PostEnvironmentSection(DateTime.UtcNow));

      // The environment found in a chunk wins over the argument.
      Assert.Equal(chunkEnvironment, snapshot[TimelineSectionTypes.CS_INFO_POST_ENV].Content);
    }

    [Fact]
    public void ConvertStreamingMultiStorage_FailsOnSectionsItCannotCopy()
    {
      var nonEmptyStructured = myFolder.WriteStorage("structured.mms", (TimelineSectionTypes.CS_FUNC, 0, NoHeader, Bytes(20, 0)));
      // A non-empty CS_FUNC section cannot be copied and raises ApplicationException.
      Assert.Throws<ApplicationException>(() => myFolder.ConvertStreaming(nonEmptyStructured, Array.Empty<FilePathWithHandle>(), 0));

      var storage = myFolder.WriteStorage("streamed.mms", (TimelineSectionTypes.CS_TL2, 0, NoHeader, Bytes(8, 1)));
      var callTreeChunk = myFolder.WriteStorage("streamed.mms.chunk.0", (TimelineSectionTypes.CS_INFO, 0, NoHeader, Bytes(8, 1)));
      // A CS_INFO section in a chunk raises InvalidOperationException instead.
      Assert.Throws<InvalidOperationException>(() => myFolder.ConvertStreaming(storage, new[] { callTreeChunk }, 1));
    }

    public void Dispose()
    {
      // Releases the folder that holds every storage written by the tests.
      myFolder.Dispose();
    }
  }
}
