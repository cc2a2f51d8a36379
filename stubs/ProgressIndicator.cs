// Stands in for the outside library JetBrains.Application.Progress: counts total and done units. A
// sub-progress adds its share to its parent as it advances. One lock, the root's, guards the tree.
using System;
using JetBrains.Annotations;

namespace JetBrains.Application.Progress
{
  public sealed class ProgressIndicator : IProgressIndicator
  {
    private readonly object myLock;
    private readonly ProgressIndicator myParent;
    private readonly double myShare;
    private double myTotal;
    private double myDone;
    private double myReported;

    public ProgressIndicator() : this(null, 0)
    {
    }

    private ProgressIndicator([CanBeNull] ProgressIndicator parent, double share)
    {
      myParent = parent;
      myShare = share;
      myLock = parent?.myLock ?? new object();
    }

    public double TotalUnits
    {
      get { lock (myLock) return myTotal; }
    }

    public double DoneUnits
    {
      get { lock (myLock) return myDone; }
    }

    public IProgressIndicator StartProgress(int totalUnits)
    {
      lock (myLock)
      {
        myTotal = totalUnits;
      }

      return this;
    }

    public IProgressIndicator CreateSubProgress(double units)
    {
      return new ProgressIndicator(this, units);
    }

    public void Advance(double units)
    {
      lock (myLock)
      {
        myDone = Math.Min(myDone + units, myTotal);
        if (myTotal > 0)
        {
          ReportToParent(myDone / myTotal);
        }
      }
    }

    public void Dispose()
    {
      lock (myLock)
      {
        myDone = myTotal;
        ReportToParent(1);
      }
    }

    private void ReportToParent(double fraction)
    {
      var reported = myShare * fraction;
      myParent?.Advance(reported - myReported);
      myReported = reported;
    }
  }
}
