/*
 * Shows win and goal statistics for one difficulty. The difficulty is picked with the three
 * buttons, not read from the save. Awake and the button methods set the local Complexity and swap
 * the button sprites. Update rereads the matching Easy, Medium or Hard counters from the save
 * every frame and passes them to ShowStatistics.
 */
using TMPro;
using UnityEngine.UI;
using UnityEngine;

public class Statistics : MonoBehaviour
{
    [Header("TMP.Text's")]
    [SerializeField]
    private TMP_Text KD;

    [Header("TMP.Text's")]
    [SerializeField]
    private TMP_Text WL;

    [Header("TMP.Text's")]
    [SerializeField]
    private TMP_Text Goals;

    [Header("TMP.Text's")]
    [SerializeField]
    private TMP_Text LooseGoals;

    [Header("TMP.Text's")]
    [SerializeField]
    private TMP_Text Wins;

    [Header("TMP.Text's")]
    [SerializeField]
    private TMP_Text Looses;

    [Header("Buttons")]
    [SerializeField]
    private Button easyButton;

    [Header("Buttons")]
    [SerializeField]
    private Button mediumButton;

    [Header("Buttons")]
    [SerializeField]
    private Button hardButton;

    [Header("Sprites")]
    [SerializeField]
    private Sprite activeImage;

    [Header("Sprites")]
    [SerializeField]
    private Sprite deactiveImage;

    /// <summary>
    /// Only affects which counters are displayed: 1 Easy, 2 Medium, anything else Hard.
    /// </summary>
    int Complexity;

    private void Awake()
    {
        Complexity = 1;
        easyButton.GetComponent<Image>().sprite = activeImage;
        mediumButton.GetComponent<Image>().sprite = deactiveImage;
        hardButton.GetComponent<Image>().sprite = deactiveImage;
    }

    //выведение статистики на экран
    private void ShowStatistics(int MyWins, int EnemyWins, int MyPoints, int EnemyPoints) 
    {
        float GoalsRatio = 0;
        float WinsRatio = 0;
        // A zero denominator shows a ratio of 0 rather than dividing by zero. For example, 5 goals
        // against 0 goals shows 0.
        if (EnemyPoints != 0)
        {
            GoalsRatio = (float)MyPoints / EnemyPoints;
        }
        else
        {
            GoalsRatio = 0;
        }

        if (EnemyWins != 0)
        {
            WinsRatio = (float)MyWins / EnemyWins;
        }
        else
        {
            WinsRatio = 0;
        }

        // Subtracting the remainder cuts a positive ratio down to four decimal places without
        // rounding: 7 goals against 3 gives 2.33333, which shows as 2.3333.
        float GoalsRatioShown = GoalsRatio - GoalsRatio % 0.0001f;
        float WinsRatioShown = WinsRatio - WinsRatio % 0.0001f;

        KD.text = "MyGoals/EnemyGoals: " + GoalsRatioShown.ToString();
        WL.text = "Wins/Looses: " + WinsRatioShown.ToString();

        Goals.text = "MyGoals: " + MyPoints.ToString();
        LooseGoals.text = "EnemyGoals: " + EnemyPoints.ToString();

        Wins.text = "Wins: " + MyWins.ToString();
        Looses.text = "Looses: " + EnemyWins.ToString();
    }

    //При нажатии на кнопку происходит смена сложности и спрайтов.
    public void Easy()
    {
        Complexity = 1;
        easyButton.GetComponent<Image>().sprite = activeImage;
        mediumButton.GetComponent<Image>().sprite = deactiveImage;
        hardButton.GetComponent<Image>().sprite = deactiveImage;
    }

    //При нажатии на кнопку происходит смена сложности и спрайтов.
    public void Medium()
    {
        Complexity = 2;
        easyButton.GetComponent<Image>().sprite = deactiveImage;
        mediumButton.GetComponent<Image>().sprite = activeImage;
        hardButton.GetComponent<Image>().sprite = deactiveImage;
    }

    //При нажатии на кнопку происходит смена сложности и спрайтов.
    public void Hard()
    {
        Complexity = 3;
        easyButton.GetComponent<Image>().sprite = deactiveImage;
        mediumButton.GetComponent<Image>().sprite = deactiveImage;
        hardButton.GetComponent<Image>().sprite = activeImage;
    }

    /// <summary>
    /// Runs every frame, so saved counters changed elsewhere appear without reopening the screen.
    /// </summary>
    private void Update()
    {
        if (Complexity == 1)
        {
            ShowStatistics(LoadSaveManager.SaveMg.activeSave.EasyMyWins,LoadSaveManager.SaveMg.activeSave.EasyEnemyWins,LoadSaveManager.SaveMg.activeSave.EasyMyPoints, LoadSaveManager.SaveMg.activeSave.EasyEnemyPoints);
        }
        else if (Complexity == 2)
        {
            ShowStatistics(LoadSaveManager.SaveMg.activeSave.MediumMyWins, LoadSaveManager.SaveMg.activeSave.MediumEnemyWins, LoadSaveManager.SaveMg.activeSave.MediumMyPoints, LoadSaveManager.SaveMg.activeSave.MediumEnemyPoints);
        }
        else
        {
            ShowStatistics(LoadSaveManager.SaveMg.activeSave.HardMyWins, LoadSaveManager.SaveMg.activeSave.HardEnemyWins, LoadSaveManager.SaveMg.activeSave.HardMyPoints, LoadSaveManager.SaveMg.activeSave.HardEnemyPoints);
        }
    }
}
