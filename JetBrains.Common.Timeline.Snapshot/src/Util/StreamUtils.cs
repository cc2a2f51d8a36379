using System;
using System.IO;
using JetBrains.Application.Progress;
using JetBrains.DotTrace.Dal.Timeline.Tools;
using JetBrains.Lifetimes;
using JetBrains.Util.Memory;

namespace JetBrains.Common.Util
{
  public static class StreamUtils
  {
    /// <summary>
    /// Copies up to length bytes in blocks. It stops early only at the end of the source.
    /// </summary>
    public static void Copy(Lifetime lifetime, Stream source, Stream destination, long length, IProgressIndicator progress)
    {
      using var np = new NormalizedProgress(progress, length, 100, "Copy");
      using var usingBuffer = MemoryUtil.UsingBuffer();
      var buffer = usingBuffer.Buffer;

      long copied = 0;
      while (copied < length)
      {
        lifetime.ThrowIfNotAlive();

        var read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, length - copied));
        if (read == 0)
        {
          break;
        }

        destination.Write(buffer, 0, read);
        copied += read;
        np.AdvanceProgress(copied);
      }
    }
  }
}
