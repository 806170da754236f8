/*
 * Runs AdManager and TemplateHelpers once outside Unity. It sets the three non-public ad unit id
 * fields and invokes the non-public Start by reflection. It then makes the calls the game's
 * buttons make, and prints the coins and the high score after a reward, a score change and
 * purchases.
 */
using System;
using System.Reflection;

public static class Program
{
    public static void Main()
    {
        // Unity's part: create AdManager, fill its ad unit ids as the inspector does, and call Start.
        BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        AdManager manager = new AdManager();
        typeof(AdManager).GetField("m_bannerid", hidden).SetValue(manager, "example-banner");
        typeof(AdManager).GetField("m_interstialid", hidden).SetValue(manager, "example-interstitial");
        typeof(AdManager).GetField("m_rewardedid", hidden).SetValue(manager, "example-rewarded");
        typeof(AdManager).GetMethod("Start", hidden).Invoke(manager, null);

        // What the game's buttons call.
        manager.ShowInterstitial();
        manager.ShowAdmobRewardedAd();
        manager.ShowRewardedUnityVideo();
        Console.WriteLine("Coins after the reward: " + TemplateHelpers.GetCoins());
        TemplateHelpers.SetRemoveAdsValue(1);
        manager.ShowInterstitial();
        manager.HideBanner();

        // The tests expect only a strictly higher score to become the high score, so 40 can raise
        // it, while 25 only changes lastScore.
        TemplateHelpers.lastScore = 40;
        TemplateHelpers.lastScore = 25;
        Console.WriteLine("High score: " + TemplateHelpers.GetHighScore());
        TemplateHelpers.CoinsPurchased(100);
        TemplateHelpers.ItemPurchased(30);
        Console.WriteLine("Coins: " + TemplateHelpers.GetCoins());
    }
}
