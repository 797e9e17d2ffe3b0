// Placeholder for the Google Play Games plug-in's multiplayer types (multiplayer is not rebuilt):
// named by the plug-in's delegates, which nothing calls.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
