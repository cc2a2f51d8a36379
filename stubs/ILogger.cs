// Stands in for the outside library JetBrains.Util: a log that messages are written to.
namespace JetBrains.Util
{
  public interface ILogger
  {
    void Error(string message);

    void Verbose(string message);

    void Verbose(string format, params object[] args);
  }
}
