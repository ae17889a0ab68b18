using Com.Google.Android.Gms.Common.Api;

/// <summary>
/// Result of loading player stats information.
/// </summary>

namespace Com.Google.Android.Gms.Games.Stats {
  /// <summary>
  /// Extends Result, so getStatus is available alongside the loaded stats.
  /// </summary>
  public interface Stats_LoadPlayerStatsResult : Result {
    PlayerStats getPlayerStats();
  }
}
