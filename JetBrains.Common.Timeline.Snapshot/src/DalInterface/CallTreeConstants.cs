namespace JetBrains.DotTrace.DalInterface.Timeline
{
  public static class CallTreeConstants
  {
    /// <summary>
    /// The size of the call tree header that a CS_INFO section carries.
    /// </summary>
    public const int HeaderSize = 28;
  }
}
