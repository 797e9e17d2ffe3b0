/*
 * When signed in, reports the score and opens the leaderboard. If the player is signed out or the
 * report fails, it loads sceneLB additively instead.
 */
using UnityEngine;
using GooglePlayGames;

public class ShowLB : MonoBehaviour {

	private string leaderboard = "LEADERBOARD_ID";


	public void ShowLeaderboard() {
		if(Social.localUser.authenticated == true)
		{
			Social.ReportScore (ScoreManager.score, leaderboard, (bool success) => {
				if(success)
				{
					((PlayGamesPlatform) Social.Active).ShowLeaderboardUI(leaderboard);
				}
				else
				{
					// The report failed, so the same fallback scene as for a signed-out player is
					// loaded.
					Application.LoadLevelAdditive("sceneLB");
				}
			});	
		}
		else if(Social.localUser.authenticated == false)
		{
			Application.LoadLevelAdditive("sceneLB");
		}

	}


}
