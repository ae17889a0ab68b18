using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Invitation received delegate.
    /// Invoked when an invitation is received. The invitation has already been added to the local
    /// <see cref="IInvitationClient" />.
    /// </summary>
    /// <param name="invitation">The received invitation</param>
    /// <param name="shouldAutoAccept">
    /// A flag hhich indicates we should immediately accept and begin the match. This happens if the
    /// player taps the notification directly (instead of to the inbox or other location). If not
    /// immediately started, the application can decide when to accept the invitation.
    /// </param>
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation, bool
        shouldAutoAccept);
}
