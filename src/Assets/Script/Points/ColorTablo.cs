/*
 * Colours two panel images and their text labels from the colour numbers the save stores for each
 * side. Update calls SetMyColorTablo and SetEnemyColorTablo every frame. Each reads its number
 * from LoadSaveManager.SaveMg.activeSave, sets the Text colour first and then swaps the Image
 * sprite through a 24-case switch. Number 18 is the only value that gives a label black text;
 * every other value, including ones with no matching sprite, gets the other colour. Because the
 * numbers are read each frame, a change written to the save appears on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Update only runs while this component and its GameObject are enabled; while they are disabled,
/// the panels and labels keep their last colours.
/// </summary>
public class ColorTablo : MonoBehaviour
{
/// <summary>
/// Panels whose Image sprite is replaced; each needs an Image component because
/// GetComponent&lt;Image&gt;() is called on every assignment.
/// </summary>
[SerializeField] private GameObject MyTablo;
[SerializeField] private GameObject EnemyTablo;

/// <summary>
/// Labels recoloured each frame so their text contrasts with the sprite chosen for the same side.
/// </summary>
[SerializeField] private Text MyText;
[SerializeField] private Text EnemyText;

/// <summary>
/// Twenty-four player panel sprites, declared in the same order as cases 1 to 24 in
/// SetMyColorTablo; for example, number 13 selects MyDarkPurpleTablo. An empty slot sets a null
/// sprite when its number is chosen.
/// </summary>
[Header("MyTabloSprite")] [SerializeField] private Sprite MyDarkGreenTablo;
[SerializeField] private Sprite MyGreenTablo;
[SerializeField] private Sprite MyLightGreenTablo;
[SerializeField] private Sprite MyDarkYellowTablo;
[SerializeField] private Sprite MyYellowTablo;
[SerializeField] private Sprite MyLightYellowTablo;
[SerializeField] private Sprite MyDarkRedTablo;
[SerializeField] private Sprite MyRedTablo;
[SerializeField] private Sprite MyLightRedTablo;
[SerializeField] private Sprite MyDarkBlueTablo;
[SerializeField] private Sprite MyBlueTablo;
[SerializeField] private Sprite MyLightBlueTablo;
[SerializeField] private Sprite MyDarkPurpleTablo;
[SerializeField] private Sprite MyPurpleTablo;
[SerializeField] private Sprite MyLightPurpleTablo;
[SerializeField] private Sprite MyBlackTablo;
[SerializeField] private Sprite MyGrayTablo;
[SerializeField] private Sprite MyWhiteTablo;
[SerializeField] private Sprite MyDarkCyanTablo;
[SerializeField] private Sprite MyCyanTablo;
[SerializeField] private Sprite MyLightCyanTablo;
[SerializeField] private Sprite MyDarkOrangeTablo;
[SerializeField] private Sprite MyOrangeTablo;
[SerializeField] private Sprite MyLightOrangeTablo;

/// <summary>
/// Opponent panel sprites in the same order, read by SetEnemyColorTablo, so one number means the
/// same hue on both sides.
/// </summary>
[Header("EnemyTabloSprite")] [SerializeField] private Sprite EnemyDarkGreenTablo;
[SerializeField] private Sprite EnemyGreenTablo;
[SerializeField] private Sprite EnemyLightGreenTablo;
[SerializeField] private Sprite EnemyDarkYellowTablo;
[SerializeField] private Sprite EnemyYellowTablo;
[SerializeField] private Sprite EnemyLightYellowTablo;
[SerializeField] private Sprite EnemyDarkRedTablo;
[SerializeField] private Sprite EnemyRedTablo;
[SerializeField] private Sprite EnemyLightRedTablo;
[SerializeField] private Sprite EnemyDarkBlueTablo;
[SerializeField] private Sprite EnemyBlueTablo;
[SerializeField] private Sprite EnemyLightBlueTablo;
[SerializeField] private Sprite EnemyDarkPurpleTablo;
[SerializeField] private Sprite EnemyPurpleTablo;
[SerializeField] private Sprite EnemyLightPurpleTablo;
[SerializeField] private Sprite EnemyBlackTablo;
[SerializeField] private Sprite EnemyGrayTablo;
[SerializeField] private Sprite EnemyWhiteTablo;
[SerializeField] private Sprite EnemyDarkCyanTablo;
[SerializeField] private Sprite EnemyCyanTablo;
[SerializeField] private Sprite EnemyLightCyanTablo;
[SerializeField] private Sprite EnemyDarkOrangeTablo;
[SerializeField] private Sprite EnemyOrangeTablo;
[SerializeField] private Sprite EnemyLightOrangeTablo;

    /// <summary>
    /// Sets the label colour before the sprite, and the two steps do not depend on each other. A
    /// number with no case still recolours the text but leaves the previous sprite in place.
    /// </summary>
    public void SetMyColorTablo()
    {
        // Held in a local so the text test and the switch both act on the same value within one
        // call.
        int numberSkin = LoadSaveManager.SaveMg.activeSave.numberMyColor;

        // Number 18 also selects MyWhiteTablo in the switch below, so it alone gets black text;
        // for example, number 17 (MyGrayTablo) still takes the other branch.
        if (numberSkin == 18)
        {
            MyText.color = new Color(0f, 0f, 0f);
        }

        else
        {
            // Every number other than 18 lands here, even 0 or 25, which change no sprite, so the
            // text colour is rewritten on every call regardless of the switch.
            MyText.color = new Color(255f, 255f, 255f);
        }

        // Same number-to-sprite triples as the racket colours: 1–3 green, 4–6 yellow, 7–9 red,
        // 10–12 blue, 13–15 purple, 16–18 black, gray and white, 19–21 cyan, 22–24 orange.
        switch(numberSkin)
        {
            case 1:
            MyTablo.GetComponent<Image>().sprite = MyDarkGreenTablo;
            break;

            case 2:
            MyTablo.GetComponent<Image>().sprite = MyGreenTablo;
            break;

            case 3:
            MyTablo.GetComponent<Image>().sprite = MyLightGreenTablo;
            break;

            case 4:
            MyTablo.GetComponent<Image>().sprite = MyDarkYellowTablo;
            break;

            case 5:
            MyTablo.GetComponent<Image>().sprite = MyYellowTablo;
            break;

            case 6:
            MyTablo.GetComponent<Image>().sprite = MyLightYellowTablo;
            break;

            case 7:
            MyTablo.GetComponent<Image>().sprite = MyDarkRedTablo;
            break;

            case 8:
            MyTablo.GetComponent<Image>().sprite = MyRedTablo;
            break;

            case 9:
            MyTablo.GetComponent<Image>().sprite = MyLightRedTablo;
            break;

            case 10:
            MyTablo.GetComponent<Image>().sprite = MyDarkBlueTablo;
            break;

            case 11:
            MyTablo.GetComponent<Image>().sprite = MyBlueTablo;
            break;

            case 12:
            MyTablo.GetComponent<Image>().sprite = MyLightBlueTablo;
            break;

            case 13:
            MyTablo.GetComponent<Image>().sprite = MyDarkPurpleTablo;
            break;

            case 14:
            MyTablo.GetComponent<Image>().sprite = MyPurpleTablo;
            break;

            case 15:
            MyTablo.GetComponent<Image>().sprite = MyLightPurpleTablo;
            break;

            case 16:
            MyTablo.GetComponent<Image>().sprite = MyBlackTablo;
            break;

            case 17:
            MyTablo.GetComponent<Image>().sprite = MyGrayTablo;
            break;

            case 18:
            MyTablo.GetComponent<Image>().sprite = MyWhiteTablo;
            break;

            case 19:
            MyTablo.GetComponent<Image>().sprite = MyDarkCyanTablo;
            break;

            case 20:
            MyTablo.GetComponent<Image>().sprite = MyCyanTablo;
            break;

            case 21:
            MyTablo.GetComponent<Image>().sprite = MyLightCyanTablo;
            break;

            case 22:
            MyTablo.GetComponent<Image>().sprite = MyDarkOrangeTablo;
            break;

            case 23:
            MyTablo.GetComponent<Image>().sprite = MyOrangeTablo;
            break;

            case 24:
            MyTablo.GetComponent<Image>().sprite = MyLightOrangeTablo;
            break;
        }
    }

    /// <summary>
    /// Mirrors SetMyColorTablo for the opponent, driven by numberEnemyColor and writing only
    /// EnemyText and EnemyTablo, so the two sides never affect each other.
    /// </summary>
    public void SetEnemyColorTablo()
    {
        int numberSkin = LoadSaveManager.SaveMg.activeSave.numberEnemyColor;

        // Same rule as for the player: only 18, the number that picks EnemyWhiteTablo, switches
        // the label to black.
        if(numberSkin == 18)
        {
            EnemyText.color = new Color(0f, 0f, 0f);
        }
        else
        {
            EnemyText.color = new Color(255f, 255f, 255f);
        }
        // Numbers outside 1–24 fall through every case, keeping the opponent's current sprite
        // while the text colour above has already been set.
        switch(numberSkin)
        {
            case 1:
            EnemyTablo.GetComponent<Image>().sprite = EnemyDarkGreenTablo;
            break;

            case 2:
            EnemyTablo.GetComponent<Image>().sprite = EnemyGreenTablo;
            break;

            case 3:
            EnemyTablo.GetComponent<Image>().sprite = EnemyLightGreenTablo;
            break;

            case 4:
            EnemyTablo.GetComponent<Image>().sprite = EnemyDarkYellowTablo;
            break;

            case 5:
            EnemyTablo.GetComponent<Image>().sprite = EnemyYellowTablo;
            break;

            case 6:
            EnemyTablo.GetComponent<Image>().sprite = EnemyLightYellowTablo;
            break;

            case 7:
            EnemyTablo.GetComponent<Image>().sprite = EnemyDarkRedTablo;
            break;

            case 8:
            EnemyTablo.GetComponent<Image>().sprite = EnemyRedTablo;
            break;

            case 9:
            EnemyTablo.GetComponent<Image>().sprite = EnemyLightRedTablo;
            break;

            case 10:
            EnemyTablo.GetComponent<Image>().sprite = EnemyDarkBlueTablo;
            break;

            case 11:
            EnemyTablo.GetComponent<Image>().sprite = EnemyBlueTablo;
            break;

            case 12:
            EnemyTablo.GetComponent<Image>().sprite = EnemyLightBlueTablo;
            break;

            case 13:
            EnemyTablo.GetComponent<Image>().sprite = EnemyDarkPurpleTablo;
            break;

            case 14:
            EnemyTablo.GetComponent<Image>().sprite = EnemyPurpleTablo;
            break;

            case 15:
            EnemyTablo.GetComponent<Image>().sprite = EnemyLightPurpleTablo;
            break;

            case 16:
            EnemyTablo.GetComponent<Image>().sprite = EnemyBlackTablo;
            break;

            case 17:
            EnemyTablo.GetComponent<Image>().sprite = EnemyGrayTablo;
            break;

            case 18:
            EnemyTablo.GetComponent<Image>().sprite = EnemyWhiteTablo;
            break;

            case 19:
            EnemyTablo.GetComponent<Image>().sprite = EnemyDarkCyanTablo;
            break;

            case 20:
            EnemyTablo.GetComponent<Image>().sprite = EnemyCyanTablo;
            break;

            case 21:
            EnemyTablo.GetComponent<Image>().sprite = EnemyLightCyanTablo;
            break;

            case 22:
            EnemyTablo.GetComponent<Image>().sprite = EnemyDarkOrangeTablo;
            break;

            case 23:
            EnemyTablo.GetComponent<Image>().sprite = EnemyOrangeTablo;
            break;

            case 24:
            EnemyTablo.GetComponent<Image>().sprite = EnemyLightOrangeTablo;
            break;
        }
    }

    /// <summary>
    /// Reapplies both sides every frame, so text colour and sprite stay in step with the save
    /// without an explicit refresh. The order of the calls is irrelevant because each touches only
    /// its own label and panel.
    /// </summary>
    public void Update()
    {
        SetMyColorTablo();
        SetEnemyColorTablo();
    }


}
