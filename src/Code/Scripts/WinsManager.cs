/*
 * Tracks the ten-point match in mode 1 and handles its end. Awake publishes the instance as WinsMG
 * and locks the end buttons. In mode 1, Update passes the win counters for the current difficulty
 * by ref to ModeOneSettings each frame. That method lights one lamp per PlayerPrefs point. At 10
 * points it sets a win flag, records the win, plays the gong and starts the fade. It then
 * schedules StartWinPanel three seconds later, which clears the lamps and both scores. ReStart
 * reads the flags to stop play.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class WinsManager : MonoBehaviour
{
    /// <summary>
    /// Set on the first frame the red score reaches 10; the flag keeps the win from being counted
    /// again in later frames.
    /// </summary>
    [HideInInspector]
    public bool isMyWinning;
    [HideInInspector]
    public bool isEnemyWinning;

    /// <summary>
    /// Assigned in Awake; other scripts reach the flags through it, so it is only valid after this
    /// object has woken.
    /// </summary>
    [HideInInspector]
    public static WinsManager WinsMG;

    [Header("WinLamp")]
    [SerializeField]
    private Image[] myLamps = new Image[10];

    [SerializeField]
    private Image[] enemyLamps = new Image[10];

    [Header("WinPanel")]
    [SerializeField]
    private GameObject winPanel;

    [Header("WinPanel")]
    [SerializeField]
    private GameObject grayBackgound;

    [SerializeField]
    private Button Restart;

    [SerializeField]
    private Button Menu;

    [SerializeField]
    private TMP_Text textMenu;

    [SerializeField]
    private TMP_Text textRestart;

    [SerializeField]
    private Animator animator;

    [SerializeField]
    private AudioSource gongSource;
    [SerializeField]
    private AudioClip gong;
    /// <summary>
    /// Scores read from PlayerPrefs each call; they are not kept between frames.
    /// </summary>
    private int MyPoints;
    private int EnemyPoints;

    private void Awake()
    {
        WinsMG = this;

        Restart.interactable = false;
        Menu.interactable = false;
    }

    //Счетчик выигрышей
    public void ModeOneSettings(ref int ComplexityMyWins, ref int ComplexityEnemyWins)
    {
        MyPoints = PlayerPrefs.GetInt("pointRed");
        EnemyPoints = PlayerPrefs.GetInt("pointBlue");

        for (int i = 0; i < MyPoints; i++)
        {
            myLamps[i].enabled = true;

            // Checked inside the lamp loop, but the flag lets the block run on only one pass.
            if (MyPoints == 10 && isMyWinning == false)
            {
                isMyWinning = true;
                ComplexityMyWins++;
                LoadSaveManager.SaveMg.Save();
                StartCoroutine(MatchVisible());

                if (LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
                {
                    gongSource.PlayOneShot(gong);
                }

                // The racket reward is given only if the loser stayed under a limit that rises
                // with difficulty, and only while absoluteBaseRacket is below 272. For example, a
                // Hard win at 10–8 adds 3 to both values, while 10–9 adds nothing.
                if (LoadSaveManager.SaveMg.activeSave.Complexity == 1 && EnemyPoints < 7 && LoadSaveManager.SaveMg.activeSave.absoluteBaseRacket < 272)
                {
                    LoadSaveManager.SaveMg.activeSave.absoluteBaseRacket += 1;
                    LoadSaveManager.SaveMg.activeSave.baseRacket += 1;
                    LoadSaveManager.SaveMg.Save();
                }

                else if (LoadSaveManager.SaveMg.activeSave.Complexity == 2 && EnemyPoints < 8 && LoadSaveManager.SaveMg.activeSave.absoluteBaseRacket < 272)
                {
                    LoadSaveManager.SaveMg.activeSave.absoluteBaseRacket += 2;
                    LoadSaveManager.SaveMg.activeSave.baseRacket += 2;
                    LoadSaveManager.SaveMg.Save();
                }

                else if (LoadSaveManager.SaveMg.activeSave.Complexity == 3 && EnemyPoints < 9 && LoadSaveManager.SaveMg.activeSave.absoluteBaseRacket < 272)
                {
                    LoadSaveManager.SaveMg.activeSave.absoluteBaseRacket += 3;
                    LoadSaveManager.SaveMg.activeSave.baseRacket += 3;
                    LoadSaveManager.SaveMg.Save();
                }
                // Three seconds lets the fade coroutine finish before the lamps and scores are
                // cleared.
                Invoke("StartWinPanel", 3);
            }
        }

        for (int i = 0; i < EnemyPoints; i++)
        {
            enemyLamps[i].enabled = true;

            if (EnemyPoints == 10 && isEnemyWinning == false)
            {
                isEnemyWinning = true;
                if (LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
                {
                    gongSource.PlayOneShot(gong);
                }

                StartCoroutine(MatchVisible());
                ComplexityEnemyWins++;
                LoadSaveManager.SaveMg.Save();
                Invoke("StartWinPanel", 3);
            }
        }
    }

    private void StartWinPanel()
    {
        for (int i = 0; i < myLamps.Length; i++)
        {
            myLamps[i].enabled = false;
        }
        for (int i = 0; i < enemyLamps.Length; i++)
        {
            enemyLamps[i].enabled = false;
        }
        // Zeroing the scores here means a restart begins at 0–0.
        PlayerPrefs.SetInt("pointBlue", 0);
        PlayerPrefs.SetInt("pointRed", 0);

        winPanel.SetActive(true);
    }
    
    public void Update()
    {
        // Outside mode 1 nothing runs here, so lamps and the win flags stay untouched.
        if (LoadSaveManager.SaveMg.activeSave.Mods == 1)
        {
            if (LoadSaveManager.SaveMg.activeSave.Complexity == 1)
            {
                ModeOneSettings(ref LoadSaveManager.SaveMg.activeSave.EasyMyWins, ref LoadSaveManager.SaveMg.activeSave.EasyEnemyWins);
            }
            else if (LoadSaveManager.SaveMg.activeSave.Complexity == 2)
            {
                ModeOneSettings(ref LoadSaveManager.SaveMg.activeSave.MediumMyWins, ref LoadSaveManager.SaveMg.activeSave.MediumEnemyWins);
            }
            else
            {
                ModeOneSettings(ref LoadSaveManager.SaveMg.activeSave.HardMyWins, ref LoadSaveManager.SaveMg.activeSave.HardEnemyWins);
            }
        }
    }

    /// <summary>
    /// Enables the end buttons, then raises alpha from 0 in steps of 0.05 with at least 0.02 s
    /// between steps. That is twenty steps, with the last alpha just under 1. The grey background
    /// stays 0.02 behind.
    /// </summary>
    private IEnumerator MatchVisible()
    {
        Restart.interactable = true;
        Menu.interactable = true;

        for (float i = 0; i < 1; i += 0.05f)
        {
            Color tempButton = winPanel.GetComponent<Image>().color;
            Color tempBackGround = grayBackgound.GetComponent<Image>().color;

            tempButton.a = i;
            tempBackGround.a = i - 0.02f;
            Restart.GetComponent<Image>().color = tempButton;
            Menu.GetComponent<Image>().color = tempButton;
            winPanel.GetComponent<Image>().color = tempButton;
            grayBackgound.GetComponent<Image>().color = tempBackGround;
            textMenu.GetComponent<TextMeshProUGUI>().color = tempButton;
            textRestart.GetComponent<TextMeshProUGUI>().color = tempButton;
            animator.SetBool("IsGamed", true);
            yield return new WaitForSeconds(0.02f);
        }
        yield return new WaitForSeconds(1.85f);
        animator.SetBool("IsGamed", true);
    }
}
