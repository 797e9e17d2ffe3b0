/*
 * Runs a character-select screen for seven characters, numbered 0 to 6, with selectedChar as the
 * state they share. Start picks the first character from PlayerPrefs. SelectLeft and SelectRight
 * step through the characters with wraparound, and each step calls one LoadChar method that
 * redraws the card from that character's PlayerPrefs unlock flag. SelectCenter then acts on the
 * shown character: an unlocked one is saved as "currentChar" before "scene03" loads, character 1
 * opens an external page, and characters 2 to 6 start a store purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

namespace Soomla.Store.Example
{
public class LoadCurrentChar : MonoBehaviour 
{

	public Text charTitle;
	public Text charStatus;
	public Text charShop;
	public Image charImage;
	/// <summary>
	/// Index of the card on screen; SelectCenter reads it, so it must match the card last drawn.
	/// </summary>
	private int selectedChar;
	public Image thumb;
	public Sprite char0;
	public Sprite char1;
	public Sprite char2;
	public Sprite char3;
	public Sprite char4;
	public Sprite char5;
	public Sprite char6;
	public Sprite char1Locked;
	public Sprite char2Locked;
	public Sprite char3Locked;
	public Sprite char4Locked;
	public Sprite char5Locked;
	public Sprite char6Locked;


	void Start () 
	{
		// A nonzero "charUnlockedLast" wins over the saved choice and is reset to 0 at once, so it
		// takes effect on this one load only; because 0 means none, it can never point at
		// character 0.
		if(PlayerPrefs.GetInt("charUnlockedLast",0)==0)
		{
			selectedChar = PlayerPrefs.GetInt("currentChar",0);
		}
		else
		{
			selectedChar = PlayerPrefs.GetInt("charUnlockedLast",0);
			PlayerPrefs.SetInt("charUnlockedLast",0);
		}
		


		// A stored value outside 0 to 6 matches no branch, so no card is drawn and neither arrow
		// changes the index.
		if(selectedChar==0)
		{
			LoadCharDef();
		}
		else if(selectedChar==1)
		{
			LoadCharOne();
		}
		else if(selectedChar==2)
		{
			LoadCharTwo();
		}
		else if(selectedChar==3)
		{
			LoadCharThree();
		}
		else if(selectedChar==4)
		{
			LoadCharFour();
		}
		else if(selectedChar==5)
		{
			LoadCharFive();
		}
		else if(selectedChar==6)
		{
			LoadCharSix();
		}

	}


	/// <summary>
	/// Steps forward and wraps from 6 to 0, so index 6 becomes 0 and the default card is drawn.
	/// </summary>
	public void SelectRight()
	{
		if(selectedChar==0)
		{
			selectedChar=1;
			LoadCharOne();
		}
		else if(selectedChar==1)
		{
			selectedChar=2;
			LoadCharTwo();
		}
		else if(selectedChar==2)
		{
			selectedChar=3;
			LoadCharThree();
		}
		else if(selectedChar==3)
		{
			selectedChar=4;
			LoadCharFour();
		}
		else if(selectedChar==4)
		{
			selectedChar=5;
			LoadCharFive();
		}
		else if(selectedChar==5)
		{
			selectedChar=6;
			LoadCharSix();
		}
		else if(selectedChar==6)
		{
			selectedChar=0;
			LoadCharDef();
		}
	}

	/// <summary>
	/// Steps back and wraps from 0 to 6; the card is drawn before the index is set, which is fine
	/// because no loader reads selectedChar.
	/// </summary>
	public void SelectLeft()
	{
		if(selectedChar==0)
		{	
			LoadCharSix();
			selectedChar=6;
		}
		else if(selectedChar==1)
		{
			LoadCharDef();
			selectedChar=0;
		}
		else if(selectedChar==2)
		{
			LoadCharOne();
			selectedChar=1;
		}
		else if(selectedChar==3)
		{
			LoadCharTwo();
			selectedChar=2;
		}
		else if(selectedChar==4)
		{
			LoadCharThree();
			selectedChar=3;
		}
		else if(selectedChar==5)
		{
			LoadCharFour();
			selectedChar=4;
		}
		else if(selectedChar==6)
		{
			LoadCharFive();
			selectedChar=5;
		}
	}

	public void SelectCenter()
	{
		if(selectedChar==0)
		{
			PlayerPrefs.SetInt("currentChar",0);
			Application.LoadLevel("scene03");
		}
		else if (selectedChar==1)
		{
			
			// The flag is set right after the page opens, and LoadCharOne redraws the card as
			// unlocked straight away.
			if(PlayerPrefs.GetInt("charOne",0)==0)
			{
				Application.OpenURL("https://www.facebook.com/ExampleGamePage-000000000000000");
				PlayerPrefs.SetInt("charOne", 1);
				LoadCharOne();
			}
			else
			{
				PlayerPrefs.SetInt("currentChar",1);
				Application.LoadLevel("scene03");
			}
		}
		else if (selectedChar==2)
		{
			if(PlayerPrefs.GetInt("charTwo",0)==0)
			{
				// Store item ids run one below the index: index 2 buys "char1", and so on up to
				// index 6 buying "char5".
				BuyChar("char1");
			}
			else
			{
				PlayerPrefs.SetInt("currentChar",2);
				Application.LoadLevel("scene03");
			}
		}
		else if (selectedChar==3)
		{
			if(PlayerPrefs.GetInt("charThree",0)==0)
			{
				BuyChar("char2");
			}
			else
			{
				PlayerPrefs.SetInt("currentChar",3);
				Application.LoadLevel("scene03");
			}
		}
		else if (selectedChar==4)
		{
			if(PlayerPrefs.GetInt("charFour",0)==0)
			{
				BuyChar("char3");
			}
			else
			{
				PlayerPrefs.SetInt("currentChar",4);
				Application.LoadLevel("scene03");
			}
		}
		else if (selectedChar==5)
		{
			if(PlayerPrefs.GetInt("charFive",0)==0)
			{
				BuyChar("char4");
			}
			else
			{
				PlayerPrefs.SetInt("currentChar",5);
				Application.LoadLevel("scene03");
			}
		}
		else if (selectedChar==6)
		{
			if(PlayerPrefs.GetInt("charSix",0)==0)
			{
				BuyChar("char5");
			}
			else
			{
				PlayerPrefs.SetInt("currentChar",6);
				Application.LoadLevel("scene03");
			}
		}
	}




	/// <summary>
	/// The default character has no lock flag and always offers SELECT; the thumb is hidden because
	/// only the locked character 1 card shows it.
	/// </summary>
	void LoadCharDef()
	{
		charImage.sprite=char0;
		charTitle.text="SKATING PIRATE";
		charStatus.text="DEFAULT";
		charStatus.color=Color.green;
		charShop.text="SELECT";
		charShop.color=Color.white;
		if(thumb.enabled)thumb.enabled=false;

	}

	void LoadCharOne()
	{
		charTitle.text="SKATING SELFIE COW";

		if(PlayerPrefs.GetInt("charOne",0)==0)
		{
			charImage.sprite=char1Locked;
			charStatus.text="LIKE US ON FACEBOOK AND UNLOCK!";
			charStatus.color=Color.red;
			thumb.enabled=true;
			charShop.text="      LIKE";
			// Color takes channels from 0 to 1, so the byte values are divided by 255.
			charShop.color=new Color(219f/255f,236f/255f,237f/255f);
		}
		else
		{
			charImage.sprite=char1;
			charStatus.text="UNLOCKED";
			charStatus.color=Color.green;
			charShop.text="SELECT";
			charShop.color=Color.white;
			if(thumb.enabled)thumb.enabled=false;
		}
	}

	void LoadCharTwo()
	{
		charTitle.text="SKATING NINJA";

		// Characters 2 to 6 follow this layout: a locked card names a distance goal and offers
		// BUY, and an unlocked one offers SELECT.
		if(PlayerPrefs.GetInt("charTwo",0)==0)
		{
			charImage.sprite=char2Locked;
			charStatus.text="REACH 155m TO UNLOCK OR BUY!";
			charStatus.color=Color.red;
			charShop.text="BUY";
			charShop.color=Color.white;
			if(thumb.enabled)thumb.enabled=false;
		}
		else
		{
			charImage.sprite=char2;
			charStatus.text="UNLOCKED";
			charStatus.color=Color.green;
			charShop.text="SELECT";
			charShop.color=Color.white;
			if(thumb.enabled)thumb.enabled=false;
		}
	}

	void LoadCharThree()
	{
		charTitle.text="SKATING MERMAID";

		if(PlayerPrefs.GetInt("charThree",0)==0)
		{
			charImage.sprite=char3Locked;
			charStatus.text="REACH 555m TO UNLOCK OR BUY!";
			charStatus.color=Color.red;
			charShop.text="BUY";
		}
		else
		{
			charImage.sprite=char3;
			charStatus.text="UNLOCKED";
			charStatus.color=Color.green;
			charShop.text="SELECT";
		}
	}

	void LoadCharFour()
	{
		charTitle.text="SKATING ZOMBIE";

		if(PlayerPrefs.GetInt("charFour",0)==0)
		{
			charImage.sprite=char4Locked;
			charStatus.text="REACH 1055m TO UNLOCK OR BUY!";
			charStatus.color=Color.red;
			charShop.text="BUY";
		}
		else
		{
			charImage.sprite=char4;
			charStatus.text="UNLOCKED";
			charStatus.color=Color.green;
			charShop.text="SELECT";
		}
	}

	void LoadCharFive()
	{
		charTitle.text="SKATING ZILLA";

		if(PlayerPrefs.GetInt("charFive",0)==0)
		{
			charImage.sprite=char5Locked;
			charStatus.text="REACH 1555m TO UNLOCK OR BUY!";
			charStatus.color=Color.red;
			charShop.text="BUY";
		}
		else
		{
			charImage.sprite=char5;
			charStatus.text="UNLOCKED";
			charStatus.color=Color.green;
			charShop.text="SELECT";
		}
	}

	void LoadCharSix()
	{
		charTitle.text="SKATING PIZZA";

		if(PlayerPrefs.GetInt("charSix",0)==0)
		{
			charImage.sprite=char6Locked;
			charStatus.text="REACH 2055m TO UNLOCK OR BUY!";
			charStatus.color=Color.red;
			charShop.text="BUY";
		}
		else
		{
			charImage.sprite=char6;
			charStatus.text="UNLOCKED";
			charStatus.color=Color.green;
			charShop.text="SELECT";
		}
	}

	void BuyChar(string charid)
	{
		try
		{
			Debug.Log("attempt to purchase");
			// The purchase result is not checked here, and this method sets no unlock flag itself.
			StoreInventory.BuyItem(charid);
		}
		catch (System.Exception e)
		{
			Debug.Log("SOOMLA/UNITY" + e.Message);
		}
	}
}
}
