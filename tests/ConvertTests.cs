/*
 * Tests Convert through SnapshotFolder. Each test writes a storage file with WriteStorage,
 * converts it, and checks the index entries and section file contents it reads back. The cases
 * cover sections copied as they are, a call tree header rebuilt in front of a version 1 CS_INFO
 * tree, no header for version 0, a record count in front of lost buffers, and failures that reach
 * the caller wrapped in an AggregateException.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using JetBrains.Common.MemoryMappedStorage.TimelineApi;
using JetBrains.Common.Timeline.DAL.Core;
using JetBrains.DotTrace.DalInterface.Timeline;
using Xunit;
using static JetBrains.Common.Timeline.Snapshot.Tests.SnapshotFolder;

namespace JetBrains.Common.Timeline.Snapshot.Tests
{
  public sealed class ConvertTests : IDisposable
  {
    private readonly SnapshotFolder myFolder = new SnapshotFolder();

    [Fact]
    public void Convert_WritesEachSectionToItsOwnFileAndIndexesIt()
    {
      var timeline = Bytes(24, 1);
      // Two 20-byte CoreFunction records make 40 bytes, a whole number of records.
      var functions = Bytes(2 * Unsafe.SizeOf<CoreFunction>(), 100);
      var storage = myFolder.WriteStorage("single.mms",
        (TimelineSectionTypes.CS_TL2, 0, NoHeader, timeline),
        (TimelineSectionTypes.CS_FUNC, 0, NoHeader, functions),
        (TimelineSectionTypes.CS_TL_VERSION, 3, NoHeader, Bytes(4, 200)));

      var snapshot = myFolder.Convert(storage);

      // Three entries, counting the type that is written with an empty file.
      Assert.Equal(3, snapshot.Count);
      Assert.Equal(timeline, snapshot[TimelineSectionTypes.CS_TL2].Content);
      Assert.Equal(functions, snapshot[TimelineSectionTypes.CS_FUNC].Content);
      // A type that Convert does not handle keeps its entry and version, with an empty file.
      Assert.Equal(3, snapshot[TimelineSectionTypes.CS_TL_VERSION].Version);
      Assert.Empty(snapshot[TimelineSectionTypes.CS_TL_VERSION].Content);
    }

    /// <summary>
    /// The expected node pages match the 100-byte tree over 64-byte pages rounded up, 2, and are 0
    /// when the page size is 0.
    /// </summary>
    [Theory]
    [InlineData(64, 2u)]
    [InlineData(0, 0u)]
    public void Convert_RebuildsTheCallTreeHeaderInFrontOfTheTree(int nodePageSize, uint nodePages)
    {
      var header = new byte[CallTreeConstants.HeaderSize];
      // The four Int32 values fill bytes 8 to 23 of the 28-byte header; the first 8 bytes and the
      // last 4 stay zero.
      new[] { 32, 16, nodePageSize, 5 }.Select(BitConverter.GetBytes).SelectMany(b => b).ToArray().CopyTo(header, 8);
      var tree = Bytes(100, 7);
      var storage = myFolder.WriteStorage("single.mms", (TimelineSectionTypes.CS_INFO, 1, header, tree));

      var content = myFolder.Convert(storage)[TimelineSectionTypes.CS_INFO].Content;

      // Seven UInt32 fields padded to a 32-byte prefix: prefix size, tree size, node size, leaf size,
      // node page size, leaf pages, and the node pages, a partial last page counted.
      var expectedPrefix = new uint[] { 32, 100, 32, 16, (uint)nodePageSize, 5, nodePages }
        .Select(BitConverter.GetBytes).SelectMany(b => b).Concat(new byte[4]);
      // The expected prefix is seven UInt32 fields, 28 bytes, followed by 4 zero bytes, which
      // makes 32.
      Assert.Equal(expectedPrefix.Concat(tree), content);
    }

    [Fact]
    public void Convert_WritesNoCallTreeHeaderForVersion0()
    {
      var tree = Bytes(100, 7);
      var storage = myFolder.WriteStorage("single.mms", (TimelineSectionTypes.CS_INFO, 0, NoHeader, tree));

      Assert.Equal(tree, myFolder.Convert(storage)[TimelineSectionTypes.CS_INFO].Content);
    }

    [Fact]
    public void Convert_WritesTheRecordCountFirstForLostBuffers()
    {
      // Three 20-byte records give 60 bytes; the expected content is the Int32 count 3 followed by
      // the same 60 bytes.
      var records = Bytes(3 * Unsafe.SizeOf<CoreFunction>(), 0);
      var storage = myFolder.WriteStorage("single.mms", (TimelineSectionTypes.CS_LOST_BUFFER, 0, NoHeader, records));

      var content = myFolder.Convert(storage)[TimelineSectionTypes.CS_LOST_BUFFER].Content;

      Assert.Equal(BitConverter.GetBytes(3).Concat(records), content);
    }

    [Theory]
    // Not a whole number of records.
    [InlineData(TimelineSectionTypes.CS_FUNC, 0, 21, typeof(ApplicationException))]
    // A version that the section's switch does not know.
    [InlineData(TimelineSectionTypes.CS_SYMINFO_V1, 2, 16, typeof(ArgumentOutOfRangeException))]
    public void Convert_FailsOnASectionItCannotCopy(TimelineSectionTypes type, ushort version, int size, Type expected)
    {
      // In the first case, 21 bytes is one byte more than a single 20-byte function record.
      var storage = myFolder.WriteStorage("single.mms", (type, version, NoHeader, Bytes(size, 0)));

      // One bad section must give exactly one inner exception, of the expected type.
      var exception = Assert.Throws<AggregateException>(() => myFolder.Convert(storage));

      Assert.IsType(expected, Assert.Single(exception.InnerExceptions));
    }

    public void Dispose()
    {
      // xUnit makes a new instance for each test and disposes it afterwards, so each test gets its
      // own temporary folder.
      myFolder.Dispose();
    }
  }
}
