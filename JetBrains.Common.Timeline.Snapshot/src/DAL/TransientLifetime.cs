using JetBrains.Lifetimes;

namespace JetBrains.Common.Timeline.DAL
{
  /// <summary>
  /// A lifetime nested under its parent for one stage of work: it ends when disposed, or when the
  /// parent ends.
  /// </summary>
  public sealed class TransientLifetime : LifetimeDefinition
  {
    public TransientLifetime(Lifetime parent, string name = null) : base(parent, name)
    {
    }
  }
}
