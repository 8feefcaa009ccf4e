using System.IO;
using UnityEngine;
using Xunit;

// The scripts share Unity's static world (objects, PlayerPrefs, the save), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests
{
    static LoadSaveManager NewManager()
    {
        LoadSaveManager manager = new GameObject("LoadSaveManager").AddComponent<LoadSaveManager>();
        PlayerLoop.Frame(0.02f);
        return manager;
    }

    [Fact]
    public void ValuesSavedByOneManagerAreLoadedByTheNext()
    {
        Application.Quit();
        Application.dataPath = Directory.CreateTempSubdirectory("pong").FullName;
        Assert.Equal(1, NewManager().activeSave.WhoIsShop);

        LoadSaveManager.SaveMg.activeSave.baseRacket = 7;
        LoadSaveManager.SaveMg.activeSave.blockMyMassive[3] = 1;
        LoadSaveManager.SaveMg.Save();
        Assert.True(File.Exists(Application.dataPath + "/BlockShop.save"));

        Application.Quit();
        XMLFile loaded = NewManager().activeSave;
        Assert.Equal(7, loaded.baseRacket);
        Assert.Equal(1, loaded.blockMyMassive[3]);
    }
}
