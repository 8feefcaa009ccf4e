using System.IO;
using UnityEngine;
using Xunit;

// The scripts share Unity's static world (objects, PlayerPrefs, the save), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests
{
    [Fact]
    public void ValuesSavedInOneSessionAreLoadedByTheNext()
    {
        string folder = Game.NewPlayer();
        // A new save opens on my shop's tab with no coins.
        Assert.Equal(1, Game.Save.WhoIsShop);
        Assert.Equal(0, Game.Save.baseRacket);

        Game.Saved(save =>
        {
            save.baseRacket = 7;
            save.blockMyMassive[3] = 1;
        });
        Assert.True(File.Exists(folder + "/BlockShop.save"));

        // Starting again on the same folder loads the file that Saved wrote.
        Screens.Start(folder);
        Assert.Equal(7, Game.Save.baseRacket);
        Assert.Equal(1, Game.Save.blockMyMassive[3]);
    }
}
