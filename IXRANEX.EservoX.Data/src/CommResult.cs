namespace IXRANEX.EservoX.Data {
  /// <summary>
  /// The result of communication clientserver.
  /// </summary>
  public static class CommResult {
    /// <summary>
    /// N/A for init of a result.
    /// </summary>
    public const int NA = 0;

    /// <summary>
    /// Communication succeeded.
    /// </summary>
    public const int Success = 1;

    /// <summary>
    /// Communication failed.
    /// </summary>
    public const int Fail = 2;
  }
}
