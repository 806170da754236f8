/*
 * Checks that TemplateHelpers keeps score, coins, sound, level and game state in the in-memory
 * PlayerPrefs stub. Some tests write a key directly to set the value the helpers then read.
 */
using UnityEngine;
using Xunit;

public class TemplateHelpersTests
{
    [Fact]
    public void OnlyAStrictlyHigherScoreBecomesTheHighScore()
    {
        TemplateHelpers.SetHighScore(10);
        TemplateHelpers.lastScore = 10;
        // 10 equals the high score and 7 is lower, so neither changes it, though lastScore still
        // becomes 7.
        TemplateHelpers.lastScore = 7;
        Assert.Equal(7, TemplateHelpers.lastScore);
        Assert.Equal(10, TemplateHelpers.GetHighScore());
        TemplateHelpers.lastScore = 11;
        Assert.Equal(11, TemplateHelpers.GetHighScore());
    }

    [Fact]
    public void CoinsPurchasedAddsAndItemPurchasedTakesAway()
    {
        PlayerPrefs.SetInt("COINS", 10);
        TemplateHelpers.CoinsPurchased(5);
        TemplateHelpers.ItemPurchased(3);
        // 10 + 5 − 3 = 12, read back from the same COINS key written directly above.
        Assert.Equal(12, TemplateHelpers.GetCoins());
    }

    [Fact]
    public void OnlyOneReadsAsSoundOn()
    {
        TemplateHelpers.SetSoundState(true);
        Assert.True(TemplateHelpers.isSoundOn());
        PlayerPrefs.SetInt("SOUND", 2);
        // A stored 2 reads as off: only 1 counts as sound on.
        Assert.False(TemplateHelpers.isSoundOn());
    }

    [Fact]
    public void LevelProgressIsKeptAndTheButtonNumberOnlyRises()
    {
        TemplateHelpers.SetLevelNumber(3);
        TemplateHelpers.SetAllLevelValue(7);
        PlayerPrefs.SetInt("BN", 1);
        TemplateHelpers.SetButtonNumber(5);
        // 2 is below the stored 5, so the button number stays at 5.
        TemplateHelpers.SetButtonNumber(2);
        Assert.Equal(3, TemplateHelpers.GetLevelNumber());
        Assert.Equal(7, TemplateHelpers.GetAllLevelValue());
        Assert.Equal(5, TemplateHelpers.GetButtonNumber());
    }

    [Fact]
    public void GameStateIsKept()
    {
        TemplateHelpers.SetGameState(2);
        Assert.Equal(2, TemplateHelpers.GetGameState());
    }
}
