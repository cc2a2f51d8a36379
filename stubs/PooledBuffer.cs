// Stands in for the outside library JetBrains.Util.Memory: a byte buffer rented from the shared pool
// and returned to it on dispose.
using System;
using System.Buffers;

namespace JetBrains.Util.Memory
{
  public readonly struct PooledBuffer : IDisposable
  {
    public PooledBuffer(int minimumLength)
    {
      Buffer = ArrayPool<byte>.Shared.Rent(minimumLength);
    }

    public byte[] Buffer { get; }

    public void Dispose()
    {
      ArrayPool<byte>.Shared.Return(Buffer);
    }
  }
}
