/*
 * When the player is signed in, brings three tiered achievements up to date from the stored total
 * score and then opens the achievements screen. Otherwise it loads sceneA on top of the current
 * scene. Each tier keeps in PlayerPrefs how many steps it has already reported and sends only the
 * difference. The new count is stored only after the platform confirms success, so steps from a
 * failed call are sent again on the next press.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class Achievements : MonoBehaviour {

	private string achievementT10000 = "ACHIEVEMENT_ID_10000";
	private string achievementT1000 = "ACHIEVEMENT_ID_1000";
	private string achievementT100 = "ACHIEVEMENT_ID_100";

	public void ShowA()
	{
		if(Social.localUser.authenticated == true)
		{
			int achievementScore = PlayerPrefs.GetInt("TotalScore", 0);
			
			// This tier is updated only while the total is below 1000; from there on, this method
			// sends nothing for it.
			if(achievementScore < 1000) {
				
				int previousCount100 = PlayerPrefs.GetInt("previousScoreReported100", 0);
				// With a total of 750 and 3 steps stored, 750/100 - 3 sends 4 more steps.
				int progress100 = achievementScore/100 - previousCount100;

				((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT100, progress100, (bool success) => {
					if(success) PlayerPrefs.SetInt( "previousScoreReported100", previousCount100 + progress100 );
				});
				
			}
			
			if(achievementScore < 10000) {
				
				int previousCount1000 = PlayerPrefs.GetInt("previousScoreReported1000", 0);
				int progress1000 = achievementScore/1000 - previousCount1000;

				((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT1000, progress1000, (bool success) => {
					if(success) PlayerPrefs.SetInt( "previousScoreReported1000", previousCount1000 + progress1000 );
				});
				
			}
			
			if(achievementScore < 100000) {
				
				int previousCount10000 = PlayerPrefs.GetInt("previousScoreReported10000", 0);
				int progress10000 = achievementScore/10000 - previousCount10000;
				
				((PlayGamesPlatform) Social.Active).IncrementAchievement(achievementT10000, progress10000, (bool success) => {
					if(success) PlayerPrefs.SetInt( "previousScoreReported10000", previousCount10000 + progress10000 );
				});
			}
			Social.ShowAchievementsUI();
			}
		else if(Social.localUser.authenticated == false)
		{
			Application.LoadLevelAdditive("sceneA");
		}
		
	}
	

}
