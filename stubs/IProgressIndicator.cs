// Stands in for the outside library JetBrains.Application.Progress: where a piece of work reports how
// far it has come.
using System;

namespace JetBrains.Application.Progress
{
  public interface IProgressIndicator : IDisposable
  {
    /// <summary>
    /// Sets how many units the work takes. Disposing the result marks the work done.
    /// </summary>
    IProgressIndicator StartProgress(int totalUnits);

    /// <summary>
    /// A progress that stands for the given units of this one. Disposing it marks them done.
    /// </summary>
    IProgressIndicator CreateSubProgress(double units);

    void Advance(double units);
  }
}
