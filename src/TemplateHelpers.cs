/*
 * Keeps game progress and settings in PlayerPrefs under fixed keys, and each getter falls back to
 * a default when its key has never been set. The lastScore setter holds the latest score in a
 * static field and raises the stored high score whenever that score beats it. ItemPurchased and
 * CoinsPurchased both go through AddCoins, which reads the balance, adds the amount and writes it
 * back.
 */
using UnityEngine;

using UnityEngine.Purchasing;
using GoogleMobileAds;
using GoogleMobileAds.Api;


public class TemplateHelpers
{

	/// <summary>
	/// This value lives only in memory for the session and is not saved to PlayerPrefs.
	/// </summary>
	private static int _lastScore = 0;

    public const int HOME_PAGE_ID = 0;
    public const int PLAY_PAGE_ID = 1;
    public const int MODE_PAGE_ID = 2;
    public const int SHOP_PAGE_ID = 3;
    public const int GAME_END_PAGE_ID = 4;
    public const int IAP_PAGE_ID = 5;
	public const int LEVEL_PAGE = 6;

    public const int SHAPE_LAYER = 8;
    public const int CIRCLE_LAYER = 9;

    private const string HIGH_SCORE_KEY = "HIGH_SCORE";
    private const string COINS_KEY = "COINS";
    private const string SOUND_KEY = "SOUND";

    public static int lastScore
    {
        get { return _lastScore; }
        // With a stored high score of 50, setting 70 also saves 70 as the high score, while
        // setting 30 leaves it at 50.
        set
        {
            _lastScore = value;
            if (value > GetHighScore())
            {
                SetHighScore(value);
            }
        }
    }

    public static int GetHighScore()
    {
        return PlayerPrefs.GetInt(HIGH_SCORE_KEY, 0);
    }

    public static void SetHighScore(int hs)
    {
        PlayerPrefs.SetInt(HIGH_SCORE_KEY, hs);
    }

    public static int GetCoins()
    {
        return PlayerPrefs.GetInt(COINS_KEY, 0);
    }

    private static void AddCoins(int coins)
    {
        // ItemPurchased passes a negated amount, so spending 20 from a balance of 100 stores 80.
        PlayerPrefs.SetInt(COINS_KEY, coins + GetCoins());
    }

    public static void ItemPurchased(int coins)
    {
        AddCoins(-coins);
    }

    public static void CoinsPurchased(int coins)
    {
        AddCoins(coins);
    }

    public static bool isSoundOn()
    {
        // Sound reads as on when the key has never been set, and any stored value other than 1
        // reads as off.
        return PlayerPrefs.GetInt(SOUND_KEY, 1) == 1;
    }

    public static void SetSoundState(bool isOn)
    {
        int soundInt = isOn ? 1 : 0;

        PlayerPrefs.SetInt(SOUND_KEY, soundInt);
    }




	public static void SetLevelNumber(int number)
	{
		PlayerPrefs.SetInt ("LN", number);
		
	}
	public static int GetLevelNumber()
	{

		return PlayerPrefs.GetInt ("LN",0);
	}

    public static void SetButtonNumber(int number)
    {
        Debug.Log(number);
        int num = PlayerPrefs.GetInt("BN", 1);
        // The stored value only grows: with BN at 3, passing 2 keeps 3 and passing 5 stores 5.
        if(number>num)
        {
            PlayerPrefs.SetInt("BN", number);
            Debug.Log(number);
        }

    }

    public static int GetButtonNumber()
    {
       return PlayerPrefs.GetInt("BN", 1);
    }

    public static void SetGameState(int number)
    {
        PlayerPrefs.SetInt("gs", number);

    }
    public static int GetGameState()
    {
        return PlayerPrefs.GetInt("gs",1); 
    }
    public static void SetRemoveAdsValue(int number)
    {
        PlayerPrefs.SetInt("Removeads", number);

    }
    public static int GetRemoveAdsValue()
    {
        return PlayerPrefs.GetInt("Removeads", 0);
    }

    public static void SetAllLevelValue(int number)
    {
        PlayerPrefs.SetInt("levelvalue", number);

    }
    public static int GetAllLevelValue()
    {
        return PlayerPrefs.GetInt("levelvalue",0);
    }

}
