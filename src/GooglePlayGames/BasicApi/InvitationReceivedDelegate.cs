using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>A delegate that is invoked to respond when an app is notified by Google Play to accept an invitation.</summary>
    /// @param invitation The invitation.
    /// @param shouldAutoAccept Whether this match should be automatically accepted (true) or if
    ///     the match should it be shown on the invitation pane for the user to respond (false).
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
