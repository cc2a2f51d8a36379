/*
 * Reads a 38-byte little-endian payload straight into SessionStartId11V1 and checks that the
 * struct is exactly 38 bytes and that each field lands at the offset written: process id at 0,
 * timer resolution at 4, tick at 12, year at 20, millisecond at 32 and the ordered flag at 34.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Timeline.EventLog.Converter.Events.ManifestBased.ProfilerSessionDataProvider;
using Xunit;

namespace JetBrains.Common.Timeline.Snapshot.Tests
{
  public sealed class EventPayloadTests
  {
    [Fact]
    public void SessionStartId11V1_ReadsItsRawPayload()
    {
      // Bytes 22 to 31 are never written and stay zero.
      var payload = new byte[38];
      BinaryPrimitives.WriteUInt32LittleEndian(payload, 4242);
      BinaryPrimitives.WriteUInt64LittleEndian(payload.AsSpan(4), 10_000_000);
      BinaryPrimitives.WriteUInt64LittleEndian(payload.AsSpan(12), 987654321);
      BinaryPrimitives.WriteUInt16LittleEndian(payload.AsSpan(20), 2026);
      BinaryPrimitives.WriteUInt16LittleEndian(payload.AsSpan(32), 999);
      BinaryPrimitives.WriteUInt32LittleEndian(payload.AsSpan(34), 1);

      // MemoryMarshal.Read uses the host's byte order, so these values match on a little-endian
      // host.
      var start = MemoryMarshal.Read<SessionStartId11V1>(payload);

      Assert.Equal(38, Unsafe.SizeOf<SessionStartId11V1>());
      Assert.Equal((4242u, 10_000_000ul, 987654321ul), (start.ProcessId, start.TimerResolution, start.Tick));
      Assert.Equal((2026, 999), (start.Year, start.Millisecond));
      Assert.Equal(1u, start.IsEventsOrdered);
    }
  }
}
