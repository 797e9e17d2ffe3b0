/*
 * Sets the shop's unlock badge when the scene starts, using the stored charUnlockedBefore count.
 * Depending on that count, it shows the thumb hint, hides the badge, or shows an exclamation mark
 * or the number.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopCoin : MonoBehaviour
{
    public Text charsUnlockedCount;
    public Image charsUnlocked;
    public Image thumb;

    void Start()
    {
        int charUnlockedBefore = PlayerPrefs.GetInt("charUnlockedBefore", 0);

        // With no stored count, the thumb is shown only while charOne is still 0, and
        // charUnlockedLast is then set to 1.
        if(charUnlockedBefore == 0) {
            if(PlayerPrefs.GetInt("charOne", 0) == 0) {
                thumb.enabled = true;
                charsUnlockedCount.text = string.Empty;
                PlayerPrefs.SetInt("charUnlockedLast", 1);
            } else {
                charsUnlocked.enabled = false;
                charsUnlockedCount.text = string.Empty;
            }
        } else if (charUnlockedBefore == 1) {
            charsUnlockedCount.text = "!";
        } else {
            // Counts above 1 show as digits, so 3 shows as "3".
            charsUnlockedCount.text = string.Empty + charUnlockedBefore;
        }
    }
}
