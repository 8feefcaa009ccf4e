/*
 * Checks that the menu's mode and difficulty choices reach the save, and that opening screen 2
 * loads the game screen with a new save manager and a ball.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TheModeAndDifficultyChosenAreInTheSaveTheGameScreenLoads()
    {
        Game.NewPlayer();
        LoadSaveManager menuSave = LoadSaveManager.SaveMg;
        Game.Menu.ChooseMode(2);
        Game.Menu.ChooseComplexity(1);
        Game.Menu.OpenScene(2);

        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.NotSame(menuSave, LoadSaveManager.SaveMg);
        Assert.Equal(2, Game.Save.Mods);
        Assert.Equal(1, Game.Save.Complexity);
        Assert.NotNull(GameObject.Find("Ball"));
    }
}
