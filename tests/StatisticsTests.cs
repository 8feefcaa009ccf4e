/*
 * Fills the save by playing or by setting counters, then reads the statistics screen's texts for
 * one difficulty at a time.
 */
using UnityEngine;
using Xunit;

public class StatisticsTests
{
    static Statistics Screen => Object.FindObjectOfType<Statistics>();

    [Fact]
    public void GoalsAndMatchesOfADifficultyShowForItAndNotForAnother()
    {
        Game.NewPlayer();
        Game.Play(1, 2);
        Game.Goals("BlueGate", 4);
        Game.Goals("RedGate", 10);
        Screens.Wait(3f);
        Game.Play(1, 2);
        Game.Goals("RedGate", 3);
        Game.Goals("BlueGate", 10);
        Screens.Wait(3f);
        Game.Menu.OpenScene(4);

        Screen.Medium();
        Screens.Wait(0.02f);
        // Goals add up across both medium matches, 10 + 3 for and 4 + 10 against, and one win with
        // one loss gives a ratio of 1.
        Assert.Equal("MyGoals: 13", Game.Text("Statistics.Goals"));
        Assert.Equal("EnemyGoals: 14", Game.Text("Statistics.LooseGoals"));
        Assert.Equal("Wins: 1", Game.Text("Statistics.Wins"));
        Assert.Equal("Looses: 1", Game.Text("Statistics.Looses"));
        Assert.Equal("Wins/Looses: 1", Game.Text("Statistics.WL"));
        Assert.Equal("Statistics.activeImage", Game.Sprite("Statistics.mediumButton"));

        // Easy shows none of the medium results, and the medium tab button goes back to its
        // inactive sprite.
        Screen.Easy();
        Screens.Wait(0.02f);
        Assert.Equal("MyGoals: 0", Game.Text("Statistics.Goals"));
        Assert.Equal("Wins: 0", Game.Text("Statistics.Wins"));
        Assert.Equal("Statistics.deactiveImage", Game.Sprite("Statistics.mediumButton"));
    }

    [Fact]
    public void RatiosAreZeroWithoutLossesOrGoalsAgainstAndKeepFourDecimals()
    {
        Game.NewPlayer();
        Game.Saved(save =>
        {
            save.HardMyWins = 3;
            save.HardMyPoints = 30;
            save.EasyMyWins = 2;
            save.EasyEnemyWins = 3;
        });
        Game.Menu.OpenScene(4);
        Screen.Hard();
        Screens.Wait(0.02f);
        // Hard has no losses and no goals against, so both ratios show 0 when their divisor is 0.
        Assert.Equal("MyGoals/EnemyGoals: 0", Game.Text("Statistics.KD"));
        Assert.Equal("Wins/Looses: 0", Game.Text("Statistics.WL"));

        Screen.Easy();
        Screens.Wait(0.02f);
        // Easy is 2 wins to 3 losses, 0.6666…, shown cut to four decimals.
        Assert.StartsWith("Wins/Looses: 0.666", Game.Text("Statistics.WL"));
        Assert.DoesNotContain("0.66666", Game.Text("Statistics.WL"));
    }
}
