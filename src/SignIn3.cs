/*
 * Signs the player in and, on success, brings three tiered achievements up to date from the stored
 * total score. It then opens the achievements screen and destroys all objects tagged "Exit". Below
 * each tier's cap, it sends only the steps not yet reported, tracked in PlayerPrefs and updated
 * only after the platform confirms. At or above the cap, it sends a flat 10 steps and records
 * nothing. If sign-in fails, nothing happens.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class SignIn3 : MonoBehaviour {

	private string achievementT10000 = "ACHIEVEMENT_ID_10000";
	private string achievementT1000 = "ACHIEVEMENT_ID_1000";
	private string achievementT100 = "ACHIEVEMENT_ID_100";



	
	public void SignIn()
	{
		
		Social.localUser.Authenticate((bool success) => {
			if(success)
			{
				int achievementScore = PlayerPrefs.GetInt("TotalScore", 0);
				
				// Under 1000 this tier reports its difference; from 1000 up, the else branch sends
				// 10 steps instead.
				if(achievementScore < 1000) {
					
					int previousCount100 = PlayerPrefs.GetInt("previousScoreReported100", 0);
					// A total of 850 with 5 steps stored gives 8 - 5 = 3 new steps.
					int progress100 = achievementScore/100 - previousCount100;
					((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT100, progress100, (bool success2) => {
						if(success2) PlayerPrefs.SetInt( "previousScoreReported100", previousCount100 + progress100 );
					});
					
				}
				else {
					
					((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT100, 10, (bool success3) => {});
				}
				
				// Same scheme one tier up: under 10000 the difference is sent, otherwise a flat
				// 10.
				if(achievementScore < 10000) {
					
					int previousCount1000 = PlayerPrefs.GetInt("previousScoreReported1000", 0);
					int progress1000 = achievementScore/1000 - previousCount1000;
					((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT1000, progress1000, (bool success2) => {
						if(success2) PlayerPrefs.SetInt( "previousScoreReported1000", previousCount1000 + progress1000 );
					});
					
				}
				else {
					
					((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT1000, 10, (bool success3) => {});
				}
				
				// Top tier: under 100000 the difference is sent, otherwise a flat 10.
				if(achievementScore < 100000) {
					
					int previousCount10000 = PlayerPrefs.GetInt("previousScoreReported10000", 0);
					int progress10000 = achievementScore/10000 - previousCount10000;
					((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT10000, progress10000, (bool success2) => {
						if(success2) PlayerPrefs.SetInt( "previousScoreReported10000", previousCount10000 + progress10000 );
					});
				}
				else {
					
					((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT10000, 10, (bool success3) => {});
				}
				// Opened right after the increment calls are issued, without waiting for their
				// callbacks.
				Social.ShowAchievementsUI();
				GameObject[] exit = GameObject.FindGameObjectsWithTag("Exit");
				foreach(GameObject doExit in exit)
				{
					Destroy(doExit);
				}
				
			}
			else
			{

			}
		});
	}



}
