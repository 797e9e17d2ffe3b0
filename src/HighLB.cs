/*
 * Reports ScoreManager.score to the leaderboard. Only after the report succeeds does it open the
 * leaderboard screen and destroy all objects tagged "Exit Menu".
 */
using UnityEngine;
using GooglePlayGames;

public class HighLB : MonoBehaviour {

	private string leaderboard = "LEADERBOARD_ID";
	

	
	public void ShowLB()
	{
		// On failure nothing happens, so the menu stays open.
		Social.ReportScore (ScoreManager.score, leaderboard, (bool success) => {
			if(success)
			{
				((PlayGamesPlatform) Social.Active).ShowLeaderboardUI(leaderboard);
				GameObject[] exitMenu = GameObject.FindGameObjectsWithTag("Exit Menu");
				foreach(GameObject doExitMenu in exitMenu)
				{
					Destroy(doExitMenu);
				}
			}
			else
			{

			}
		});		
	}
}
