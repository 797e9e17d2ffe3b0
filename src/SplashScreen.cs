/*
 * Runs once when the splash scene starts. It converts an old-format high score, unlocks characters
 * by score tier, and stores how many were newly unlocked for the shop badge. After 1.8 seconds it
 * loads scene03; Start is a coroutine so the wait does not block frames.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour
{
    IEnumerator Start()
    {
        int highScore = PlayerPrefs.GetInt("HighScore", 0);
        int charUnlockedCount = 0;

        // This conversion runs once, guarded by the convert flag. A nonzero score of at most 100
        // becomes score*10+5, so 42 becomes 425; zero and larger scores are left unchanged.
        if (PlayerPrefs.GetInt("convert", 0) == 0) {
            if (highScore <= 100 && highScore != 0) {
                highScore = (highScore * 10) + 5;
                PlayerPrefs.SetInt("HighScore", highScore);
            }
            // The flag is set even when no score changed, so a later run never rescales a score
            // that has already been converted.
            PlayerPrefs.SetInt("convert", 1);
        }
        // Tiers are checked from the highest down, and each tier unlocks every character up to its
        // level. 155 unlocks charTwo, 555 adds charThree, 1055 charFour, 1555 charFive and 2055
        // charSix. Only flags still at 0 are set and counted.
        if (highScore >= 2055)
        {
            if (PlayerPrefs.GetInt("charTwo", 0) == 0)
            {
                PlayerPrefs.SetInt("charTwo", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charThree", 0) == 0)
            {
                PlayerPrefs.SetInt("charThree", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charFour", 0) == 0)
            {
                PlayerPrefs.SetInt("charFour", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charFive", 0) == 0)
            {
                PlayerPrefs.SetInt("charFive", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charSix", 0) == 0)
            {
                PlayerPrefs.SetInt("charSix", 1);
                charUnlockedCount++;
            }
        }
        else if (highScore >= 1555)
        {
            if (PlayerPrefs.GetInt("charTwo", 0) == 0)
            {
                PlayerPrefs.SetInt("charTwo", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charThree", 0) == 0)
            {
                PlayerPrefs.SetInt("charThree", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charFour", 0) == 0)
            {
                PlayerPrefs.SetInt("charFour", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charFive", 0) == 0)
            {
                PlayerPrefs.SetInt("charFive", 1);
                charUnlockedCount++;
            }
        }
        else if (highScore >= 1055)
        {
            if (PlayerPrefs.GetInt("charTwo", 0) == 0)
            {
                PlayerPrefs.SetInt("charTwo", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charThree", 0) == 0)
            {
                PlayerPrefs.SetInt("charThree", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charFour", 0) == 0)
            {
                PlayerPrefs.SetInt("charFour", 1);
                charUnlockedCount++;
            }
        }
        else if (highScore >= 555)
        {
            if (PlayerPrefs.GetInt("charTwo", 0) == 0)
            {
                PlayerPrefs.SetInt("charTwo", 1);
                charUnlockedCount++;
            }
            if (PlayerPrefs.GetInt("charThree", 0) == 0)
            {
                PlayerPrefs.SetInt("charThree", 1);
                charUnlockedCount++;
            }
        }
        else if (highScore >= 155)
        {
            if (PlayerPrefs.GetInt("charTwo", 0) == 0)
            {
                PlayerPrefs.SetInt("charTwo", 1);
                charUnlockedCount++;
            }
        }
        // For a score of 1200 with no flags set, three characters unlock, so charUnlockedBefore
        // becomes 3 and charUnlockedLast becomes 4. When nothing new unlocks, both keys keep their
        // earlier values.
        if (charUnlockedCount != 0) {
            PlayerPrefs.SetInt("charUnlockedBefore", charUnlockedCount);
            PlayerPrefs.SetInt("charUnlockedLast", charUnlockedCount + 1);
        }
        
        // Waits 1.8 seconds of scaled game time before replacing the scene.
        yield return new WaitForSeconds(1.8f);
        Application.LoadLevel("scene03");
    }
}
