// Costumes, shop items and upgrades, the free reward videos and the 40-coin button.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
    /// <summary>
    /// The TextureMenu on the "Kostim" object; its prozorText holds the popup message that the buy
    /// and error checks read.
    /// </summary>
    static TextureMenu Shop
    {
        get { return Get<TextureMenu>("Kostim"); }
    }

    /// <summary>
    /// The name of the texture the "Kostim" renderer currently shows, which identifies the selected
    /// costume.
    /// </summary>
    static string Costume
    {
        get { return Get<Renderer>("Kostim").material.mainTexture.name; }
    }

    [Fact]
    public void ArrowsWrapAndTheCostumeButtonBuysOnlyWithEnoughCoinsThenSetsTheOwnedOne()
    {
        // 100 coins is below the cheapest costume price of 5000, so the first purchase attempt
        // must fail.
        PlayerPrefs.SetInt("CoinScore1", 100);
        Begin(3);
        Wait(0.1f);
        // Pressing left from kostim0 wraps around to the last costume, kostim15.
        Click("levi");
        Assert.Equal("kostim15", Costume);
        Assert.Equal("30000 COINS TO UNLOCK!", Text("dugme"));
        // Pressing right from kostim15 wraps back to kostim0, which is already owned, so the
        // button offers to set it.
        Click("desni");
        Assert.Equal("kostim0", Costume);
        Assert.Equal("SET THIS!", Text("dugme"));
        Click("desni");
        Click("dugme");
        // With too few coins, the popup offers only OK and no yes button.
        Assert.Equal("SORRY, YOU DON'T HAVE ENOUGH COINS!", Shop.prozorText.text);
        Assert.Null(Find("yesDugme"));
        Click("okDugme");
        Assert.Null(Find("okDugme"));

        PlayerPrefs.SetInt("CoinScore1", 6000);
        Wait(Frame);
        Click("dugme");
        // With 6000 coins, kostim1 now asks for confirmation at 5000.
        Assert.Equal("ARE YOU SURE YOU WANT TO BUY IT FOR 5000 COINS?", Shop.prozorText.text);
        Click("yesDugme");
        // 6000 - 5000 leaves 1000.
        Assert.Equal(1000, PlayerPrefs.GetInt("CoinScore1"));
        // "Texture" stores the index of the costume in use, here kostim1.
        Assert.Equal(1, PlayerPrefs.GetInt("Texture"));
        Assert.Null(Find("prozor"));
        Wait(Frame);
        Assert.Equal("SET THIS!", Text("dugme"));

        // Switching between owned costumes only changes "Texture"; coins stay at 1000 and no popup
        // opens.
        Click("levi");
        Click("dugme");
        Assert.Equal(0, PlayerPrefs.GetInt("Texture"));
        Click("desni");
        Click("dugme");
        Assert.Equal(1, PlayerPrefs.GetInt("Texture"));
        Assert.Equal(1000, PlayerPrefs.GetInt("CoinScore1"));
        Assert.Null(Find("prozor"));
    }

    [Fact]
    public void EachCostumeAsksItsOwnPrice()
    {
        Begin(3);
        Wait(0.1f);
        // The prices of kostim1 through kostim15 in order; each right press moves one costume
        // forward from kostim0.
        int[] prices = { 5000, 7000, 7000, 7000, 10000, 10000, 15000, 15000, 15000, 20000, 20000, 20000, 20000, 30000, 30000 };
        foreach (int price in prices)
        {
            Click("desni");
            Assert.Equal(price + " COINS TO UNLOCK!", Text("dugme"));
        }
    }

    [Fact]
    public void ItemsCostTenShurikensAndUpgradesAThousandCoinsAndATierPicture()
    {
        // Exactly 10 shurikens covers one item, so the second item purchase fails.
        PlayerPrefs.SetInt("Shuriken", 10);
        PlayerPrefs.SetInt("CoinScore1", 1000);
        Begin(3);
        Wait(0.1f);
        Click("butScoreMultiplier");
        Click("yesDugme");
        Assert.Equal(1, PlayerPrefs.GetInt("Multiplier"));
        Assert.Equal(0, PlayerPrefs.GetInt("Shuriken"));
        Wait(Frame);
        Assert.Equal("1", Text("brojText"));

        Click("butScoreMagnet");
        Assert.Equal("SORRY, YOU DON'T HAVE ENOUGH SHURIKENS!", Shop.prozorText.text);
        Click("okDugme");
        Assert.Equal(0, PlayerPrefs.GetInt("Magnet"));

        // The upgrade costs all 1000 coins, raises MagnetTime to 40 and shows the magnet2 picture.
        Click("MagnetButUpgrade");
        Click("yesDugme");
        Assert.Equal(40f, PlayerPrefs.GetFloat("MagnetTime"));
        Assert.Equal(0, PlayerPrefs.GetInt("CoinScore1"));
        Wait(Frame);
        Assert.Equal("magnet2", Get<Image>("MagnetUpgrade").sprite.name);
        Assert.Equal("40s", Text("stanjeMagnet"));
    }

    [Fact]
    public void TheTopMultiplierTierTurnsItsButtonOff()
    {
        // A MultiTime of 35 shows the multi4 picture, and one upgrade raises it to 40 and multi5.
        PlayerPrefs.SetFloat("MultiTime", 35f);
        PlayerPrefs.SetInt("CoinScore1", 1000);
        Begin(3);
        Wait(0.1f);
        Assert.Equal("multi4", Get<Image>("MultiUpgrade").sprite.name);
        Click("MultiButUpgrade");
        Click("yesDugme");
        Wait(Frame);
        Assert.Equal(40f, PlayerPrefs.GetFloat("MultiTime"));
        Assert.Equal("multi5", Get<Image>("MultiUpgrade").sprite.name);
        // At the top tier, the upgrade button is switched off.
        Assert.False(On("MultiButUpgrade"));
    }

    [Fact]
    public void FreeCoinsVideoTurnsItsButtonOnAndCollectAddsAHundredOncePerWatch()
    {
        Begin(3);
        Wait(0.1f);
        // The free-coins button is off at 0.1 s and on by 1.1 s.
        Assert.False(On("coinDugme"));
        Wait(1f);
        Assert.True(On("coinDugme"));
        Click("coinDugme");
        Wait(Frame);
        Assert.Equal("YOU'VE GOT 100 FREE COINS!", Get<RewardVideo>("RewardVideo").prozorText.text);
        Click("collectCoins");
        Assert.Equal(100, PlayerPrefs.GetInt("CoinScore1"));
        // A second click on collectCoins returns a non-empty result, and the total stays at 100.
        Assert.NotEqual("", Host.Click("collectCoins"));
        Wait(2f);
        Assert.Equal(100, PlayerPrefs.GetInt("CoinScore1"));
        Assert.True(On("coinDugme"));
    }

    [Fact]
    public void FreeShurikenVideoAddsOneOnCollectAndTesttAddsOneWithNoAd()
    {
        Begin(3);
        Wait(1.1f);
        // testt adds one shuriken without showing an ad.
        Click("testt");
        Assert.Equal(1, PlayerPrefs.GetInt("Shuriken"));
        Click("magnetDugme");
        Wait(Frame);
        Assert.Equal("YOU'VE GOT FREE SHURIKEN!", Get<RewardVideoMagnet>("RewardVideoMagnet").prozorText.text);
        Click("collectShuriken");
        Assert.Equal(2, PlayerPrefs.GetInt("Shuriken"));
        Assert.Null(Find("collectShuriken"));
    }

    [Fact]
    public void FortyCoinsButtonAddsFortyOnEachPress()
    {
        Begin(3);
        Wait(0.1f);
        // Two presses give 80, so each press adds 40 to the starting count of zero.
        Click("coins40");
        Click("coins40");
        Assert.Equal(80, PlayerPrefs.GetInt("CoinScore1"));
    }
}
