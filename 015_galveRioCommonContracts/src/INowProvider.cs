namespace galveRio.Common.Contracts
{
  using Microsoft.Extensions.DependencyInjection;
  using System;

  /// <summary>
  /// Provider of current time in UTC
  /// </summary>
  public interface INowProvider
  {
    DateTime Now { get; }
  }


  /// <summary>
  /// Default provider of current time in UTC
  /// </summary>
  internal class NowProvider : INowProvider
  {
    /// <summary>
    /// Always UTC, so results compare directly with EntryTimestamp.
    /// </summary>
    public DateTime Now => DateTime.UtcNow;
  }

  public static class NowProviderHelper
  {
    /// <summary>
    /// Registers a singleton; callers can swap INowProvider for a fixed clock in tests.
    /// </summary>
    public static IServiceCollection UseNowProvider(this IServiceCollection serviceCollection)
      => serviceCollection.AddSingleton<INowProvider, NowProvider>();
  }
}
