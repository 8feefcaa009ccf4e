/*
 * Plays matches through the menu and fakes collisions, held keys and elapsed time to check the
 * ball, the rackets, the computer's play, scoring, lamps, rewards and the save. Each test starts a
 * new player, so every count begins at zero, and a goal takes the ball away for about a second.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests
{
    static GameObject Ball => GameObject.Find("Ball");
    static Rigidbody2D Body(string name) => Screens.Get<Rigidbody2D>(name);

    [Fact]
    public void TheBallBouncesAndAGoalScoresThenTheGatePutsItBack()
    {
        Game.NewPlayer();
        // Sound is switched on so the kick and goal clips are recorded below.
        Game.SoundOn();
        Game.Play(1, 1);
        Vector2 start = Body("Ball").velocity;
        Assert.True(start.x < 0);
        // The ball starts towards the player's racket, with a slope between 1:2 and 2:1.
        Assert.InRange(Math.Abs(start.y / start.x), 0.5f, 2f);

        Screens.Hit(Ball, GameObject.Find("PlayerRacket"));
        Screens.Wait(0.02f);
        // A racket hit sends the ball back faster than it came.
        Assert.True(Body("Ball").velocity.x > -start.x);
        Screens.Hit(Ball, GameObject.Find("TopWall"));
        Screens.Wait(0.02f);
        // The top wall flips the sign of the vertical speed, and both bounces play the kick clip.
        Assert.Equal(-Math.Sign(start.y), Math.Sign(Body("Ball").velocity.y));
        Assert.Equal(new[] { "Ball.Kick", "Ball.Kick" }, Game.Played("Ball.PongMusic"));

        // W is held while the goal goes in so the racket has moved, and it must be back at y 0
        // once the ball returns.
        Input.held.Add(KeyCode.W);
        Screens.Hit(Ball, GameObject.Find("RedGate"));
        Screens.Wait(0.02f);
        Input.held.Clear();
        Assert.False(Ball.activeSelf);
        // The red gate scores for my side: pointRed in PlayerPrefs and, at difficulty 1,
        // EasyMyPoints in the save.
        Assert.Equal(1, PlayerPrefs.GetInt("pointRed"));
        Assert.Equal(1, Game.Save.EasyMyPoints);
        Assert.Equal("Ball.Goal", Game.Played("Ball.PongMusic")[2]);

        Screens.Wait(1.1f);
        Assert.True(Ball.activeSelf);
        Assert.Equal(0f, Body("PlayerRacket").position.y);
        Assert.Equal("1", Screens.Get<Text>("RedPoint").text);
        Assert.Equal("0", Screens.Get<Text>("BluePoint").text);
    }

    [Fact]
    public void GoalsOnADifficultyNeverChosenCountAsHard()
    {
        Game.NewPlayer();
        // ChooseComplexity is never called, so the save's difficulty keeps its default and the
        // goals land in the Hard counters.
        Game.Menu.ChooseMode(1);
        Game.Menu.OpenScene(2);
        Game.Goals("RedGate", 1);
        Game.Goals("BlueGate", 2);

        Game.Menu.OpenScene(0);
        Assert.Equal(1, Game.Save.HardMyPoints);
        Assert.Equal(2, Game.Save.HardEnemyPoints);
        Assert.Equal(0, Game.Save.EasyMyPoints);
    }

    [Fact]
    public void ATwoPlayerMatchKeepsTheBallHiddenAtTenAndCountsNothing()
    {
        Game.NewPlayer();
        Game.Play(2, 1);
        // In mode 2, nine goals leave the ball in play, and the tenth hides it for good, yet no
        // panel, lamp or counter changes.
        Game.Goals("RedGate", 9);
        Assert.True(Ball.activeSelf);

        Game.Goals("RedGate", 1);
        Screens.Wait(5f);
        Assert.False(Ball.activeSelf);
        Assert.False(GameObject.Find("WinPanel").activeSelf);
        Assert.Equal(0, Game.LampsOn("my"));
        Assert.Equal(0, Game.Save.EasyMyPoints);
        Assert.Equal(0, Game.Save.EasyMyWins);
    }

    [Fact]
    public void WAndSMoveMyRacket()
    {
        Game.NewPlayer();
        Game.Play(1, 1);
        Input.held.Add(KeyCode.W);
        Screens.Wait(0.5f);
        Input.held.Clear();
        Assert.True(Body("PlayerRacket").velocity.y > 0);
        Assert.True(Body("PlayerRacket").position.y > 0);

        Input.held.Add(KeyCode.S);
        Screens.Wait(1f);
        Assert.True(Body("PlayerRacket").velocity.y < 0);
    }

    [Fact]
    public void TheComputerFollowsTheBallComingTowardsItAndOtherwiseGoesBackToTheMiddle()
    {
        Game.NewPlayer();
        foreach ((int complexity, float speed) in new[] { (1, 20f), (2, 26f), (3, 32f) })
        {
            Game.Play(1, complexity);
            Screens.Wait(0.2f);
            // Before the ball comes its way, the computer racket stays still.
            Assert.Equal(0f, Body("ComputerRacket").velocity.y);

            Body("Ball").position = new Vector2(0f, 3f);
            Screens.Hit(Ball, GameObject.Find("PlayerRacket"));
            Screens.Wait(0.02f);
            // With the ball heading towards it, the racket's velocity after one 0.02 s step is
            // speed × 0.02, e.g. 32 × 0.02 = 0.64 on hard. The 4 is the number of decimal places
            // compared.
            Assert.Equal(speed * 0.02f, Body("ComputerRacket").velocity.y, 4);

            Screens.Hit(Ball, GameObject.Find("ComputerRacket"));
            Screens.Wait(0.02f);
            // Once the ball has hit it and moves away, the racket's vertical speed is back to
            // zero.
            Assert.Equal(0f, Body("ComputerRacket").velocity.y, 4);
        }
    }

    [Fact]
    public void TheArrowsMoveTheOtherRacketInModeTwoOnly()
    {
        Game.NewPlayer();
        Game.Play(1, 1);
        // In mode 1 the arrows do nothing, and the key stays held into the mode 2 match, where it
        // drives the other racket up.
        Input.held.Add(KeyCode.UpArrow);
        Screens.Wait(0.2f);
        Assert.Equal(0f, Body("ComputerRacket").velocity.y);

        Game.Play(2, 1);
        Screens.Wait(0.2f);
        Assert.True(Body("ComputerRacket").velocity.y > 0);
        Input.held.Clear();
        Input.held.Add(KeyCode.DownArrow);
        Screens.Wait(1f);
        Assert.True(Body("ComputerRacket").velocity.y < 0);
    }

    [Fact]
    public void AWinLightsTheLampsCountsRewardsAndShowsThePanel()
    {
        Game.NewPlayer();
        Game.SoundOn();
        Game.Play(1, 2);
        Game.Goals("BlueGate", 2);
        Game.Goals("RedGate", 9);
        Assert.Equal(9, Game.LampsOn("my"));
        Assert.Equal(2, Game.LampsOn("enemy"));
        // No gong sounds before the tenth goal.
        Assert.Empty(Game.Played("WinsManager.gongSource"));

        Game.Goals("RedGate", 1);
        Assert.Equal(10, Game.LampsOn("my"));
        Assert.Equal(new[] { "WinsManager.gong" }, Game.Played("WinsManager.gongSource"));
        // The panel image is faded in and Restart enabled at once, but the panel object only
        // becomes active after the 2 s wait. By then the lamps and pointRed are reset and the ball
        // stays hidden, while my racket can still move.
        Assert.True(Screens.Get<Image>("WinPanel").color.a > 0.9f);
        Assert.True(Screens.Get<Button>("WinsManager.Restart").interactable);
        Assert.False(GameObject.Find("WinPanel").activeSelf);

        Screens.Wait(2f);
        Assert.Equal(0, Game.LampsOn("my"));
        Assert.Equal(0, PlayerPrefs.GetInt("pointRed"));
        Assert.True(GameObject.Find("WinPanel").activeSelf);
        Assert.False(Ball.activeSelf);
        Input.held.Add(KeyCode.W);
        Screens.Wait(0.5f);
        Input.held.Clear();
        Assert.True(Body("PlayerRacket").position.y > 0);

        Game.Menu.OpenScene(0);
        Assert.Equal(1, Game.Save.MediumMyWins);
        // Medium pays 2 coins, as the other side had under 8, and the total ever won grows by the
        // same.
        Assert.Equal(2, Game.Save.baseRacket);
        Assert.Equal(2, Game.Save.absoluteBaseRacket);
    }

    [Fact]
    public void ALossIsCountedAndSavedWithoutAReward()
    {
        Game.NewPlayer();
        Game.Play(1, 1);
        Game.Goals("BlueGate", 10);
        Screens.Wait(3f);
        Assert.True(GameObject.Find("WinPanel").activeSelf);

        Game.Menu.OpenScene(0);
        Assert.Equal(1, Game.Save.EasyEnemyWins);
        Assert.Equal(0, Game.Save.EasyMyWins);
        Assert.Equal(0, Game.Save.baseRacket);
    }

    // Easy pays 1 coin when the other side has under 7 points, medium 2 under 8, hard 3 under 9;
    // nothing once 272 coins were ever won, though the win is counted all the same.
    [Fact]
    public void TheRewardDependsOnTheDifficultyTheOtherSidesPointsAndTheCoinsEverWon()
    {
        Game.NewPlayer();
        // The third value is the running coin total: easy with 7 against pays nothing, then +1;
        // medium with 8 pays nothing, then +2; hard with 9 pays nothing, then +3. That gives 0, 1,
        // 1, 3, 3, 6.
        foreach ((int complexity, int theirs, int coins) in new[] { (1, 7, 0), (1, 6, 1), (2, 8, 1), (2, 7, 3), (3, 9, 3), (3, 8, 6) })
        {
            Game.Play(1, complexity);
            Game.Goals("BlueGate", theirs);
            Game.Goals("RedGate", 10);
            Screens.Wait(3f);
            Game.Menu.OpenScene(0);
            Assert.Equal(coins, Game.Save.baseRacket);
        }
        // With 272 coins ever won, a hard win at nothing against pays no coin but is still counted
        // as the third hard win.
        Game.Saved(save => save.absoluteBaseRacket = 272);
        Game.Play(1, 3);
        Game.Goals("RedGate", 10);
        Game.Menu.OpenScene(0);
        Assert.Equal(6, Game.Save.baseRacket);
        Assert.Equal(3, Game.Save.HardMyWins);
    }
}
