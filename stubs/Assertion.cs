// Stands in for the outside library JetBrains.Diagnostics: a failed assertion throws with its message.
using System;

namespace JetBrains.Diagnostics
{
  public static class Assertion
  {
    public static void Assert(bool condition, string message)
    {
      if (!condition)
      {
        throw new InvalidOperationException(message);
      }
    }
  }
}
