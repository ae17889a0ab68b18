// The bonus scene's taps, score and shurikens, and the way on to the next round.
using UnityEngine;
using Xunit;

public class BonusTests : Play
{
    /// <summary>
    /// The asserts imply 5 points per tap on top of the stored running score. One tap makes 50 + 5
    /// = 55, and 21 taps make 50 + 21 × 5 = 155.
    /// </summary>
    [Fact]
    public void TapsCountAndScoreIntoTheRunningScoreAndTheTwentiethPaysOneShuriken()
    {
        // The running score is seeded before Begin so the bonus scene adds to it instead of
        // starting from zero.
        PlayerPrefs.SetInt("TrenutniHighScore", 50);
        Begin(4);
        Wait(0.1f);
        Assert.Equal("0 HIT!", Text("Hits"));
        Tap("Curka");
        Assert.Equal("1 HIT!", Text("Hits"));
        Assert.Equal("55", Text("scoreText"));
        Assert.Equal(55, PlayerPrefs.GetInt("TrenutniHighScore"));
        Tap("Curka");
        Assert.Equal("2 HITS!", Text("Hits"));
        // Hits 3 to 19 are 17 more taps, so 19 have landed when the loop ends and the shuriken is
        // not yet paid.
        for (int hit = 3; hit < 20; hit++)
        {
            Tap("Curka");
        }
        Assert.Equal(0, PlayerPrefs.GetInt("Shuriken"));
        Assert.Null(Find("shurikeniGot"));

        // The twentieth tap is the one that pays the shuriken and shows the shurikeniGot notice.
        Tap("Curka");
        Assert.Equal(1, PlayerPrefs.GetInt("Shuriken"));
        Assert.Equal("1", Text("shurikeni"));
        Assert.NotNull(Find("shurikeniGot"));
        Assert.True(Get<AudioSource>("zvukShuriken").isPlaying);
        // Waiting proves the shuriken was paid once and not again on later frames.
        Wait(0.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("Shuriken"));

        // The 21st tap hides the notice again and pays nothing, so the reward belongs to the
        // twentieth hit alone.
        Tap("Curka");
        Assert.Equal("21 HITS!", Text("Hits"));
        Assert.Null(Find("shurikeniGot"));
        Assert.Equal(1, PlayerPrefs.GetInt("Shuriken"));
        Assert.Equal(155, PlayerPrefs.GetInt("TrenutniHighScore"));

        // Scene 13 is a loader that moves on to 5, as the loader theory in MenuTests also checks.
        // The two frames give it time to do so, and the score it shows there is the saved 155.
        Click("next");
        Assert.Equal(13, Scene);
        Wait(2 * Frame);
        Assert.Equal(5, Scene);
        Assert.Equal("155", Text("scoreText"));
    }
}
