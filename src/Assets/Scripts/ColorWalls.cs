/*
 * Shows the saved wall colors for both sides. Every frame, Update reads numberMyColor and
 * numberEnemyColor from the shared save held by LoadSaveManager.SaveMg and puts the matching
 * sprite on the Image of MyWall and of EnemyWall. Color numbers run from 1 to 24: three shades per
 * hue (dark, normal, light) for green, yellow, red, blue and purple, then black, gray and white,
 * then three shades each of cyan and orange. The MyColors and EnemyColors pickers write the same
 * numbering, so the case order here must stay in step with their buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ColorWalls : MonoBehaviour
{
    /// <summary>
    /// Both walls must carry an Image component, because each set call fetches it with GetComponent
    /// and assigns to its sprite.
    /// </summary>
    [SerializeField] private GameObject MyWall;
    [SerializeField] private GameObject EnemyWall;

    /// <summary>
    /// The switch in SetMyColorWall, not field order, decides which sprite a number picks: slot 1
    /// is MyDarkGreenWall and slot 24 is MyLightOrangeWall, so moving fields under this header
    /// changes nothing.
    /// </summary>
    [Header("MyWallSprite")]
    [SerializeField] private Sprite MyDarkGreenWall;
    [SerializeField] private Sprite MyGreenWall;
    [SerializeField] private Sprite MyLightGreenWall;
    [SerializeField] private Sprite MyDarkYellowWall;
    [SerializeField] private Sprite MyYellowWall;
    [SerializeField] private Sprite MyLightYellowWall;
    [SerializeField] private Sprite MyDarkRedWall;
    [SerializeField] private Sprite MyRedWall;
    [SerializeField] private Sprite MyLightRedWall;
    [SerializeField] private Sprite MyDarkBlueWall;
    [SerializeField] private Sprite MyBlueWall;
    [SerializeField] private Sprite MyLightBlueWall;
    [SerializeField] private Sprite MyDarkPurpleWall;
    [SerializeField] private Sprite MyPurpleWall;
    [SerializeField] private Sprite MyLightPurpleWall;
    [SerializeField] private Sprite MyBlackWall;
    [SerializeField] private Sprite MyGrayWall;
    [SerializeField] private Sprite MyWhiteWall;
    [SerializeField] private Sprite MyDarkCyanWall;
    [SerializeField] private Sprite MyCyanWall;
    [SerializeField] private Sprite MyLightCyanWall;
    [SerializeField] private Sprite MyDarkOrangeWall;
    [SerializeField] private Sprite MyOrangeWall;
    [SerializeField] private Sprite MyLightOrangeWall;

    /// <summary>
    /// Enemy sprites follow the same 1 to 24 order as the player set above but are chosen by
    /// numberEnemyColor, so each side can show any color independently.
    /// </summary>
    [Header("EnemyWallSprite")]
    [SerializeField] private Sprite EnemyDarkGreenWall;
    [SerializeField] private Sprite EnemyGreenWall;
    [SerializeField] private Sprite EnemyLightGreenWall;
    [SerializeField] private Sprite EnemyDarkYellowWall;
    [SerializeField] private Sprite EnemyYellowWall;
    [SerializeField] private Sprite EnemyLightYellowWall;
    [SerializeField] private Sprite EnemyDarkRedWall;
    [SerializeField] private Sprite EnemyRedWall;
    [SerializeField] private Sprite EnemyLightRedWall;
    [SerializeField] private Sprite EnemyDarkBlueWall;
    [SerializeField] private Sprite EnemyBlueWall;
    [SerializeField] private Sprite EnemyLightBlueWall;
    [SerializeField] private Sprite EnemyDarkPurpleWall;
    [SerializeField] private Sprite EnemyPurpleWall;
    [SerializeField] private Sprite EnemyLightPurpleWall;
    [SerializeField] private Sprite EnemyBlackWall;
    [SerializeField] private Sprite EnemyGrayWall;
    [SerializeField] private Sprite EnemyWhiteWall;
    [SerializeField] private Sprite EnemyDarkCyanWall;
    [SerializeField] private Sprite EnemyCyanWall;
    [SerializeField] private Sprite EnemyLightCyanWall;
    [SerializeField] private Sprite EnemyDarkOrangeWall;
    [SerializeField] private Sprite EnemyOrangeWall;
    [SerializeField] private Sprite EnemyLightOrangeWall;
    
    /// <summary>
    /// Maps numberMyColor to a sprite with a plain switch. Values outside 1 to 24 match no case and
    /// leave the wall's current sprite as it is, for example the 0 a fresh XMLFile holds before any
    /// color is picked.
    /// </summary>
    public void SetMyColorWall()
    {
        switch(LoadSaveManager.SaveMg.activeSave.numberMyColor)
        {
            // Color 1 is the dark green set by ClickDarkGreenButton in MyColors, and it is the
            // only color that needs no unlock.
            case 1:
                MyWall.GetComponent<Image>().sprite = MyDarkGreenWall;
                break;
            // Colors 2 to 24 come from MyColors.ClickSettings, which stores the button index plus
            // 2; for example, ClickGreenButton passes 0, so 2 lands here.
            case 2:
                MyWall.GetComponent<Image>().sprite = MyGreenWall;
                break;
            case 3:
                MyWall.GetComponent<Image>().sprite = MyLightGreenWall;
                break;
            case 4:
                MyWall.GetComponent<Image>().sprite = MyDarkYellowWall;
                break;
            case 5:
                MyWall.GetComponent<Image>().sprite = MyYellowWall;
                break;
            case 6:
                MyWall.GetComponent<Image>().sprite = MyLightYellowWall;
                break;
            case 7:
                MyWall.GetComponent<Image>().sprite = MyDarkRedWall;
                break;
            case 8:
                MyWall.GetComponent<Image>().sprite = MyRedWall;
                break;
            case 9:
                MyWall.GetComponent<Image>().sprite = MyLightRedWall;
                break;
            case 10:
                MyWall.GetComponent<Image>().sprite = MyDarkBlueWall;
                break;
            case 11:
                MyWall.GetComponent<Image>().sprite = MyBlueWall;
                break;
            case 12:
                MyWall.GetComponent<Image>().sprite = MyLightBlueWall;
                break;
            case 13:
                MyWall.GetComponent<Image>().sprite = MyDarkPurpleWall;
                break;
            case 14:
                MyWall.GetComponent<Image>().sprite = MyPurpleWall;
                break;
            case 15:
                MyWall.GetComponent<Image>().sprite = MyLightPurpleWall;
                break;
            // Slots 16 to 18 break the three-shade pattern: black, gray and white take one slot
            // each, which shifts cyan to 19 to 21 and orange to 22 to 24.
            case 16:
                MyWall.GetComponent<Image>().sprite = MyBlackWall;
                break;
            case 17:
                MyWall.GetComponent<Image>().sprite = MyGrayWall;
                break;
            case 18:
                MyWall.GetComponent<Image>().sprite = MyWhiteWall;
                break;
            case 19:
                MyWall.GetComponent<Image>().sprite = MyDarkCyanWall;
                break;
            case 20:
                MyWall.GetComponent<Image>().sprite = MyCyanWall;
                break;
            case 21:
                MyWall.GetComponent<Image>().sprite = MyLightCyanWall;
                break;
            case 22:
                MyWall.GetComponent<Image>().sprite = MyDarkOrangeWall;
                break;
            case 23:
                MyWall.GetComponent<Image>().sprite = MyOrangeWall;
                break;
            // 24 is the highest value any picker writes: ClickLightOrangeButton passes 22, and 22
            // + 2 = 24.
            case 24:
                MyWall.GetComponent<Image>().sprite = MyLightOrangeWall;
                break;
        }
    }

    /// <summary>
    /// Same switch as SetMyColorWall, but keyed by numberEnemyColor and writing to EnemyWall. Keep
    /// the two case lists in the same order so that one color number means the same hue on both
    /// walls.
    /// </summary>
    public void SetEnemyColorWall()
    {
        switch(LoadSaveManager.SaveMg.activeSave.numberEnemyColor)
        {
            // Enemy color 1 is set directly by EnemyColors.ClickDarkGreenButton, with no unlock
            // check.
            case 1:
                EnemyWall.GetComponent<Image>().sprite = EnemyDarkGreenWall;
                break;
            // From here on the value comes from EnemyColors.ClickSettings(index) as index + 2,
            // after blockEnemyMassive[index] was found to be 1.
            case 2:
                EnemyWall.GetComponent<Image>().sprite = EnemyGreenWall;
                break;
            case 3:
                EnemyWall.GetComponent<Image>().sprite = EnemyLightGreenWall;
                break;
            case 4:
                EnemyWall.GetComponent<Image>().sprite = EnemyDarkYellowWall;
                break;
            case 5:
                EnemyWall.GetComponent<Image>().sprite = EnemyYellowWall;
                break;
            case 6:
                EnemyWall.GetComponent<Image>().sprite = EnemyLightYellowWall;
                break;
            case 7:
                EnemyWall.GetComponent<Image>().sprite = EnemyDarkRedWall;
                break;
            case 8:
                EnemyWall.GetComponent<Image>().sprite = EnemyRedWall;
                break;
            case 9:
                EnemyWall.GetComponent<Image>().sprite = EnemyLightRedWall;
                break;
            case 10:
                EnemyWall.GetComponent<Image>().sprite = EnemyDarkBlueWall;
                break;
            case 11:
                EnemyWall.GetComponent<Image>().sprite = EnemyBlueWall;
                break;
            case 12:
                EnemyWall.GetComponent<Image>().sprite = EnemyLightBlueWall;
                break;
            case 13:
                EnemyWall.GetComponent<Image>().sprite = EnemyDarkPurpleWall;
                break;
            case 14:
                EnemyWall.GetComponent<Image>().sprite = EnemyPurpleWall;
                break;
            case 15:
                EnemyWall.GetComponent<Image>().sprite = EnemyLightPurpleWall;
                break;
            case 16:
                EnemyWall.GetComponent<Image>().sprite = EnemyBlackWall;
                break;
            case 17:
                EnemyWall.GetComponent<Image>().sprite = EnemyGrayWall;
                break;
            case 18:
                EnemyWall.GetComponent<Image>().sprite = EnemyWhiteWall;
                break;
            case 19:
                EnemyWall.GetComponent<Image>().sprite = EnemyDarkCyanWall;
                break;
            case 20:
                EnemyWall.GetComponent<Image>().sprite = EnemyCyanWall;
                break;
            case 21:
                EnemyWall.GetComponent<Image>().sprite = EnemyLightCyanWall;
                break;
            case 22:
                EnemyWall.GetComponent<Image>().sprite = EnemyDarkOrangeWall;
                break;
            case 23:
                EnemyWall.GetComponent<Image>().sprite = EnemyOrangeWall;
                break;
            case 24:
                EnemyWall.GetComponent<Image>().sprite = EnemyLightOrangeWall;
                break;
        }
    }

    /// <summary>
    /// Runs both setters every frame rather than on change, so a color chosen on a picker in the
    /// same scene shows on the next frame without any event wiring.
    /// </summary>
    public void Update()
    { 
        SetMyColorWall();
        SetEnemyColorWall();
    }
}
