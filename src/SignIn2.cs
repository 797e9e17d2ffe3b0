/*
 * Signs the player in, then reports ScoreManager.score. Once that succeeds, it opens the
 * leaderboard and destroys all objects tagged "Exit Canvas".
 */
using UnityEngine;
using GooglePlayGames;

public class SignIn2 : MonoBehaviour {

	private string leaderboard = "LEADERBOARD_ID";
	

	
	public void SignInTwo()
	{
		// A failed sign-in or a failed report leaves the canvas open and does nothing else.
		Social.localUser.Authenticate((bool success) => {
			if(success)
			{
				Social.ReportScore (ScoreManager.score, leaderboard, (bool success2) => {
					if(success2)
					{
						((PlayGamesPlatform) Social.Active).ShowLeaderboardUI(leaderboard);
						GameObject[] exitCanvas = GameObject.FindGameObjectsWithTag("Exit Canvas");
						foreach(GameObject doExitCanvas in exitCanvas)
						{
							Destroy(doExitCanvas);
						}
					}
					else
					{

					}
				});	
			}
			else
			{

			}
		});		
	}
}
