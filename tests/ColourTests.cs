/*
 * Checks the colour screen and the game screen's use of the chosen colours. Choices are read from
 * and written to the save, a colour not bought is refused with a fail sound, and the game screen
 * dresses rackets, scoreboards and walls in the saved colours.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ColourTests
{
    [Fact]
    public void ABoughtColourIsChosenAndOneNotBoughtFails()
    {
        Game.NewPlayer();
        // Only slot 3 is marked bought. The yellow click then succeeds as colour 5, while green
        // and the other side's yellow fail and leave the saved numbers as they were.
        Game.Saved(save => save.blockMyMassive[3] = 1);
        Game.Menu.OpenScene(3);
        MyColors colours = Object.FindObjectOfType<MyColors>();
        colours.ClickYellowButton();
        colours.ClickGreenButton();
        Object.FindObjectOfType<EnemyColors>().ClickYellowButton();
        Screens.Wait(0.02f);
        Assert.Equal(5, Game.Save.numberMyColor);
        Assert.Equal(0, Game.Save.numberEnemyColor);
        Assert.Equal(new[] { "MyColors.MusicPlay" }, Game.Played("MyColors.MusicPlay"));
        Assert.Single(Game.Played("MyColors.MusicFail"));
        Assert.Single(Game.Played("EnemyColors.MusicFail"));
        Assert.Equal("MyColors.WhiteOutline[4]", Game.Sprite("MyColors.MyButton[4]"));
        Assert.Equal("MyColors.DarkOutline[0]", Game.Sprite("MyColors.MyButton[0]"));
        // The lock over the bought slot is hidden, while slot 0 stays locked.
        Assert.False(GameObject.Find("MyColors.BlockButtons[3]").activeSelf);
        Assert.True(GameObject.Find("MyColors.BlockButtons[0]").activeSelf);

        // Dark green is taken on the other side with nothing bought, setting its colour to 1.
        Object.FindObjectOfType<EnemyColors>().ClickDarkGreenButton();
        Assert.Equal(1, Game.Save.numberEnemyColor);
    }

    [Fact]
    public void TheGameShowsTheChosenColoursWithBlackTextOnWhiteOnly()
    {
        Game.NewPlayer();
        Game.Saved(save =>
        {
            save.numberMyColor = 18;
            save.numberEnemyColor = 7;
        });
        Game.Menu.OpenScene(2);
        Assert.Equal("ColorRackets.MyWhiteRacket", Game.Sprite("PlayerRacket"));
        Assert.Equal("ColorRackets.EnemyDarkRedRacket", Game.Sprite("ComputerRacket"));
        Assert.Equal("ColorTablo.MyWhiteTablo", Game.Sprite("ColorTablo.MyTablo"));
        Assert.Equal("ColorTablo.EnemyDarkRedTablo", Game.Sprite("ColorTablo.EnemyTablo"));
        Assert.Equal("ColorWalls.MyWhiteWall", Game.Sprite("ColorWalls.MyWall"));
        Assert.Equal("ColorWalls.EnemyDarkRedWall", Game.Sprite("ColorWalls.EnemyWall"));
        // With white chosen, my score text (RedPoint) turns black, while the dark red side's text
        // keeps some red.
        Assert.Equal(0f, Screens.Get<Text>("RedPoint").color.r);
        Assert.True(Screens.Get<Text>("BluePoint").color.r > 0f);
    }
}
