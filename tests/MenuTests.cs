// The splash, the menu, sign-in, the leaderboard and the navigation between scenes.
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// The timings add up along the way. Music starts between 0.9 and 1.2 s, the second splash
    /// (scene 12) is up by 6.5 s with the banner hidden, and the menu (scene 1) follows by 10.6 s.
    /// </summary>
    [Fact]
    public void SplashStartsTheMusicThenGoesThroughTheSecondSplashToTheMenuSignedIn()
    {
        Host.Start(0);
        Wait(0.9f);
        Assert.False(Get<AudioSource>("Muzika").isPlaying);
        Wait(0.3f);
        Assert.True(Get<AudioSource>("Muzika").isPlaying);
        Wait(5.3f);
        Assert.Equal(12, Scene);
        Assert.Contains("banner: hidden", output.ToString());
        Wait(4.1f);
        Assert.Equal(1, Scene);
        // The AdManager made in the splash survives into the menu, and the music keeps playing
        // across both loads.
        Assert.NotNull(Find("AdManager"));
        Assert.True(Get<AudioSource>("Muzika").isPlaying);
        Assert.Equal("SIGN OUT", Text("signDugme"));

        // Reloading the splash must not add a second Muzika. The kept one stays the only one and
        // keeps playing.
        Engine.Load(0);
        Wait(1.2f);
        Assert.Single(Engine.Live(), g => g.name == "Muzika");
        Assert.True(Get<AudioSource>("Muzika").isPlaying);
    }

    /// <summary>
    /// The counts are stored before Begin, which reads them into the menu's texts on start.
    /// </summary>
    [Fact]
    public void MenuShowsTheStoredCountsFliesThePlanesAndOpensAndClosesHelp()
    {
        PlayerPrefs.SetInt("HighScore1", 420);
        PlayerPrefs.SetInt("Multiplier", 2);
        PlayerPrefs.SetInt("Magnet", 3);
        Begin(1);
        Wait(1f);
        Assert.Equal("420", Text("highScoreText"));
        Assert.Equal("2", Text("brojMultiText"));
        Assert.Equal("3", Text("brojMagnetText"));
        Assert.Contains("banner: shown", output.ToString());
        // The first check is a loose one at 1 s, while the planes are on their way. By 2.1 s Avion
        // sits on (40, 10, 150) within 0.001, so it has reached its end point.
        Near(new Vector3(87.5f, 6.9f, 199.85f), Find("Avion").transform.position, 0.1f);
        Near(new Vector3(52.5f, 22f, 7.5f), Find("Avion1").transform.position, 0.1f);
        Wait(1.1f);
        Near(new Vector3(40f, 10f, 150f), Find("Avion").transform.position, 0.001f);

        // Help is built only on demand. Back removes the panel, the help image and the back button
        // itself.
        Assert.Null(Find("panel"));
        Click("help");
        Assert.NotNull(Find("panel"));
        Assert.NotNull(Find("slikaHelp"));
        Click("backtomenu");
        Assert.Null(Find("panel"));
        Assert.Null(Find("slikaHelp"));
        Assert.Null(Find("backtomenu"));
    }

    /// <summary>
    /// AudioListener.volume is a single global value, so the mute carries into scene 6. That scene
    /// must start showing the off button, and tapping it restores full volume.
    /// </summary>
    [Fact]
    public void SoundOffMutesAndSwapsTheButtonsAndStaysMutedInTheNextScene()
    {
        Begin(1);
        Wait(0.1f);
        Click("soundOnDugme");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Null(Find("soundOnDugme"));
        Assert.NotNull(Find("soundOffDugme"));

        Engine.Load(6);
        Wait(0.1f);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Null(Find("soundOnDugme"));
        Click("soundOffDugme");
        Assert.Equal(1f, AudioListener.volume);
        Assert.NotNull(Find("soundOnDugme"));
        Assert.Null(Find("soundOffDugme"));
    }

    /// <summary>
    /// The Wait after the first tap checks that nothing signs the player back in on its own between
    /// taps.
    /// </summary>
    [Fact]
    public void SignButtonSignsOutOnOneTapAndInAgainOnTheNext()
    {
        Begin(1);
        Wait(0.1f);
        Assert.Equal("SIGN OUT", Text("signDugme"));
        Click("signDugme");
        Assert.Equal("SIGN IN", Text("signDugme"));
        Wait(0.1f);
        Assert.Equal("SIGN IN", Text("signDugme"));
        Click("signDugme");
        Assert.Equal("SIGN OUT", Text("signDugme"));
    }

    [Fact]
    public void LeaderboardReportsTheStoredHighScoreToTheBoardItShows()
    {
        PlayerPrefs.SetInt("HighScore1", 77);
        Begin(1);
        Wait(0.1f);
        Click("leaderboardDugme");
        Assert.Contains("leaderboard " + TennisNinjaResources.leaderboard_high_score + ": 77", output.ToString());
    }

    [Fact]
    public void MenuButtonRemovesBrisiAndLoadsItsScene()
    {
        Begin(1);
        Wait(0.1f);
        // An object kept across loads under the name Brisi must be gone once the menu's play
        // button has loaded scene 7.
        Object.DontDestroyOnLoad(new GameObject("Brisi"));
        Click("play");
        Assert.Null(Find("Brisi"));
        Assert.Equal(7, Scene);
    }

    /// <summary>
    /// Each loader scene must hand over to its target within one frame: 11→1, 7→2, 8→3, 10→4, 13→5
    /// and 14→6.
    /// </summary>
    [Theory]
    [InlineData(11, 1)]
    [InlineData(7, 2)]
    [InlineData(8, 3)]
    [InlineData(10, 4)]
    [InlineData(13, 5)]
    [InlineData(14, 6)]
    public void EachLoaderGoesOnToItsIndex(int loader, int index)
    {
        Begin(loader);
        Wait(Frame);
        Assert.Equal(index, Scene);
    }
}
