// Stands in for the outside library JetBrains.Annotations: marks a parameter that may be null.
using System;

namespace JetBrains.Annotations
{
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class CanBeNullAttribute : Attribute
  {
  }
}
