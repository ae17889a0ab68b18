// The round's balls, coins, bombs, power-ups, pause, game over, continues,
// cures, and a fresh round; and the ninja's costume.
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : Play
{
    /// <summary>
    /// This is looked up afresh on every use, because a continue or a restart loads a new scene
    /// with a new controller.
    /// </summary>
    static GameController1 Round
    {
        get { return Get<GameController1>("GameController"); }
    }

    /// <summary>
    /// Clones of a prefab carry the "(Clone)" suffix, so the tests count spawned objects by that
    /// full name.
    /// </summary>
    static int Count(string name)
    {
        return Engine.Live().Count(g => g.name == name);
    }

    /// <summary>
    /// The round's first wave has no balls and the next comes after these seconds, so no ball
    /// costs a heart before then.
    /// </summary>
    static void NoBallsFor(float seconds)
    {
        // These must be set before Begin, because the round reads them as it starts. The Play
        // constructor's DeleteAll has already run, so nothing overwrites them.
        PlayerPrefs.SetInt("BrojLoptiContinue", 0);
        PlayerPrefs.SetFloat("waveWaitContinue", seconds);
    }

    /// <summary>
    /// Taps the first bomb once it is on screen.
    /// </summary>
    static void TapBomb()
    {
        // WaitFor fails the test if no bomb shows within 900 frames, which is 30 s at 1/30 s a
        // frame.
        WaitFor("Bomba FINAL(Clone)");
        Tap("Bomba FINAL(Clone)");
    }

    /// <summary>
    /// Taps a bomb, then waits for its boom and the game-over fade.
    /// </summary>
    static void Bomb()
    {
        TapBomb();
        Wait(1.6f);
    }

    string Board()
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI(TennisNinjaResources.leaderboard_high_score);
        return output.ToString().Trim().Split('\n').Last();
    }

    /// <summary>
    /// A tapped ball scores 10, leaves at once and plays its sound. Half a second later exactly one
    /// splash and one effect exist, and the next ball is in play.
    /// </summary>
    [Fact]
    public void BallsComeInGrowingWavesAndATappedOneScoresPopsGoesAndSplashesOnce()
    {
        Begin(2);
        WaitFor("Lopta(Clone)");
        Tap("Lopta(Clone)");
        Assert.Equal("10", Text("scoreText"));
        Assert.Equal(10, PlayerPrefs.GetInt("TrenutniHighScore"));
        Assert.True(Get<AudioSource>("loptaZvuk").isPlaying);
        Assert.Equal(0, Count("Lopta(Clone)"));
        Wait(0.5f);
        Assert.Equal(1, Count("Splash(Clone)"));
        Assert.Equal(1, Count("Effect(Clone)"));
        Assert.Equal(1, Count("Lopta(Clone)"));
        // The set holds references, so a ball seen over many frames counts once. The 4 are every
        // distinct ball seen in the 3 s (90 frames), by which time the wave size has grown to 3.
        HashSet<GameObject> balls = new HashSet<GameObject>();
        for (int n = 0; n < 90; n++)
        {
            Wait(Frame);
            balls.UnionWith(Engine.Live().Where(g => g.name == "Lopta(Clone)"));
        }
        Assert.Equal(3, Round.BrojLopti);
        Assert.Equal(4, balls.Count);
    }

    [Fact]
    public void UntappedBallsCostOneHeartEachAndAtNoneThePlainGameOverOpensTheContinueWindow()
    {
        // One ball, then a wave of two well after it: no two fall past on the same frame.
        PlayerPrefs.SetInt("BrojLoptiContinue", 1);
        PlayerPrefs.SetFloat("waveWaitContinue", 6f);
        Begin(2);
        List<string> hearts = new List<string>();
        // The loop stops as soon as lives reach 0 and gives up after 600 frames, which is 20 s.
        // The two frames after it let the game-over step run before the last sprite is read.
        for (int n = 0; n < 600 && Round.lives > 0; n++)
        {
            Wait(Frame);
            hearts.Add(Get<Image>("Hearts").sprite.name);
        }
        Wait(2 * Frame);
        hearts.Add(Get<Image>("Hearts").sprite.name);
        // Distinct keeps first-seen order, so the hearts must go 3, 2, 1, 0 with none skipped.
        Assert.Equal(new[] { "heart3", "heart2", "heart1", "heart0" }, hearts.Distinct());
        Assert.Equal(0, Count("Lopta(Clone)"));
        // Losing the last heart to balls, with no bomb involved, must play GameOver on the ninja
        // and open the continue window at 5, not the final game-over screen.
        Assert.Equal("GameOver", Get<Animator>("ninja").trigger);
        Assert.NotNull(Find("continueProzor"));
        Assert.Null(Find("gameOverTexture"));
        Assert.Null(Find("restartDugme"));
        Assert.Equal("5", Text("counter"));
    }

    [Fact]
    public void TwoBallsMissedOnOneFrameAtTheLastHeartStillEndTheRound()
    {
        // Starting at one life, two misses on the same frame give 1 − 2 = −1. The round must still
        // end, and the sprite stops at heart0.
        PlayerPrefs.SetInt("Life", 1);
        NoBallsFor(60f);
        Begin(2);
        Wait(Frame);
        // Both balls start at one point so that they pass out of play together.
        GameObject.Instantiate(Round.LoptaReference, new Vector3(0f, -10f, 100f), Quaternion.identity);
        GameObject.Instantiate(Round.LoptaReference, new Vector3(0f, -10f, 100f), Quaternion.identity);
        Wait(3 * Frame);
        Assert.Equal(-1, Round.lives);
        Assert.Equal("heart0", Get<Image>("Hearts").sprite.name);
        Assert.NotNull(Find("continueProzor"));
    }

    [Fact]
    public void InTheSecondSetATappedBallSetsTheNinjasTriggerForItsRegion()
    {
        // Scene 9 is the second set. There a tapped ball also picks a ninja animation by which
        // side of x = 0 it was on.
        Begin(9);
        Wait(0.6f);
        float x = Find("Lopta(Clone)").transform.position.x;
        Tap("Lopta(Clone)");
        Assert.Equal("10", Text("scoreText"));
        Assert.Equal(x <= 0f ? "Levi1" : "Desni1", Get<Animator>("ninja").trigger);
        Wait(0.3f);
        Assert.Equal(1, Count("Effect(Clone)"));
        Assert.Equal(2, Count("Splash(Clone)"));
    }

    /// <summary>
    /// Each case fakes a destroyed ball at a point; one frame later the ninja's trigger is read. 0
    /// gives Levi1 but 0.2 gives Desni1, so x = 0 counts as left. Pairs such as 45/46 at y 58.2 pin
    /// an edge between two cells, and (−57.95, 0) and (0, 201) fall in gaps that match no cell.
    /// </summary>
    [Theory]
    [InlineData(-200f, -20f, "LeviSkroz1")]
    [InlineData(-58f, 21f, "LeviSkroz1")]
    [InlineData(-57.8f, 37f, "LeviSrednji2")]
    [InlineData(-32f, 58f, "Levi3")]
    [InlineData(-45f, 200f, "LeviGore")]
    [InlineData(-46f, 60f, "LeviSkroz4")]
    [InlineData(0f, 0f, "Levi1")]
    [InlineData(0.2f, 0f, "Desni1")]
    [InlineData(45f, 58.2f, "DesniGore")]
    [InlineData(46f, 58.2f, "DesniSkroz4")]
    [InlineData(58f, 21f, "DesniSrednji1")]
    [InlineData(200f, 58f, "DesniSkroz3")]
    [InlineData(-57.95f, 0f, null)]
    [InlineData(0f, 201f, null)]
    public void TheRegionGridPicksOneTriggerAtItsEdgesAndNoneInAGap(float x, float y, string trigger)
    {
        Begin(9);
        Wait(0.1f);
        Animator ninja = Get<Animator>("ninja");
        // The trigger is cleared so the assert sees only the choice made for this faked ball.
        ninja.trigger = null;
        ZaAnimaciju1 zaAnimaciju = Get<ZaAnimaciju1>("ZaAnimaciju");
        zaAnimaciju._lastPosition = new Vector3(x, y, 100f);
        zaAnimaciju.ballDestroyed = true;
        Wait(Frame);
        Assert.Equal(trigger, ninja.trigger);
        // The flag must be reset after one pick, or the same point would fire again every frame.
        Assert.False(zaAnimaciju.ballDestroyed);
    }

    /// <summary>
    /// With 3 charges stored, one click uses one, leaving 3 − 1 = 2. The next ball then scores 10 ×
    /// 2 = 20.
    /// </summary>
    [Fact]
    public void TheMultiplierDoublesABallsScoreAndUsesOneCharge()
    {
        PlayerPrefs.SetInt("Multiplier", 3);
        Begin(2);
        Wait(0.1f);
        Click("butScoreMultiplier");
        Assert.True(Get<AudioSource>("powerup").isPlaying);
        Wait(0.5f);
        Tap("Lopta(Clone)");
        Assert.Equal("20", Text("scoreText"));
        Assert.Equal(2, PlayerPrefs.GetInt("Multiplier"));
    }

    /// <summary>
    /// The 1.1 s wait lets a coin appear. The tap saves the count to CoinScore1 at once, and 14
    /// frames later the coin has flown to within 4 of (−100, 80, 0) without being counted twice.
    /// </summary>
    [Fact]
    public void ATappedCoinFliesToItsTargetAndTheCountIsSaved()
    {
        Begin(2);
        Wait(1.1f);
        Tap("Novcic(Clone)");
        Assert.Equal("1", Text("coinText"));
        Assert.Equal(1, PlayerPrefs.GetInt("CoinScore1"));
        Assert.True(Get<AudioSource>("novcicZvuk").isPlaying);
        Wait(14 * Frame);
        Near(new Vector3(-100f, 80f, 0f), Find("Novcic(Clone)").transform.position, 4f);
        Assert.Equal("1", Text("coinText"));
    }

    /// <summary>
    /// After 1.5 s a coin is within z 0–200 but not yet collected. By 3.5 s one coin has been
    /// pulled in and counted while another remains in range.
    /// </summary>
    [Fact]
    public void TheMagnetPullsInOnlyCoinsPastZ200()
    {
        PlayerPrefs.SetInt("Magnet", 1);
        Begin(2);
        Wait(0.1f);
        Click("butMagnet");
        Wait(1.5f);
        Assert.InRange(Find("Novcic(Clone)").transform.position.z, 0f, 200f);
        Assert.Equal("0", Text("coinText"));
        Wait(2f);
        Assert.Equal("1", Text("coinText"));
        Assert.InRange(Find("Novcic(Clone)").transform.position.z, 0f, 200f);
    }

    /// <summary>
    /// The default three lives less the bomb's seven give 3 − 7 = −4. The bomb's collider is turned
    /// off and its velocity zeroed, so it stays put and cannot be tapped again while the fade runs.
    /// </summary>
    [Fact]
    public void ATappedBombTakesSevenLivesStopsBoomsAndLeadsToGameOver()
    {
        NoBallsFor(5f);
        Begin(2);
        TapBomb();
        Assert.Equal(-4, Round.lives);
        GameObject bomb = Find("Bomba FINAL(Clone)");
        Assert.False(bomb.GetComponent<SphereCollider>().enabled);
        Assert.Equal(Vector3.zero, bomb.GetComponent<Rigidbody>().velocity);
        Assert.Equal("FadeOut", Get<Animator>("fadePanelB").trigger);
        Wait(1.6f);
        // After 1.6 s the bomb is replaced by its boom and the continue window is open. A second
        // later the boom effect has been removed too.
        Assert.Null(Find("Bomba FINAL(Clone)"));
        Assert.NotNull(Find("Boom Splash p(Clone)"));
        Assert.True(Get<AudioSource>("boomZvuk").isPlaying);
        Assert.NotNull(Find("continueProzor"));
        Assert.Null(Find("gameOverTexture"));
        Wait(1f);
        Assert.Null(Find("Boom Splash p(Clone)"));
    }

    /// <summary>
    /// The same rules hold in the first set (2) and the second (9). An untapped bomb is still there
    /// 1.6 s after appearing.
    /// </summary>
    [Theory]
    [InlineData(2)]
    [InlineData(9)]
    public void AnUntappedBombStaysAndATappedOneBoomsWhereItWasTappedOnlySecAfterTheTap(int scene)
    {
        NoBallsFor(5f);
        Begin(scene);
        WaitFor("Bomba FINAL(Clone)");
        Wait(1.6f);
        GameObject bomb = Find("Bomba FINAL(Clone)");
        Assert.NotNull(bomb);
        Tap("Bomba FINAL(Clone)");
        // The position is read straight after the tap; the boom is checked against it later.
        Vector3 at = bomb.transform.position;
        Tap("Novcic(Clone)");
        Wait(0.5f);
        // The boom must not appear by 0.5 s after the tap. By 1.5 s it must be at the tapped x and
        // y, with z fixed at 50.
        Assert.Null(Find("Boom Splash p(Clone)"));
        Wait(1f);
        Near(new Vector3(at.x, at.y, 50f), Find("Boom Splash p(Clone)").transform.position, 0.001f);
        Assert.Null(Find("Bomba FINAL(Clone)"));
    }

    /// <summary>
    /// The magnet button is off because the prefs were cleared, leaving no magnet charges. With the
    /// bar about half full after 10 s and the boost ended by 20.1 s, the stored time works out to
    /// about 20 s (10 / 20 = 0.5).
    /// </summary>
    [Fact]
    public void APowerUpRunsItsBarDownOverTheStoredTimeThenEnds()
    {
        PlayerPrefs.SetInt("Multiplier", 1);
        NoBallsFor(25f);
        Begin(2);
        Wait(0.1f);
        Assert.False(On("butMagnet"));
        Click("butScoreMultiplier");
        Assert.False(On("butScoreMultiplier"));
        Wait(10f);
        Assert.InRange(Get<Image>("ProgressBar").fillAmount, 0.45f, 0.55f);
        Assert.Equal(0, PlayerPrefs.GetInt("Multiplier"));
        Assert.True(Round.ScoreMultiplier);
        // Once the time runs out the boost and its text go. The button stays off because no
        // charges are left (1 − 1 = 0).
        Wait(10.1f);
        Assert.False(Round.ScoreMultiplier);
        Assert.Null(Find("textScoreMulti"));
        Assert.False(On("butScoreMultiplier"));
    }

    /// <summary>
    /// While paused, timeScale is 0 and the ball must not move even as real seconds pass. Back
    /// shows a countdown of 3, 2, 1, still frozen, and play resumes by 2.7 s with the timer and the
    /// blocker removed.
    /// </summary>
    [Fact]
    public void PauseStopsTimeAndBackCountsThreeTwoOneThenResumes()
    {
        Begin(2);
        Wait(0.7f);
        Click("pauseDugme");
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(Find("backToGameDugme"));
        Assert.NotNull(Find("Blokada(Clone)"));
        Vector3 ball = Find("Lopta(Clone)").transform.position;
        Wait(1f);
        Assert.Equal(ball, Find("Lopta(Clone)").transform.position);
        Click("backToGameDugme");
        Assert.Null(Find("backToGameDugme"));
        Assert.Equal("3", Text("timer"));
        Wait(1f);
        Assert.Equal("2", Text("timer"));
        Wait(1f);
        Assert.Equal("1", Text("timer"));
        Assert.Equal(ball, Find("Lopta(Clone)").transform.position);
        Wait(0.7f);
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Find("timer"));
        Assert.Null(Find("Blokada(Clone)"));
    }

    [Fact]
    public void LeavingTheAppPausesTheRound()
    {
        Begin(2);
        Wait(0.1f);
        // Leaving the app has the same effect as the pause button.
        Host.Leave();
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(Find("backToGameDugme"));
    }

    /// <summary>
    /// 500 coins is the price of a continue, as the next test's 499 shows. The continue loads scene
    /// 9 with three lives and the score of 10, and spends all 500.
    /// </summary>
    [Fact]
    public void ContinueForCoinsReloadsTheRoundWithThreeLivesAndTheScoreKept()
    {
        PlayerPrefs.SetInt("CoinScore1", 500);
        Begin(2);
        Wait(0.6f);
        Tap("Lopta(Clone)");
        Bomb();
        Assert.True(On("novcicDugme"));
        // The shuriken button is off because the cleared prefs leave no shurikens.
        Assert.False(On("shurikenDugme"));
        Click("novcicDugme");
        Assert.Equal(9, Scene);
        Wait(Frame);
        Assert.Equal(3, Round.lives);
        Assert.Equal("10", Text("scoreText"));
        Assert.Equal(0, PlayerPrefs.GetInt("CoinScore1"));
        // A second game over in the continued round skips the continue window and goes straight to
        // the game-over screen.
        Bomb();
        Assert.Null(Find("continueProzor"));
        Assert.NotNull(Find("gameOverTexture"));
    }

    /// <summary>
    /// With 499 coins the coin continue is off. Ten shurikens pay for it instead, 10 − 10 = 0, and
    /// Life is stored as 3 for the new round.
    /// </summary>
    [Fact]
    public void ContinueForShurikensIsOnlyOnWithTenOfThem()
    {
        PlayerPrefs.SetInt("CoinScore1", 499);
        PlayerPrefs.SetInt("Shuriken", 10);
        Begin(2);
        Bomb();
        Assert.False(On("novcicDugme"));
        Click("shurikenDugme");
        Assert.Equal(9, Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("Shuriken"));
        Assert.Equal(3, PlayerPrefs.GetInt("Life"));
    }

    /// <summary>
    /// The counter drops one per second, from 5 to 3 in 2 s. By 4.7 s the window gives way to game
    /// over, which saves 10 as the new high score, prints "Saving Score" once and posts 10 to the
    /// board.
    /// </summary>
    [Fact]
    public void TheContinueWindowCountsDownFromFiveThenShowsGameOverAndSavesANewHighScore()
    {
        Begin(2);
        Wait(0.6f);
        Tap("Lopta(Clone)");
        Bomb();
        Assert.Equal("5", Text("counter"));
        Wait(2f);
        Assert.Equal("3", Text("counter"));
        Wait(2.7f);
        Assert.Null(Find("continueProzor"));
        Assert.NotNull(Find("gameOverTexture"));
        Assert.NotNull(Find("restartDugme"));
        Assert.Equal(10, PlayerPrefs.GetInt("HighScore1"));
        Assert.NotNull(Find("newHighScoreSplash"));
        Assert.Single(output.ToString().Split('\n'), line => line.Trim() == "Saving Score");
        Assert.EndsWith(": 10", Board());
    }

    /// <summary>
    /// Closing early with 10 against a stored 1000 keeps the 1000 and shows no new-high-score
    /// splash. The board's line ends in 0, so the 10 was not posted.
    /// </summary>
    [Fact]
    public void ClosingTheContinueWindowWithALowerScoreKeepsTheHighScore()
    {
        PlayerPrefs.SetInt("HighScore1", 1000);
        Begin(2);
        Wait(0.6f);
        Tap("Lopta(Clone)");
        Bomb();
        Click("closeDugme");
        Assert.Null(Find("continueProzor"));
        Assert.NotNull(Find("gameOverTexture"));
        Assert.Equal(1000, PlayerPrefs.GetInt("HighScore1"));
        Assert.Null(Find("newHighScoreSplash"));
        Assert.EndsWith(": 0", Board());
    }

    /// <summary>
    /// The video button exists only once the continue window is open. One frame after the click,
    /// scene 9 is loaded; one frame later the round has three lives and ChekerContinue is 1.
    /// </summary>
    [Fact]
    public void TheContinueVideoSitsInTheContinueWindowAndReloadsTheRoundWithThreeLives()
    {
        Begin(2);
        Wait(0.1f);
        Assert.Null(Find("videoDugme"));
        Bomb();
        Assert.True(On("videoDugme"));
        Click("videoDugme");
        Wait(Frame);
        Assert.Equal(9, Scene);
        Wait(Frame);
        Assert.Equal(3, Round.lives);
        Assert.Equal(1, PlayerPrefs.GetInt("ChekerContinue"));
    }

    /// <summary>
    /// Balls are held off for 60 s so only cures matter. Each tapped cure lowers the text, 2, 1, 0,
    /// and the third fades out, stores 0.5 as the spawn wait and −1 as Cure, and by 2.4 s the bonus
    /// scene 4 is loaded.
    /// </summary>
    [Fact]
    public void CuresSpawnWhileAnyAreLeftAndThreeTappedOnesSaveTheDifficultyAndLeadToTheBonus()
    {
        NoBallsFor(60f);
        Begin(2);
        foreach (string left in new[] { "2", "1", "0" })
        {
            WaitFor("Cura(Clone)");
            Tap("Cura(Clone)");
            Assert.Equal(left, Text("cureText"));
        }
        Assert.Equal("FadeOut", Get<Animator>("fadePanel").trigger);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("spawnWaitContinue"));
        Assert.Equal(-1, PlayerPrefs.GetInt("Cure"));
        Assert.True(Get<AudioSource>("bonus").isPlaying);
        Wait(2.4f);
        Assert.Equal(4, Scene);
    }

    [Fact]
    public void TheNinjaWearsTheChosenCostume()
    {
        // The stored costume number picks the ninja's texture by name, so 5 gives kostim5.
        PlayerPrefs.SetInt("Texture", 5);
        Begin(2);
        Wait(Frame);
        Assert.Equal("kostim5", Get<Renderer>("ninja").material.mainTexture.name);
    }

    /// <summary>
    /// The continue keeps the boosted score of 10 × 2 = 20 and leaves the multiplier button off.
    /// The restart goes through a loading scene, which the two frames let finish, to scene 2 with
    /// score 0, three lives and waves back at 2 balls.
    /// </summary>
    [Fact]
    public void ARestartThroughLoadingStartsCleanWhileAContinueKeepsTheScore()
    {
        PlayerPrefs.SetInt("CoinScore1", 500);
        PlayerPrefs.SetInt("Multiplier", 2);
        Begin(2);
        Wait(0.1f);
        Click("butScoreMultiplier");
        Wait(0.5f);
        Tap("Lopta(Clone)");
        Bomb();
        Click("novcicDugme");
        Wait(Frame);
        Assert.Equal("20", Text("scoreText"));
        Assert.False(On("butScoreMultiplier"));

        Click("pauseDugme");
        Click("restartDugme2");
        Wait(2 * Frame);
        Assert.Equal(2, Scene);
        Assert.Equal("0", Text("scoreText"));
        Assert.Equal(3, Round.lives);
        Assert.Equal(2, Round.BrojLopti);
        // One charge is still stored (2 − 1 = 1), so the restart turns the button back on. The
        // bomb after it must offer the continue window again.
        Assert.True(On("butScoreMultiplier"));
        Bomb();
        Assert.NotNull(Find("continueProzor"));
    }
}
