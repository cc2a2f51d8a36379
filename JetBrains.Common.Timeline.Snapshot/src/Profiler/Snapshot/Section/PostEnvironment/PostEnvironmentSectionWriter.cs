using System.IO;

namespace JetBrains.Profiler.Snapshot.Section.PostEnvironment
{
  public static class PostEnvironmentSectionWriter
  {
    /// <summary>
    /// Writes the section's 8 bytes: the end time as an Int64 count of UTC ticks.
    /// </summary>
    public static void WriteSection(PostEnvironmentSection section, BinaryWriter writer)
    {
      writer.Write(section.EndTimeUtc.Ticks);
    }
  }
}
