// Stands in for the outside library JetBrains.Lifetimes: a span of time that ends once, running the
// cleanups registered under it, newest first.
using System;
using System.Collections.Generic;

namespace JetBrains.Lifetimes
{
  public class Lifetime
  {
    private readonly object myLock = new object();
    private readonly Stack<Action> myCleanups = new Stack<Action>();
    private readonly string myName;
    private bool myIsAlive = true;

    protected Lifetime(string name)
    {
      myName = name;
    }

    public void ThrowIfNotAlive()
    {
      if (!myIsAlive)
      {
        throw new OperationCanceledException($"Lifetime {myName} has ended");
      }
    }

    /// <summary>
    /// Runs the cleanup when this lifetime ends, or at once when it has ended already.
    /// </summary>
    public void OnTermination(Action cleanup)
    {
      lock (myLock)
      {
        if (myIsAlive)
        {
          myCleanups.Push(cleanup);
          return;
        }
      }

      cleanup();
    }

    protected void Terminate()
    {
      Action[] cleanups;
      lock (myLock)
      {
        if (!myIsAlive)
        {
          return;
        }

        myIsAlive = false;
        cleanups = myCleanups.ToArray();
        myCleanups.Clear();
      }

      foreach (var cleanup in cleanups)
      {
        cleanup();
      }
    }
  }
}
