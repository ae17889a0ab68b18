namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Callback for receiving match updates for turn-based multiplayer matches.
    /// </summary>
    /// <param name="match">match associated with the transition.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
