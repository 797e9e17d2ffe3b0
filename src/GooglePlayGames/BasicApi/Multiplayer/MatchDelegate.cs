using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi.Multiplayer {
	/// <summary>
    /// Callback for a match.
    ///
    /// Match delegates are invoked when peers respond to the match being setup 
    /// or opponents have taken their turn.
    ///</summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
