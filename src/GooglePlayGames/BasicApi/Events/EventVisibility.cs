namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility for events.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Event visibility: hidden. Event information is not shown to players  in the UI.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Event visibility: revealed. Event information is visible and shown to players in the UI.
        /// </summary>
        Revealed = 2,
    }
}
