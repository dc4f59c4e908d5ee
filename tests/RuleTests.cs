/*
 * Three xUnit tests each build a GameManager through Play with empty level callbacks, drive it
 * with Engine frames, and then check the shown panels, the saved Preferences progress or the fade
 * triggers.
 */
using UnityEngine;
using Xunit;
using static Program;

/// <summary>
/// The rules, branches and edges that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void ACompletedLevelCannotTurnIntoGameOver()
    {
        GameManager game = Play(l => { });
        game.LevelComplete();
        game.GameOver();
        // One frame lets the two competing calls settle before the panels are read.
        Engine.Frame(0.02f);
        Assert.True(game.pnLevelComplete.activeSelf);
        Assert.False(game.pnGameOver.activeSelf);
    }

    [Fact]
    public void OnlyBeatingTheHighestUnlockedLevelUnlocksAndNothingPassesTheLast()
    {
        Preferences.Instance.LevelUnlock = 2;
        GameManager game = Play(l => { }, l => { }, l => { });
        game.LevelComplete();
        Engine.Frame(0.02f);
        Assert.Equal(2, Preferences.Instance.LevelUnlock);

        // The current level is the last of the three and is also the highest unlocked, so btn_Next
        // has nowhere to go.
        Preferences.Instance.Level = 3;
        Preferences.Instance.LevelUnlock = 3;
        game = Play(l => { }, l => { }, l => { });
        game.LevelComplete();
        Engine.Frame(0.02f);
        game.btn_Next();
        Assert.Equal(3, Preferences.Instance.LevelUnlock);
        Assert.Equal(3, Preferences.Instance.Level);
    }

    [Fact]
    public void ALoadedAdHoldsTheFadeUntilItCloses()
    {
        ZalrefenSdk.Instance.DoneWithAds = InterstitalState.Loaded;
        GameManager game = Play(l => { });
        Engine.Run(1);
        Assert.Single(game.FadeAnim.triggers);
        // Closing the ad lets the second fade trigger fire within one frame.
        ZalrefenSdk.Instance.DoneWithAds = InterstitalState.Closed;
        Engine.Frame(0.02f);
        Assert.Equal(2, game.FadeAnim.triggers.Count);
    }
}
