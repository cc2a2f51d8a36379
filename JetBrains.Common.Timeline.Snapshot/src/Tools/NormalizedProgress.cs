using System;
using JetBrains.Application.Progress;

namespace JetBrains.DotTrace.Dal.Timeline.Tools
{
  /// <summary>
  /// Reports work done out of a total to a progress in at most the given number of steps, so that a
  /// long loop does not report every item. Disposing it marks the work done.
  /// </summary>
  public sealed class NormalizedProgress : IDisposable
  {
    private readonly IProgressIndicator myProgress;
    private readonly long myTotal;
    private readonly int mySteps;
    private int myReportedSteps;

    public NormalizedProgress(IProgressIndicator progress, long total, int steps, string name)
    {
      myProgress = progress.StartProgress(steps);
      myTotal = total;
      mySteps = steps;
    }

    public void AdvanceProgress(long done)
    {
      var step = myTotal <= 0 ? mySteps : (int)Math.Min(mySteps, done * mySteps / myTotal);
      if (step > myReportedSteps)
      {
        myProgress.Advance(step - myReportedSteps);
        myReportedSteps = step;
      }
    }

    public void Dispose()
    {
      myProgress.Dispose();
    }
  }
}
