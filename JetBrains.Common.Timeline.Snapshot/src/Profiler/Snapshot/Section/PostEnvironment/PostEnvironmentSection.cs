using System;

namespace JetBrains.Profiler.Snapshot.Section.PostEnvironment
{
  /// <summary>
  /// What is known of the profiled run once it is over.
  /// </summary>
  public sealed class PostEnvironmentSection
  {
    public PostEnvironmentSection(DateTime endTimeUtc)
    {
      EndTimeUtc = endTimeUtc;
    }

    public DateTime EndTimeUtc { get; }
  }
}
