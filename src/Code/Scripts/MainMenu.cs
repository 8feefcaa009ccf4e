using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    //Выбор режима: 1 - против компьютера, 2 - два игрока
    public void ChooseMode(int mode)
    {
        LoadSaveManager.SaveMg.activeSave.Mods = mode;
        LoadSaveManager.SaveMg.Save();
    }

    //Выбор сложности: 1 - легко, 2 - средне, 3 - сложно
    public void ChooseComplexity(int complexity)
    {
        LoadSaveManager.SaveMg.activeSave.Complexity = complexity;
        LoadSaveManager.SaveMg.Save();
    }

    //Открытие экрана по его номеру в сборке
    public void OpenScene(int buildIndex)
    {
        SceneManager.LoadScene(buildIndex);
    }
}
