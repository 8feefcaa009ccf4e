/*
 * Lets the player pick the enemy wall color from 24 buttons and saves the choice. Color 1 can
 * always be picked; the buttons for colors 2 to 24 go through ClickSettings, which checks the
 * unlock flag at blockEnemyMassive[index] and stores index + 2 in numberEnemyColor before saving.
 * Update redraws every frame: the chosen button gets a white outline, the others a dark one, and
 * the lock overlay of each unlocked color is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyColors : MonoBehaviour
{
    [Header("Massive's")]
    [SerializeField] Button[] EnemyButton = new Button[24];
    [SerializeField] private Sprite[] WhiteOutline = new Sprite[24];
    [SerializeField] private Sprite[] DarkOutline = new Sprite[24];
    [SerializeField] private GameObject[] BlockButtons = new GameObject[23];
    [Header("Music")]
    [SerializeField] private AudioSource MusicPlay;
    [SerializeField] private AudioSource MusicFail;

    private void CheckColor()
    {
        for(int i = 0; i < 24; i++)
        {
            // Example: numberEnemyColor 5 highlights only EnemyButton[4]; a value of 0 matches no
            // button, so all 24 show the dark outline.
            if(LoadSaveManager.SaveMg.activeSave.numberEnemyColor == i + 1)
            {    
                EnemyButton[i].GetComponent<Image>().sprite = WhiteOutline[i];
            }
            else
            {
                EnemyButton[i].GetComponent<Image>().sprite = DarkOutline[i];
            }
        }
    }

    private void DeleteBlock()
    {
        int[] blockMassive = LoadSaveManager.SaveMg.activeSave.blockEnemyMassive;
        // Nothing in this class turns an overlay back on, so once a slot reads 1 its lock stays
        // hidden for the life of this object.
        for(int i = 0; i < blockMassive.Length; i++)
        {
            if(blockMassive[i] == 1)
            {
                BlockButtons[i].SetActive(false);
            }
        }
    }

    private void ClickSettings(int numberMassive)
    {
        // A 1 in blockEnemyMassive[numberMassive] means the color is unlocked; any other value
        // plays the fail sound and leaves the saved color unchanged.
        if(LoadSaveManager.SaveMg.activeSave.blockEnemyMassive[numberMassive] == 1)
        {
            // Adding 2 turns the lock index into a color number: index 0 is color 2, because color
            // 1 has no lock slot.
            LoadSaveManager.SaveMg.activeSave.numberEnemyColor = numberMassive + 2;
            LoadSaveManager.SaveMg.Save();
            MusicPlay.Play();
        }
        else
        {
            MusicFail.Play();
        }
    }

    public void ClickDarkGreenButton()
    {
        LoadSaveManager.SaveMg.activeSave.numberEnemyColor = 1;
        LoadSaveManager.SaveMg.Save();
        MusicPlay.Play();
    }

    public void ClickGreenButton()
    {
        ClickSettings(0);
    }

    public void ClickLightGreenButton()
    {
        ClickSettings(1);
    }

    public void ClickDarkYellowButton()
    {
        ClickSettings(2);
    }

    public void ClickYellowButton()
    {
        ClickSettings(3);
    }

    public void ClickLightYellowButton()
    {
        ClickSettings(4);
    }

    public void ClickDarkRedButton()
    {
        ClickSettings(5);
    }

    public void ClickRedButton()
    {
        ClickSettings(6);
    }

    public void ClickLightRedButton()
    {
        ClickSettings(7);
    }

    public void ClickDarkBlueButton()
    {
        ClickSettings(8);
    }

    public void ClickBlueButton()
    {
        ClickSettings(9);
    }

    public void ClickLightBlueButton()
    {
        ClickSettings(10);
    }

    public void ClickDarkPurpleButton()
    {
        ClickSettings(11);
    }

    public void ClickPurpleButton()
    {
        ClickSettings(12);
    }

    public void ClickLightPurpleButton()
    {
        ClickSettings(13);
    }

    public void ClickBlackButton()
    {
        ClickSettings(14);
    }

    public void ClickGrayButton()
    {
        ClickSettings(15);
    }

    public void ClickWhiteButton()
    {
        ClickSettings(16);
    }
    
    public void ClickDarkCyanButton()
    {
        ClickSettings(17);
    }
    
    public void ClickCyanButton()
    {
        ClickSettings(18);
    }
    
    public void ClickLightCyanButton()
    {
        ClickSettings(19);
    }

    public void ClickDarkOrangeButton()
    {
        ClickSettings(20);
    }
    
    public void ClickOrangeButton()
    {
        ClickSettings(21);
    }
    
    public void ClickLightOrangeButton()
    {
        ClickSettings(22);
    }

    private void Update()
    {
        CheckColor();
        DeleteBlock();
    }
}
