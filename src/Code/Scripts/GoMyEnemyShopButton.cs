/*
 * Switches between two shop panels from the saved WhoIsShop value. The Input methods only write
 * that value and save it. Update then reapplies it every frame, so the panel change shows on the
 * next frame. A value of 1 shows myShop, and any other value shows enemyShop. Both button pairs
 * get matching active and inactive sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoMyEnemyShopButton : MonoBehaviour
{
    [SerializeField]
    private Button myButton1;

    [SerializeField]
    private Button enemyButton1;

    [SerializeField]
    private Button myButton2;

    [SerializeField]
    private Button enemyButton2;

    [SerializeField]
    private GameObject myShop;

    [SerializeField]
    private GameObject enemyShop;

    [SerializeField]
    private Sprite activeMyShop;

    [SerializeField]
    private Sprite deactiveMyShop;

    [SerializeField]
    private Sprite activeEnemyShop;

    [SerializeField]
    private Sprite deactiveEnemyShop;

    private void GoMyEnemyShop()
    {
        if (LoadSaveManager.SaveMg.activeSave.WhoIsShop == 1)
        {
            myShop.SetActive(true);
            enemyShop.SetActive(false);
            myButton1.GetComponent<Image>().sprite = activeMyShop;
            enemyButton1.GetComponent<Image>().sprite = deactiveEnemyShop;
            myButton2.GetComponent<Image>().sprite = activeMyShop;
            enemyButton2.GetComponent<Image>().sprite = deactiveEnemyShop;
        }
        else
        {
            myShop.SetActive(false);
            enemyShop.SetActive(true);
            myButton1.GetComponent<Image>().sprite = deactiveMyShop;
            enemyButton1.GetComponent<Image>().sprite = activeEnemyShop;
            myButton2.GetComponent<Image>().sprite = deactiveMyShop;
            enemyButton2.GetComponent<Image>().sprite = activeEnemyShop;
        }
    }

    public void InputMyButton()
    {
        LoadSaveManager.SaveMg.activeSave.WhoIsShop = 1;
        LoadSaveManager.SaveMg.Save();
    }

    public void InputEnemyButton()
    {
        LoadSaveManager.SaveMg.activeSave.WhoIsShop = 2;
        LoadSaveManager.SaveMg.Save();
    }

    private void Update()
    {
        GoMyEnemyShop();
    }
}
