// Stands in for the outside library JetBrains.Util.Memory: hands out pooled byte buffers to copy
// through.
namespace JetBrains.Util.Memory
{
  public static class MemoryUtil
  {
    public static PooledBuffer UsingBuffer()
    {
      return new PooledBuffer(81920);
    }
  }
}
