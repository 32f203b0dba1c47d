namespace galveRio.Common.Contracts
{
  /// <summary>
  /// Null means no expiration timeout is given.
  /// </summary>
  public interface ILongJobRequest
  {
    /// <summary>
    ///   Таймаут жизни джобы в ретрае в секундах
    /// </summary>
    int? ExpirationTimeoutInSeconds { get; }
  }
}
