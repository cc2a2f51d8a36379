// Stands in for the outside library JetBrains.Util.Logging: a log that writes each message, with its
// level and the name of the type it is for, to standard error.
using System;

namespace JetBrains.Util.Logging
{
  public sealed class Logger : ILogger
  {
    private readonly string myCategory;

    private Logger(string category)
    {
      myCategory = category;
    }

    public static ILogger GetLogger(Type type)
    {
      return new Logger(type.Name);
    }

    public void Error(string message)
    {
      Console.Error.WriteLine($"ERROR {myCategory}: {message}");
    }

    public void Verbose(string message)
    {
      Console.Error.WriteLine($"VERBOSE {myCategory}: {message}");
    }

    public void Verbose(string format, params object[] args)
    {
      Verbose(string.Format(format, args));
    }
  }
}
