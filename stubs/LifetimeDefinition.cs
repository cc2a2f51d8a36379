// Stands in for the outside library JetBrains.Lifetimes: the owner of a lifetime, which ends it on
// dispose, or when its parent ends.
using System;

namespace JetBrains.Lifetimes
{
  public class LifetimeDefinition : Lifetime, IDisposable
  {
    public LifetimeDefinition() : base(null)
    {
    }

    public LifetimeDefinition(Lifetime parent, string name = null) : base(name)
    {
      parent.OnTermination(Dispose);
    }

    public void Dispose()
    {
      Terminate();
    }
  }
}
