/// <summary>
/// The ids of the resources used by the game
/// </summary>
public static class TennisNinjaResources
{

    /// <summary>
    /// Leaderboard "High-scores"
    /// </summary>
    public const string leaderboard_high_score = "LEADERBOARD_ID_PLACEHOLDER";

}
